/*
 * Calibration panel: shows the lower and upper calibration points read from the device and runs
 * the internal programs that take the present reading as the lower (0x10) or upper (0x11) point.
 */
using System;
using System.Windows.Forms;

namespace EMBU
{
    public partial class Calibration : UserControl
    {
        private MainForm main;

        public Calibration(MainForm mainf)
        {
            InitializeComponent();
            main = mainf;
        }

        public void UpdateCalibration()
        {
            txtLowPoint.Text = main.device.CalibrationData.LowPoint.ToString();
            txtHighPoint.Text = main.device.CalibrationData.HighPoint.ToString();
        }

        public void CalibCommand()
        {
            Commandlabel.Text = "Внутренняя программа выполнена";
        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            main.device.ReadCalibration();
        }

        private void LowPointButton_Click(object sender, EventArgs e)
        {
            main.device.RunInternalProgramm(0x10, new byte[0]);
        }

        private void HighPointButton_Click(object sender, EventArgs e)
        {
            main.device.RunInternalProgramm(0x11, new byte[0]);
        }
    }
}
