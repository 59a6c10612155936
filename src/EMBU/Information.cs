/*
 * Information panel. Shows the device identity, the service data (visible after the password),
 * the five measured values with their units and the set device status flags. The "Автоопрос"
 * check box runs a timer that reads the values while the device is connected and idle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EMBU
{
    public partial class Information : UserControl
    {
        /// <summary>
        /// Owning form; every method here reads through main.device, so UpdateInfo and UpdateVals
        /// need main.device set and already filled.
        /// </summary>
        private MainForm main;
        private Label[] nameLabels;
        private TextBox[] valueBoxes;
        private Label[] unitLabels;

        public Information(MainForm mainf)
        {
            InitializeComponent();
            main = mainf;
            // These arrays are built after InitializeComponent, because the controls do not exist
            // before it. Their order ties row i to NameValue(i) and DeviceVals[i] in UpdateVals.
            nameLabels = new Label[] { Name1label, Name2label, Name3label, Name4label, Name5label };
            valueBoxes = new TextBox[] { txtValue1, txtValue2, txtValue3, txtValue4, txtValue5 };
            unitLabels = new Label[] { Unit1label, Unit2label, Unit3label, Unit4label, Unit5label };
        }

        public void SetGroupBoxVisibility(bool visible)
        {
            ServicegroupBox.Visible = visible;
        }

        public void UpdateInfo()
        {
            txtDeviceID.Text = main.device.DeviceData.DeviceID.value.ToString();
            txtHardRev.Text = main.device.DeviceData.HardRev.value.ToString();
            // The version is joined as Hi.Lo; for example, 2 and 5 give "2.5".
            txtSoftVer.Text = main.device.DeviceData.SoftVerHi.value.ToString() + "." + main.device.DeviceData.SoftVerLo.value.ToString();
            // The serial number comes from the HART identity, not from DeviceData. It is the same
            // value the serial number dialog edits.
            txtSerialNum.Text = main.device.HartValueDevice.DeviceId.ToString();

            txtManufacturer.Text = main.device.HARTDeviceData.Manufacturer.ToString();
            txtDeviceType.Text = main.device.HARTDeviceData.Manufacturer_device_type.ToString();
            txtDeviceRevision.Text = main.device.HARTDeviceData.HART_Device_Revision_Level.ToString();
            txtShortAddres.Text = main.device.HARTDeviceData.ShortAddres.ToString();
            MainForm.__version v = main.DeviceMinProgVersion;
            txtMinProgVersion.Text = v.Major.ToString() + "." + v.Minor.ToString() + "." + v.Build.ToString() + "." + v.Revision.ToString();
        }

        public void UpdateVals()
        {
            // The bound is the five rows on screen, so DeviceVals must hold at least five entries.
            for (int i = 0; i < nameLabels.Length; i++)
            {
                nameLabels[i].Text = main.NameValue((ushort)i);
                valueBoxes[i].Text = main.device.DeviceVals[i].value.ToString();
                // The unit code read from the device is turned into display text by the main form.
                unitLabels[i].Text = main.NameUnitCode(main.device.DeviceVals[i].unit);
            }

            // Set flags are collected in a fixed order and joined with ", ". For example,
            // ColdStart and LoopCurrentFixed give "Холодный старт, Ток зафиксирован". With no flag
            // set, the label shows "Нет" instead of staying blank.
            List<string> flags = new List<string>();
            if (main.device.ProcessParams.DeviceMalfunction) flags.Add("Неисправность прибора");
            if (main.device.ProcessParams.ConfigurationChanged) flags.Add("Конфигурация изменена");
            if (main.device.ProcessParams.ColdStart) flags.Add("Холодный старт");
            if (main.device.ProcessParams.LoopCurrentFixed) flags.Add("Ток зафиксирован");
            if (main.device.ProcessParams.LoopCurrentSaturated) flags.Add("Ток в насыщении");
            if (main.device.ProcessParams.NonPrimaryVariableOutOfLimits) flags.Add("Вторичная переменная вне пределов");
            if (main.device.ProcessParams.PrimaryVariableOutOfLimits) flags.Add("Первичная переменная вне пределов");
            StatusInfolabel.Text = flags.Count > 0 ? string.Join(", ", flags) : "Нет";
        }

        public void StopAutoRequest()
        {
            // Unchecking raises CheckedChanged only if the box was checked. The explicit Stop also
            // covers the case where it already was unchecked.
            AutoRequestcheckBox.Checked = false;
            timer1.Stop();
        }

        private void AutoRequestcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The timer runs exactly while the box is checked.
            timer1.Enabled = AutoRequestcheckBox.Checked;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The null check comes first so the other tests never dereference a missing device. A
            // tick that finds the worker busy is dropped, not queued; the next tick tries again.
            if (main.device != null && main.device.connected && !main.device.device_background_worker.IsBusy)
                main.device.ReadDeviceVals();
        }
    }
}
