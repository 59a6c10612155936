using System.Windows.Forms;
using Xunit;

namespace EMBU.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectChainFillsPanelsAndSecondPressDisconnects()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                Ui.Run(() =>
                {
                    var main = rig.Main;
                    Assert.True(main.device.FlagConnect);
                    Assert.True(Ui.Field<ToolStripButton>(main, "BtnPortConnect").Checked);
                    Assert.EndsWith("Подключено.", Ui.Field<ToolStripStatusLabel>(main, "StatusLabel1").Text);
                    Assert.Equal("TORRIRIX-ЭМБУ v. 1.1.1.2", Ui.Field<ToolStripLabel>(main, "tsLabelInfo").Text);
                    Assert.Equal(251, main.device.hart.HartSettings.Manufacturer_code);
                    Assert.Equal("12345", Ui.Text(main.wInformation, "txtSerialNum"));
                    Assert.Equal("Температура", Ui.Text(main.wInformation, "Name3label"));
                    Assert.Equal("21,5", Ui.Text(main.wInformation, "txtValue3"));
                    Assert.Equal("°C", Ui.Text(main.wInformation, "Unit3label"));
                    Assert.Contains("Чтение значений: выполнено", Ui.Text(main, "rtbLog"));

                    // Auto request keeps reading the values until another panel is chosen
                    var auto = Ui.Field<CheckBox>(main.wInformation, "AutoRequestcheckBox");
                    auto.Checked = true;
                    int reads = Ui.Text(main, "rtbLog").Split('\n').Length;
                    // Sixty pumps of 50 ms (about three seconds) give auto-request time for more
                    // reads, and Idle waits out any read still running, so the log must have
                    // gained lines.
                    for (int i = 0; i < 60; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Ui.Idle(main);
                    Assert.True(Ui.Text(main, "rtbLog").Split('\n').Length > reads);
                    var nodes = Ui.Field<TreeView>(main, "NavigationtreeView").Nodes[0].Nodes;
                    // Selecting the second node under the first tree node must switch auto-request
                    // off.
                    Ui.Field<TreeView>(main, "NavigationtreeView").SelectedNode = nodes[1];
                    Assert.False(auto.Checked);

                    Ui.Click(main, "BtnPortConnect_Click");
                    Assert.False(main.device.connected);
                    Assert.EndsWith("Отключено.", Ui.Field<ToolStripStatusLabel>(main, "StatusLabel1").Text);
                });
            }
        }

        [Fact]
        public void WrongPollingAddressEndsDisconnected()
        {
            using (var rig = new Rig(5))
            {
                rig.Connect();
                Ui.Run(() =>
                {
                    var main = rig.Main;
                    Assert.False(main.device.connected);
                    Assert.False(Ui.Field<ToolStripButton>(main, "BtnPortConnect").Checked);
                    Assert.EndsWith("Нет соединения.", Ui.Field<ToolStripStatusLabel>(main, "StatusLabel1").Text);
                    Assert.Contains("Поиск прибора: нет ответа", Ui.Text(main, "rtbLog"));
                    Assert.StartsWith("Ошибка!|Нет соединения.", Ui.LastDialog);
                });
            }
        }
    }
}
