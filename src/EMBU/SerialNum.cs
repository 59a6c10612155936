/*
 * Sets the device serial number (the 24-bit HART device ID): OK sends it to the device as three
 * big-endian bytes through internal program 0x83 and then searches the device again, so that the
 * new ID is taken over; Cancel just closes.
 */
using System;
using System.Windows.Forms;

namespace EMBU
{
    public partial class SerialNum : Form
    {
        private MainForm main;

        public SerialNum(MainForm mainf)
        {
            InitializeComponent();
            main = mainf;
            SerialtextBox.Text = main.device.HartValueDevice.DeviceId.ToString();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (UInt32.TryParse(SerialtextBox.Text, out uint n) && n <= 16777215)
            {
                main.device.RunInternalProgramm(0x83, new byte[] { (byte)(n >> 16), (byte)(n >> 8), (byte)n });
                main.device.SearchDevice();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Введите корректное число!");
            }
        }
    }
}
