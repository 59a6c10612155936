/*
 * Main settings panel: the configuration (one or two media, shown only after the password) and
 * the three medium densities. "Считать" reads them from the device; "Записать" takes the typed
 * values into the device data and writes them to the device.
 */
using System;
using System.Windows.Forms;

namespace EMBU
{
    public partial class MainSettings : UserControl
    {
        private MainForm main;

        public MainSettings(MainForm mainf)
        {
            InitializeComponent();
            main = mainf;
        }

        /// <summary>
        /// Only the configuration row is hidden; the density boxes stay visible and editable.
        /// </summary>
        public void SetSomeFieldsVisibility(bool visible)
        {
            label1.Visible = visible;
            ConfigurationcomboBox.Visible = visible;
        }

        public void UpdateSettings()
        {
            byte configuration = main.device.DeviceData.Configuration.value;
            // A stored value outside the list gives no selection. For example, 2 with two items
            // gives -1 and a blank box.
            ConfigurationcomboBox.SelectedIndex = configuration < ConfigurationcomboBox.Items.Count ? configuration : -1;
            txtDensityMedium.Text = main.device.DeviceData.Calculatedensitymedium.value.ToString();
            txtDensityUpper.Text = main.device.DeviceData.Calculatedensityuppermedium.value.ToString();
            txtDensityDown.Text = main.device.DeviceData.Calculatedensitydownmedium.value.ToString();
        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            // This only starts the read. The boxes are not refilled here.
            main.device.ReadSettigs();
        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            // All three boxes are parsed before anything is stored, so one bad entry leaves the
            // device data untouched. Parsing follows the current culture's decimal separator.
            if (!float.TryParse(txtDensityMedium.Text, out float medium)
                || !float.TryParse(txtDensityUpper.Text, out float upper)
                || !float.TryParse(txtDensityDown.Text, out float down))
            {
                MessageBox.Show("Введите корректное число!");
                return;
            }

            main.device.DeviceData.Calculatedensitymedium.value = medium;
            main.device.DeviceData.Calculatedensityuppermedium.value = upper;
            main.device.DeviceData.Calculatedensitydownmedium.value = down;
            // With no selection, the stored configuration is kept. A hidden combo box still
            // supplies the index it was last given.
            if (ConfigurationcomboBox.SelectedIndex >= 0)
                main.device.DeviceData.Configuration.value = (byte)ConfigurationcomboBox.SelectedIndex;
            // The write comes after the fields are stored, so it sends the typed values.
            main.device.WriteSettigs();
        }
    }
}
