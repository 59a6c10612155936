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
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemLoadSettings").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemLoadFactory").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "AdjustmentMenuItem").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemSetSerialNum").Enabled);
                    Assert.Equal("Disable", Ui.Field<TreeView>(main, "NavigationtreeView").Nodes[0].Nodes[3].Tag);
                }
            });
        }
    }
}
