/*
 * Takes a typed number and, on OK, stores it in one of three density fields of the main form's
 * device data, then sends it as four bytes through the device's internal program call; Cancel just
 * closes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EMBU
{
    public partial class CalculaterDensity : Form
    {
        private MainForm main;
        /// <summary>
        /// Selector: 1 sends medium with command 45, 2 sends upper medium with 46, 3 sends lower
        /// medium with 47; any other value stores nothing but still closes with OK.
        /// </summary>
        private int val = 0;
        public CalculaterDensity(MainForm mainf, int value)
        {
            InitializeComponent();
            main = mainf;
            val = value;
        }

        private void btn_Off_Calcul_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Calculate_Ok_Click(object sender, EventArgs e)
        {
            // The key filter lets only a decimal comma through, so the text is read as Russian
            // Windows reads it, whatever the machine's culture.
            if (float.TryParse(TxtCalculater.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.GetCultureInfo("ru-RU"), out float val_text))
            {
                if(val == 1)
                {
                    main.device.DeviceData.Calculatedensitymedium.value = val_text;
                    // GetBytes follows host byte order, so reversing on little-endian machines
                    // gives big-endian, for example 1.0f becomes 3F 80 00 00.
                    byte[] arr = BitConverter.GetBytes(val_text);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(arr);
                    main.device.RunInternalProgramm(45, arr);
                }
                if (val == 2)
                {
                    main.device.DeviceData.Calculatedensityuppermedium.value = val_text;
                    byte[] arr2 = BitConverter.GetBytes(val_text);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(arr2);
                    main.device.RunInternalProgramm(46, arr2);
                }
                if (val == 3)
                {
                    main.device.DeviceData.Calculatedensitydownmedium.value = val_text;
                    byte[] arr3 = BitConverter.GetBytes(val_text);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(arr3);
                    main.device.RunInternalProgramm(47, arr3);
                }
                val = 0;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Введите корректное число!");
            }                     
        }

        private void TxtCalculater_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, comma, space, minus, backspace (8) and Enter, and blocks the dot;
            // pasted text skips this filter and is checked only by the OK handler's parse.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != ' ' && e.KeyChar != '-' && e.KeyChar != 8 && e.KeyChar != '\r')
            {
                e.Handled = true;
            }
        }
    }
}
