/*
 * Checks the service features of the main window: password unlocking, taking a calibration point,
 * setting a new serial number and saving the log. Except for the password test, each test starts
 * from a connected rig and runs its actions inside rig.Do before checking the results.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EMBU.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void OnlyTheRightPasswordUnlocksServiceParts()
        {
            Ui.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    // Nodes[3] under the first root node is the restricted entry, and its Tag
                    // switching between "Disable" and "Enable" is what both halves of the test
                    // check.
                    var nodes = Ui.Field<TreeView>(main, "NavigationtreeView").Nodes[0].Nodes;
                    var password = new PasswordForms(main) { Owner = main };
                    Ui.SetText(password, "PasswordtextBox", "121");
                    // 121 is rejected: the expected dialog string has an empty part before the bar
                    // and the error text after it, and nothing is unlocked.
                    Ui.Click(password, "button1_Click");
                    Assert.Equal("|Неверный пароль", Ui.LastDialog);
                    Assert.Equal("Disable", nodes[3].Tag);
                    Assert.False(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemSaveSettings").Enabled);

                    // Retrying on the same form with 122 unlocks the node and the menu items, and
                    // also shows the configuration selector on the main settings panel.
                    Ui.SetText(password, "PasswordtextBox", "122");
                    Ui.Click(password, "button1_Click");
                    Assert.Equal("Enable", nodes[3].Tag);
                    Assert.True(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemSaveSettings").Enabled);
                    Assert.True(Ui.Field<ToolStripMenuItem>(main, "TSMenuItemSetSerialNum").Enabled);
                    Assert.True(Ui.Field<Control>(main.wMainSettings, "ConfigurationcomboBox").Visible);
                }
            });
        }

        [Fact]
        public void LowerCalibrationPointIsTakenAndReadBack()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                var panel = rig.Main.wCalibration;
                // The lower point is taken first and then read back, so 1250 and 2000 are the
                // values the device reports after the command.
                rig.Do(() => Ui.Click(panel, "LowPointButton_Click"));
                rig.Do(() => Ui.Click(panel, "ReadButton_Click"));
                Ui.Run(() =>
                {
                    Assert.Equal("Внутренняя программа выполнена", Ui.Text(panel, "Commandlabel"));
                    Assert.Equal("1250", Ui.Text(panel, "txtLowPoint"));
                    Assert.Equal("2000", Ui.Text(panel, "txtHighPoint"));
                });
            }
        }

        [Fact]
        public void NewSerialNumberReachesDeviceDataAndSettingsFileName()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                rig.Do(() =>
                {
                    var dialog = new SerialNum(rig.Main);
                    Ui.SetText(dialog, "SerialtextBox", "654321");
                    Ui.Click(dialog, "OkButton_Click");
                });
                Ui.Run(() =>
                {
                    // 654321 is 0x09FBF1, so Device_ID0 is expected to hold its top byte, 0x09,
                    // while DeviceId keeps the full number.
                    Assert.Equal(654321u, rig.Main.device.HartValueDevice.DeviceId);
                    Assert.Equal(0x09, rig.Main.device.hart.HartSettings.Device_ID0);
                    Assert.Equal("654321", Ui.Text(rig.Main.wInformation, "txtSerialNum"));
                    Ui.Click(rig.Main, "TSMenuItemSaveSettings_Click");
                });
                // The file name ends in the new serial number, which shows the save used the
                // number set through the dialog.
                Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELTARA-EMBU_settings_654321.embu")));
            }
        }

        [Fact]
        public void SavedLogHoldsTheConnectLine()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                Ui.Run(() =>
                {
                    var view = Ui.Field<ToolStripMenuItem>(rig.Main, "TSMenuItemViewLog");
                    view.Checked = true;
                    Ui.Click(rig.Main, "TSMenuItemViewLog_Click");
                    Assert.False(Ui.Field<SplitContainer>(rig.Main, "splitContainer2").Panel2Collapsed);
                    // Save must come before Clear: the file is read after the log box is emptied
                    // and must still hold the connect line at 1200 baud.
                    Ui.Click(rig.Main, "ButtonSave_Click");
                    Ui.Click(rig.Main, "ButtonClear_Click");
                    Assert.Equal("", Ui.Text(rig.Main, "rtbLog"));
                });
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "logfile.txt");
                Assert.Contains("Скорость: 1200 Подключено.", File.ReadAllText(file));
            }
        }
    }
}
