/*
 * Checks main window start-up and shutdown: the initial disabled state and the title, keeping the
 * port and baud rate across an exit and a new window, and the about dialog text.
 */
using System.Windows.Forms;
using Xunit;

namespace EMBU.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsDisconnectedWithVersionInTitle()
        {
            Ui.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    Assert.Contains("(" + main.ProgVersion + ")", main.Text);
                    // With no device connected, the loading, adjustment and serial number menus
                    // stay disabled, and the restricted node is tagged "Disable".
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemLoadSettings").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemLoadFactory").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "AdjustmentMenuItem").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemSetSerialNum").Enabled);
                    Assert.Equal("Disable", Ui.Field<TreeView>(main, "NavigationtreeView").Nodes[0].Nodes[3].Tag);
                }
            });
        }

        [Fact]
        public void ExitKeepsConnectionSettingsForTheNextStart()
        {
            Ui.Run(() =>
            {
                // This window is not in a using block because the exit handler is expected to
                // dispose it, which the assert below checks.
                var main = new MainForm();
                main.Show();
                var settings = new ConnectForm(main);
                Ui.SetText(settings, "PortcomboBox", "/dev/ttyTEST");
                Ui.SetText(settings, "BaudRatecomboBox", "9600");
                Ui.Click(settings, "OkButton_Click");
                Ui.Click(main, "TSMenuItemExit_Click");
                Assert.True(main.IsDisposed);

                // A fresh window must read back the port and baud rate chosen before the exit, so
                // those values have to outlive the disposed window.
                using (var next = new MainForm())
                {
                    Assert.Equal("/dev/ttyTEST", next.Port);
                    Assert.Equal(9600, next.BaudRate);
                }
            });
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            Ui.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    Ui.Click(main, "TSMenuItemAbout_Click");
                    // The expected string is the caption, a bar, and then the program name with
                    // ProgVersion in brackets.
                    Assert.Equal("О программе|TORRIRIX-ЭМБУ Конфигуратор (" + main.ProgVersion + ")", Ui.LastDialog);
                }
            });
        }
    }
}
