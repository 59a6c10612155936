/*
 * Shows the settings as they stand in the program (configuration and the three medium densities,
 * for example after a settings file was loaded) and writes them to the device on request.
 */
using System;
using System.Windows.Forms;

namespace EMBU
{
    public partial class Setting : UserControl
    {
        private MainForm main;

        public Setting(MainForm mainf)
        {
            InitializeComponent();
            main = mainf;
        }

        public void UpdateExtSettigs()
        {
            txtConfiguration.Text = main.device.DeviceData.Configuration.value.ToString();
            txtDensityMedium.Text = main.device.DeviceData.Calculatedensitymedium.value.ToString();
            txtDensityUpper.Text = main.device.DeviceData.Calculatedensityuppermedium.value.ToString();
            txtDensityDown.Text = main.device.DeviceData.Calculatedensitydownmedium.value.ToString();
        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            main.device.WriteSettigs();
        }
    }
}
