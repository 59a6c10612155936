/*
 * Checks that device settings survive each path they travel: written from the settings panel and
 * read back from the device, saved to and loaded from a file, changed through the density
 * calculator, and stored and then restored as factory settings. Several tests replace DeviceData
 * with a fresh structure before reading, so the asserted values can only come from the read and
 * not from what was left in memory.
 */
using System;
using System.Globalization;
using System.IO;
using ElsaZa;
using Xunit;

namespace EMBU.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Holds a single array field so that SaveFromStructure and LoadToStructure can be checked
        /// on arrays.
        /// </summary>
        public struct Points { public float[] Values; }

        [Fact]
        public void SettingsWrittenFromThePanelReadBack()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                var panel = rig.Main.wMainSettings;
                rig.Do(() =>
                {
                    Ui.Field<System.Windows.Forms.ComboBox>(panel, "ConfigurationcomboBox").SelectedIndex = 1;
                    Ui.SetText(panel, "txtDensityMedium", "0,85");
                    Ui.SetText(panel, "txtDensityUpper", "0,7");
                    Ui.SetText(panel, "txtDensityDown", "1,1");
                    Ui.Click(panel, "WriteButton_Click");
                });
                rig.Do(() =>
                {
                    rig.Main.device.DeviceData = new SELVERIA_Device.__DEVICE_DATA();
                    Ui.Click(panel, "ReadButton_Click");
                });
                Ui.Run(() =>
                {
                    // Two values are checked on the device data and two on the panel text, which
                    // covers both places a read lands.
                    Assert.Equal(1, rig.Main.device.DeviceData.Configuration.value);
                    Assert.Equal(0.7f, rig.Main.device.DeviceData.Calculatedensityuppermedium.value);
                    Assert.Equal("0,85", Ui.Text(panel, "txtDensityMedium"));
                    Assert.Equal("1,1", Ui.Text(panel, "txtDensityDown"));
                });
            }
        }

        [Fact]
        public void SettingsFileRoundTripKeepsDecimalsUnderRussianCulture()
        {
            // The test fails outright under any other culture, because the expected "0,8" panel
            // text depends on the comma decimal separator.
            Assert.Equal("ru-RU", CultureInfo.CurrentCulture.Name);
            Ui.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    // The device object is created without connecting, so the values set next
                    // exist only in memory, and the saved file is built from them.
                    main.device = new SELVERIA_Device(main, SELVERIA_Device.__Protocol.HART);
                    main.device.HartValueDevice.DeviceId = 4711;
                    main.device.DeviceData.DeviceID.value = 64263;
                    main.device.DeviceData.Configuration.value = 1;
                    main.device.DeviceData.Calculatedensitymedium.value = 0.8f;
                    main.device.DeviceData.Calculatedensitydownmedium.value = 1.25f;
                    Ui.Click(main, "TSMenuItemSaveSettings_Click");
                    // The file name ends in HartValueDevice's 4711, while 64263 is a separate
                    // field saved inside the file.
                    string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELTARA-EMBU_settings_4711.embu");
                    Assert.True(File.Exists(file));

                    main.device.DeviceData = new SELVERIA_Device.__DEVICE_DATA();
                    // Load_DeviceParameter2 fills the cleared DeviceData and also the settings
                    // panel, as the "0,8" text check shows.
                    Ui.Call(main, "Load_DeviceParameter2", file);
                    Assert.Equal(64263, main.device.DeviceData.DeviceID.value);
                    Assert.Equal(1, main.device.DeviceData.Configuration.value);
                    Assert.Equal(0.8f, main.device.DeviceData.Calculatedensitymedium.value);
                    Assert.Equal(1.25f, main.device.DeviceData.Calculatedensitydownmedium.value);
                    Assert.Equal("0,8", Ui.Text(main.wSettings, "txtDensityMedium"));

                    // An array field is written item by item and read back
                    var doc = new System.Xml.XmlDocument();
                    var element = doc.CreateElement("Points");
                    Ui.Call(main, "SaveFromStructure", doc, element, new Points { Values = new[] { 0.5f, 1.25f } });
                    // The loaded structure is taken from args[0] after the call, so the result
                    // comes back through the argument array.
                    var args = new object[] { new Points(), element };
                    Ui.Call(main, "LoadToStructure", args);
                    Assert.Equal(new[] { 0.5f, 1.25f }, ((Points)args[0]).Values);
                }
            });
        }

        [Fact]
        public void DensityProgramChangesTheDeviceDensity()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                rig.Do(() =>
                {
                    // The second constructor argument chooses the density: 2 is expected to set
                    // the upper density to 0.75 and 3 the lower one to 1.25, while the medium
                    // density stays at 1000.
                    var calculator = new CalculaterDensity(rig.Main, 2);
                    Ui.SetText(calculator, "TxtCalculater", "0,75");
                    Ui.Click(calculator, "Calculate_Ok_Click");
                });
                // The comma the key filter allows is a decimal comma on a machine with a dot culture too
                rig.Do(() =>
                {
                    CultureInfo culture = CultureInfo.CurrentCulture;
                    // The culture is switched to en-US for this one calculation and then set back,
                    // so later steps keep ru-RU.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    var calculator = new CalculaterDensity(rig.Main, 3);
                    Ui.SetText(calculator, "TxtCalculater", "1,25");
                    Ui.Click(calculator, "Calculate_Ok_Click");
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                });
                rig.Do(() =>
                {
                    rig.Main.device.DeviceData = new SELVERIA_Device.__DEVICE_DATA();
                    rig.Main.device.ReadSettigs();
                });
                Ui.Run(() =>
                {
                    Assert.Contains("Внутренняя программа 0x2E: выполнено", Ui.Text(rig.Main, "rtbLog"));
                    Assert.Equal(0.75f, rig.Main.device.DeviceData.Calculatedensityuppermedium.value);
                    Assert.Equal(1.25f, rig.Main.device.DeviceData.Calculatedensitydownmedium.value);
                    Assert.Equal(1000f, rig.Main.device.DeviceData.Calculatedensitymedium.value);
                });
            }
        }

        [Fact]
        public void FactorySettingsAreStoredAndRestored()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                var device = rig.Main.device;
                // Factory settings are stored while the device still holds its starting values,
                // which the last asserts show to be configuration 0 and a medium density of 1000.
                rig.Do(() => Ui.Click(rig.Main, "TSMenuItemSaveAsFactory_Click"));
                rig.Do(() =>
                {
                    device.DeviceData.Configuration.value = 1;
                    device.DeviceData.Calculatedensitymedium.value = 5f;
                    device.WriteSettigs();
                });
                // This runs outside rig.Do and confirms that 5 is held before the restore, so the
                // later 1000 can only come from the factory load.
                Assert.Equal(5f, device.DeviceData.Calculatedensitymedium.value);
                rig.Do(() => Ui.Click(rig.Main, "TSMenuItemLoadFactory_Click"));
                rig.Do(() => device.ReadSettigs());
                Assert.Equal(0, device.DeviceData.Configuration.value);
                Assert.Equal(1000f, device.DeviceData.Calculatedensitymedium.value);
            }
        }
    }
}
