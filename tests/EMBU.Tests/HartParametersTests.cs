using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace EMBU.Tests
{
    public class HartParametersTests
    {
        [Fact]
        public void WrittenHartParametersReadBackFromTheDevice()
        {
            using (var rig = new Rig())
            {
                var panel = rig.Main.wParametersHART;
                Action read = () => Ui.Call(panel, "ReadtoolStripButton_Click", Ui.Field<ToolStripButton>(panel, "ReadtoolStripButton"), EventArgs.Empty);
                // Before connecting, reading must only show a dialog asking the user to connect.
                Ui.Run(read);
                Assert.Contains("Подключитесь к устройству", Ui.LastDialog);
                rig.Connect();
                rig.Do(() =>
                {
                    Ui.SetText(panel, "txtShortTag", "TANK-7");
                    Ui.SetText(panel, "txtDescriptor", "FLOAT CHAMBER 2");
                    Ui.SetText(panel, "txtMessage", "CHECKED BY SERVICE 12/2026");
                    Ui.SetText(panel, "txtLongTag", "Tank 7 displacer (lower)");
                    Ui.Field<DateTimePicker>(panel, "dateTimePicker1").Value = new DateTime(2026, 12, 18);
                    Ui.Click(panel, "SavetoolStripButton_Click");
                });
                rig.Do(() =>
                {
                    Ui.Click(panel, "toolStripButton1_Click");
                    // Moving the picker away from the written date means only the following read
                    // can restore it.
                    Ui.Field<DateTimePicker>(panel, "dateTimePicker1").Value = new DateTime(2000, 1, 1);
                    read();
                });
                Ui.Run(() =>
                {
                    Assert.Contains("Чтение параметров HART: выполнено", Ui.Text(rig.Main, "rtbLog"));
                    Assert.Equal("TANK-7", Ui.Text(panel, "txtShortTag"));
                    Assert.Equal("FLOAT CHAMBER 2", Ui.Text(panel, "txtDescriptor"));
                    Assert.Equal("CHECKED BY SERVICE 12/2026", Ui.Text(panel, "txtMessage"));
                    Assert.Equal("Tank 7 displacer (lower)", Ui.Text(panel, "txtLongTag"));
                    Assert.Equal(new DateTime(2026, 12, 18), Ui.Field<DateTimePicker>(panel, "dateTimePicker1").Value);
                });

                // A date that is no calendar date (month 0) keeps the picker and the read button working
                rig.Do(() =>
                {
                    // Month 0 is written straight into the device data and sent, so the later
                    // reads return a date no calendar holds.
                    rig.Main.device.HARTDeviceData.Data.month = 0;
                    rig.Main.device.WriteHartInfo();
                });
                rig.Do(read);
                rig.Do(read);
                Ui.Run(() =>
                {
                    // Three successful reads: one from the first check plus the two after the bad
                    // date, and the picker still holds the last valid date.
                    Assert.Equal(3, Regex.Matches(Ui.Text(rig.Main, "rtbLog"), "Чтение параметров HART: выполнено").Count);
                    Assert.Equal(new DateTime(2026, 12, 18), Ui.Field<DateTimePicker>(panel, "dateTimePicker1").Value);
                });
            }
        }

        [Fact]
        public void PackedAsciiKeepsTagAndMessage()
        {
            Ui.Run(() =>
            {
                using (var main = new MainForm())
                {
                    var hart = new _HART_class(main);
                    Assert.Equal("TAG-01 X", hart.DecodeString(hart.CodingString("TAG-01 X")));
                    // Packing puts four characters into three bytes, so 8 characters give 6 bytes;
                    // the 32-character message below uses only characters the 6-bit set holds.
                    Assert.Equal(6, hart.CodingString("TAG-01 X").Length);
                    Assert.Equal("MESSAGE: LEVEL 25% / DENSITY 0.8", hart.DecodeString(hart.CodingString("MESSAGE: LEVEL 25% / DENSITY 0.8")));
                }
            });
        }
    }
}
