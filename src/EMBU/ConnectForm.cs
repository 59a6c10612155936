/*
 * Connection settings dialog: port, baud rate, polling address and protocol. OK stores them in
 * the main form, which keeps them in the registry when it closes; Cancel changes nothing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using static ElsaZa.SELVERIA_Device;

namespace EMBU
{
    public partial class ConnectForm : Form
    {
        private MainForm main;

        public ConnectForm(MainForm mainf)
        {
            InitializeComponent();
            main = mainf;

            PortcomboBox.Items.AddRange(SerialPort.GetPortNames());
            PortcomboBox.Text = main.Port;
            BaudRatecomboBox.Text = main.BaudRate.ToString();
            AddressnumericUpDown.Value = main.DeviceAdress;
            foreach (__Protocol protocol in Enum.GetValues(typeof(__Protocol)))
                ProtocolcomboBox.Items.Add(protocol);
            ProtocolcomboBox.SelectedItem = main.Protocol;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!Int32.TryParse(BaudRatecomboBox.Text, out int baudRate))
            {
                MessageBox.Show("Введите корректное число!");
                return;
            }

            main.Port = PortcomboBox.Text;
            main.BaudRate = baudRate;
            main.DeviceAdress = (byte)AddressnumericUpDown.Value;
            if (ProtocolcomboBox.SelectedItem != null)
                main.Protocol = (__Protocol)ProtocolcomboBox.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
