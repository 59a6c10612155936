/*
 * Runs the main window. Connection settings are kept in the current user's registry, and each
 * connect creates one device object. Five shared panels are swapped into the content area as tree
 * nodes are selected. Connecting opens the port and starts a search. DoUpdateData then drives a
 * chain of reads (identity, device info with firmware and program version checks, settings,
 * values), waiting for the device's background worker between steps while window messages keep
 * being processed. Menus, panels and the calibration node follow three switches (disconnected,
 * connected, fully enabled), and device data is saved to and loaded from XML by reflecting over
 * public fields.
 */
using EMBU.Properties;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using ElsaZa;
using static ElsaZa.SELVERIA_Device;
using System.Reflection;
using System.Globalization;

namespace EMBU
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Panels are created once in CreateUserControls with this form as owner. Selecting a tree
        /// node docks one of them into Controlpanel, and the enable and disable switches below act
        /// on all of them, shown or not.
        /// </summary>
        public Setting wSettings;
        public Information wInformation;
        public Calibration wCalibration;
        public MainSettings wMainSettings;
        public ParametersHART wParametersHART;


        // Один общий адрес для работы с приборами внутри программы
        public const byte MANUFACTURER = 251;
        /// <summary>
        /// Together with MANUFACTURER, DoUpdateData accepts a search reply only when the reported
        /// manufacturer and device type both match these values.
        /// </summary>
        public const byte DEVICE_ID = 7;
        /// <summary>
        /// Checked against DeviceData.DeviceID after the device info read; its value equals
        /// MANUFACTURER * 256 + DEVICE_ID (251 * 256 + 7 = 64263).
        /// </summary>
        private const UInt16 FULL_DEVICE_ID = 64263;

        private Bitmap img;
        /// <summary>
        /// Null until the first connect click, and replaced by a new instance on every connect. The
        /// menu items that dereference it are kept disabled until ConnectAllForm runs.
        /// </summary>
        public SELVERIA_Device device;

        private const Int32 NODE_EXTENDED_SET = 8;
        private const Int32 NODE_SERVICE = 9;


        /// <summary>
        /// Selected transport protocol. Only HART is recognised by ReadConfig and CheckConnect, so
        /// any other stored name leaves the previous value.
        /// </summary>
        private __Protocol _protocol;
        /// <summary>
        /// Filled in MainForm_Load from the executing assembly and compared part by part with
        /// DeviceMinProgVersion.
        /// </summary>
        public System.Version ProgVersion;

        /// <summary>
        /// Minimum program version the connected device asks for; CheckVersionUpLevelProgram stops
        /// the read chain when ProgVersion is below it.
        /// </summary>
        public __version DeviceMinProgVersion;


        /// <summary>
        /// Subkey under HKEY_CURRENT_USER where ReadConfig and SaveConfig keep the connection
        /// settings.
        /// </summary>
        private string regBranch = "SOFTWARE\\BELTARA-EMBU";
        public string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal); // Папка Мои Документы
        /// <summary>
        /// Folder name in day, month, four-digit year order, appended to SavePath in the
        /// constructor.
        /// </summary>
        public string dopPath = DateTime.Now.ToString("ddMMyyyy"); // Папка для сегодняшних данных
        public string dataFileName = "BELTARA-EMBU_data";
        public string fullFFTFileName = "BELTARA-EMBU_Full+FFT";
        public string trandFileName = "BELTARA-EMBU_trand";

        public string SavePath = ""; // Путь для сохранения

        /// <summary>
        /// Persisted with the other connection settings; it is true when the registry holds no
        /// value for it.
        /// </summary>
        public bool AutoUSBPort = true;
        /// <summary>
        /// Connection parameters are read from the registry, passed to device.Connect and written
        /// back on close. _device_adress is also overwritten by the short address found during the
        /// device search.
        /// </summary>
        private string _port = "";
        private Int32 _baudrate = 0;
        private byte _device_adress = 0;

        public int Device_ID
        {
            get { return DEVICE_ID; }
        }

        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public Int32 BaudRate
        {
            get { return _baudrate; }
            set { _baudrate = value; }
        }

        public __Protocol Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        public byte DeviceAdress
        {
            get { return _device_adress; }
            set { _device_adress = value; }
        }

        /// <summary>
        /// Order matters. ReadConfig runs first so later steps see the stored settings, and the
        /// panels must exist before DisconnectAllForm and DisableAllForm touch them. The log menu
        /// item starts unchecked, so the log panel starts collapsed.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            ReadConfig();
            CreateUserControls();

            // На время конфигурирования
            DisconnectAllForm();
            DisableAllForm();
            // Загружаем картинку
            img = new Bitmap(this.GetType(), "1.png");
            pictureBox1.Image = img;
            SavePath = (myDocuments + "\\BELTARA-EMBU\\" + dopPath);

            gbLog.Visible = TSMenuItemViewLog.Checked;
            splitContainer2.Panel2Collapsed = !TSMenuItemViewLog.Checked;

            if (TSMenuItemViewLog.Checked) splitContainer2.Panel2.Show();
            else splitContainer2.Panel2.Hide();
        }

        /// <summary>
        /// Each panel gets this form so it can reach the device and the helpers here. Dock fill
        /// lets whichever panel is added to Controlpanel take its whole area.
        /// </summary>
        public void CreateUserControls()
        {
            wSettings = new Setting(this);
            wSettings.Dock = DockStyle.Fill;

            wInformation = new Information(this);
            wInformation.Dock = DockStyle.Fill;

            wCalibration = new Calibration(this);
            wCalibration.Dock = DockStyle.Fill;

            wMainSettings = new MainSettings(this);
            wMainSettings.Dock = DockStyle.Fill;

            wParametersHART = new ParametersHART(this);
            wParametersHART.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Hides the restricted fields and menu items that EnableAllForm later shows again; it runs
        /// once at startup.
        /// </summary>
        private void DisableAllForm()
        {
            wInformation.SetGroupBoxVisibility(false);
            wMainSettings.SetSomeFieldsVisibility(false);
            TSMenuItemSaveSettings.Enabled = false;
            AdjustmentdensityMenuItem.Enabled = false;
            AdjustmenthighMenuItem.Enabled = false;
            AdjustmentlowMenuItem.Enabled = false;
            TSMenuItemSetSerialNum.Enabled = false;
            TSMenuItemSaveAsFactory.Enabled = false;
        }

        /// <summary>
        /// Puts the UI in the disconnected state by greying the panels and the device menus.
        /// Nodes[0].Nodes[3] is the calibration node, the fourth child of the root, and its Disable
        /// tag makes BeforeSelect refuse it and DrawNode grey it.
        /// </summary>
        public void DisconnectAllForm()
        {
            wInformation.Enabled = false;
            wMainSettings.Enabled = false;
            wParametersHART.Enabled = false;
            wSettings.Enabled = false;

            TSMenuItemLoadSettings.Enabled = false;
            TSMenuItemSaveSettings.Enabled = false;
            TSMenuItemLoadFactory.Enabled = false;
            TSMenuItemSaveAsFactory.Enabled = false;
            AdjustmentMenuItem.Enabled = false;

            // Для скрытия
            NavigationtreeView.Nodes[0].Nodes[3].Tag = "Disable";
            wInformation.pictureBoxInfo.Visible = false;

            TSMenuItemSetSerialNum.Enabled = false;
            TSMenuItemSaveAsFactory.Enabled = false;
        }

        /// <summary>
        /// Switches to the connected state after a successful search. The save-to-file item stays
        /// disabled and the calibration node keeps its tag, so both wait for EnableAllForm. All
        /// three adjustment items are enabled here, and AdjustmentMenuItem_Click narrows them
        /// later.
        /// </summary>
        public void ConnectAllForm()
        {
            wInformation.Enabled = true;
            wMainSettings.Enabled = true;
            wParametersHART.Enabled = true;
            wSettings.Enabled = true;

            TSMenuItemLoadSettings.Enabled = true;
            TSMenuItemLoadFactory.Enabled = true;
            AdjustmentdensityMenuItem.Enabled = true;
            AdjustmenthighMenuItem.Enabled = true;
            AdjustmentlowMenuItem.Enabled = true;
            TSMenuItemSaveSettings.Enabled = false;
            TSMenuItemLoadFactory.Enabled = true;

            AdjustmentMenuItem.Enabled = true;

            wInformation.pictureBoxInfo.Visible = true;
        }

        /// <summary>
        /// Undoes DisableAllForm. It unlocks saving, the factory save and the serial number, tags
        /// the calibration node Enable so it can be selected, and hides the information picture
        /// again.
        /// </summary>
        public void EnableAllForm()
        {
            wInformation.SetGroupBoxVisibility(true);
            wMainSettings.SetSomeFieldsVisibility(true);

            TSMenuItemSetSerialNum.Enabled = true;

            // Для скрытия
            NavigationtreeView.Nodes[0].Nodes[3].Tag = "Enable";
            wInformation.pictureBoxInfo.Visible = false;
            TSMenuItemSaveAsFactory.Enabled = true;
            TSMenuItemSaveSettings.Enabled = true;
        }

        // Выбор меню - загрузка нужной панели
        private void NavigationtreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The previous panel is removed first and the information panel's auto request is
            // stopped, so polling never continues behind another panel. The root node and the info
            // node both show the information panel; an unmatched node name leaves the area empty.
            Controlpanel.Controls.Clear();
            wInformation.StopAutoRequest();
            switch (e.Node.Name)
            {
                case "RootNode":
                    Controlpanel.Controls.Add(wInformation);
                    break;

                case "NodeInfo":
                    Controlpanel.Controls.Add(wInformation);
                    break;

                case "NodeSettings":
                    Controlpanel.Controls.Add(wSettings);
                    break;

                case "NodeCalibration":
                    Controlpanel.Controls.Add(wCalibration);
                    break;

                case "NodeMainSettings":
                    Controlpanel.Controls.Add(wMainSettings);
                    break;
                case "NodeHART":
                    Controlpanel.Controls.Add(wParametersHART);
                    break;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor and reads the registry again. ProgVersion must be set
            // here before any device info arrives, because the version check reads it.
            ReadConfig();
            NavigationtreeView.ExpandAll();

            ProgVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.Text += (" (" + ProgVersion.ToString() + ")");

            // До подключения
            BtnPortConnect.Text = "Подключиться";
            BtnPortConnect.ToolTipText = "Подключиться";

            // Нарисовать иконки
            Bitmap img = new Bitmap(this.GetType(), "disconnected-250.png");
            BtnPortConnect.Image = img;
        }

        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Persists the connection settings, including an address learned during the last
            // search.
            SaveConfig();
        }

        private void BtnPortConnect_Click(object sender, EventArgs e)
        {

            // Checked means connected, so a click on a checked button disconnects. Otherwise a
            // fresh device object is created, both update events are subscribed, the port is
            // opened and the search starts. CheckConnect sets the final state either way. The info
            // node is then selected so its panel shows; if it was already selected, AfterSelect
            // does not fire again.
            if (BtnPortConnect.Checked)
            {
                device.Disconnect();
                wInformation.StopAutoRequest();
                DisconnectAllForm();
                device.disconnected = true;
            }
            else
            {
                device = new SELVERIA_Device(this, _protocol);
                device.DataUpdated += new Device_DataUpdatedEventHandler(DoUpdateData);
                device.RegularDataUpdated += new Device_RegularDataUpdatedEventHandler(DoRegularUpdateData);

                DisconnectAllForm();
                device.Connect(_port, _baudrate, _device_adress);
                device.SearchDevice();
            }

            CheckConnect();

            this.ActiveControl = NavigationtreeView;
            NavigationtreeView.SelectedNode = NavigationtreeView.Nodes[0].Nodes[0];
            NavigationtreeView.Refresh();
        }

        private void CheckConnect()
        {
            string txt = "";

            switch (_protocol)
            {
                case __Protocol.HART:
                    txt = "HART ";
                    // A fresh status object on every check discards flags from an earlier session.
                    device.ProcessParams = new DeviceStatus();
                    break;

            }

            // Обновление
            if (device.connected)
            {
                BtnPortConnect.Text = "Отключиться";
                BtnPortConnect.ToolTipText = "Отключиться";

                // Нарисовать иконки
                Bitmap img = new Bitmap(this.GetType(), "connected-250.png");
                BtnPortConnect.Image = img;

                StatusLabel1.Text = txt + "Адрес: " + _device_adress.ToString() + " Порт: " + _port + " Скорость: " + _baudrate.ToString() + "Подключение...";

                // The worker is asked to cancel, then the loop waits for it to finish. DoEvents
                // keeps window messages processed while waiting, and the 100 ms sleep limits the
                // loop's CPU use.
                if (device.device_background_worker != null)
                {
                    device.device_background_worker.CancelAsync();
                    while (device.device_background_worker.IsBusy)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }

                // Делаем все необходимые запросы, и если все хорошо - закрепляем соединение
                if (device.FlagConnect)
                {
                    // FlagConnect tells whether the search chain succeeded; only then is the
                    // connection kept, the button checked and the event logged.
                    ConnectAllForm();
                    BtnPortConnect.Checked = true;

                    StatusLabel1.Text = txt + "Адрес: " + _device_adress.ToString() + " Порт: " + _port + " Скорость: " + _baudrate.ToString() + " Подключено.";
                    logprintln(System.DateTime.Now.ToString() + ": " + txt + "Адрес: " + _device_adress.ToString() + " Порт: " + _port + " Скорость: " + _baudrate.ToString() + " Подключено.");
                }
                else
                {
                    // The port opened but the device did not confirm. The failure is reported and
                    // logged, the UI is reset and the port is closed.
                    BtnPortConnect.Checked = false;

                    // Нарисовать иконки
                    img = new Bitmap(this.GetType(), "disconnected-250.png");
                    BtnPortConnect.Image = img;

                    BtnPortConnect.Text = "Подключиться";

                    StatusLabel1.Text = txt + "Адрес: " + _device_adress.ToString() + " Порт: " + _port + " Скорость: " + _baudrate.ToString() + " Нет соединения.";
                    logprintln(System.DateTime.Now.ToString() + ": " + StatusLabel1.Text);
                    MessageBox.Show(this, "Нет соединения.\r\nНе удалось подключиться к устройству:\r\n" + txt + "Адрес: " + _device_adress.ToString() + " Порт: " + _port + " Скорость: " + _baudrate.ToString(), "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    DisconnectAllForm();
                    tsLabelInfo.Text = "";
                    device.Disconnect();
                }

            }
            else
            {
                // The port is not open, either never opened or just disconnected, so the
                // disconnected state is shown and logged.
                BtnPortConnect.Checked = false;

                // Нарисовать иконки
                img = new Bitmap(this.GetType(), "disconnected-250.png");
                BtnPortConnect.Image = img;

                StatusLabel1.Text = txt + "Адрес: " + _device_adress.ToString() + " Порт: " + _port + " Скорость: " + _baudrate.ToString() + " Отключено.";
                logprintln(System.DateTime.Now.ToString() + ": " + StatusLabel1.Text);

                DisconnectAllForm();
                tsLabelInfo.Text = "";
            }
        }



        private void ReadConfig()
        {
            // A missing subkey leaves the field defaults. Each value is read as text and parsed,
            // which accepts both the string and the DWORD forms SetValue writes. A malformed
            // stored value makes Parse throw. Absent values fall back to HART, address 0, COM33,
            // 115200 and auto port true.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(regBranch);
            if (key != null)
            {
                string protocol = key.GetValue("Protocol", "HART").ToString();
                switch (protocol)
                {
                    case "HART":
                        _protocol = __Protocol.HART;
                        break;

                }
                _device_adress = Byte.Parse(key.GetValue("DeviceAdress", "0").ToString());
                _port = key.GetValue("Port", "COM33").ToString();
                _baudrate = Int32.Parse(key.GetValue("BaudRate", "115200").ToString());
                AutoUSBPort = Boolean.Parse(key.GetValue("AutoUSBPort", "true").ToString());
                key.Close();
            }
        }

        private void SaveConfig()
        {
            // CreateSubKey opens or creates the branch. SetValue stores the Int32 baud rate as a
            // DWORD and stores the enum, byte and bool as text such as HART, 0 and True, which
            // ReadConfig parses back.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(regBranch);
            key.SetValue("Protocol", _protocol);
            key.SetValue("Port", _port);
            key.SetValue("BaudRate", _baudrate);
            key.SetValue("DeviceAdress", _device_adress);
            key.SetValue("AutoUSBPort", AutoUSBPort);
            key.Close();
        }

        private void UpdateSerialDeviceInfo()
        {
            // Builds a version text by joining HardRev, SoftVerHi and SoftVerLo with dots after a
            // fixed prefix, so 2, 0 and 9 give a tail of 2.0.9, and shows it in the toolbar. The
            // information panel is then refreshed.
            string serial = "TORRIRIX-ЭМБУ v. 1.";
            serial += device.DeviceData.HardRev.value.ToString() + ".";
            serial += device.DeviceData.SoftVerHi.value.ToString() + ".";
            serial += device.DeviceData.SoftVerLo.value.ToString();
            tsLabelInfo.Text = serial;

            wInformation.UpdateInfo();

        }

        /// <summary>
        /// Raised on each values read, before the information panel updates, so other code can
        /// react to new measurements.
        /// </summary>
        public event EventHandler ValuesReceived;

        /// <summary>
        /// Обработка прочтенных данных устройством. Подразумевается, что информация изменилась и все нужно обновить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoUpdateData(object sender, Device_DataUpdatedEventArgs e)
        {
            // The status bits are refreshed on every update, whatever its type. Each case then
            // either advances the connect chain or refreshes one panel.
            UpdateDeviceStatus();

            switch (e.typeData)
            {
                // For a search reply whose manufacturer and type match, the device identity is
                // copied into the HART settings and the found short address replaces
                // _device_adress. Once the worker is idle, the device info read starts. A mismatch
                // stops the chain here.
                case _DATA_TYPE.SearchDevice:
                    if (device.HARTDeviceData.Manufacturer == MANUFACTURER)
                    {
                        if (device.HARTDeviceData.Manufacturer_device_type == DEVICE_ID)
                        {
                            device.hart.HartSettings.Manufacturer_code = device.HARTDeviceData.Manufacturer;
                            device.hart.HartSettings.HART_Device_Revision_Level = device.HARTDeviceData.HART_Device_Revision_Level;
                            device.hart.HartSettings.ShortAddres = device.HARTDeviceData.ShortAddres;
                            _device_adress = device.HARTDeviceData.ShortAddres;
                            device.hart.HartSettings.Device_type = device.HARTDeviceData.Manufacturer_device_type;
                            device.hart.HartSettings.Device_ID0 = device.HARTDeviceData.HART_ID0;
                            device.hart.HartSettings.Device_ID1 = device.HARTDeviceData.HART_ID1;
                            device.hart.HartSettings.Device_ID2 = device.HARTDeviceData.HART_ID2;

                            while (device.device_background_worker.IsBusy)
                            {
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                            device.ReadDeviceInfo();
                        }
                    }
                    break;

                // For device info, the chain continues only for the expected full ID, for firmware
                // that passes CheckVersionFirmware and for a program not older than
                // DeviceMinProgVersion. Settings and then values are read one after the other, and
                // each wait loop lets the background worker go idle before the next request.
                case _DATA_TYPE.DeviceInfo:
                    if (device.DeviceData.DeviceID.value == FULL_DEVICE_ID)
                    {
                        UpdateSerialDeviceInfo();

                        if (CheckVersionFirmware())
                        {
                            if (!CheckVersionUpLevelProgram())
                            {
                                string vers = DeviceMinProgVersion.Major.ToString() + "." + DeviceMinProgVersion.Minor.ToString() + "." + DeviceMinProgVersion.Build.ToString() + "." + DeviceMinProgVersion.Revision.ToString();
                                MessageBox.Show(this, "Для работы с этим прибором нужна программа версии\r\n" + vers + "\r\n или старше", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                device.ReadSettigs();
                                while (device.device_background_worker.IsBusy)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                                device.ReadDeviceVals();
                                while (device.device_background_worker.IsBusy)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                            }
                        }
                    }
                    break;

                // The remaining cases only refresh the panel that owns that data type; an unlisted
                // type just updates the status bits.
                case _DATA_TYPE.MainSettings:
                    wMainSettings.UpdateSettings();
                    break;

                case _DATA_TYPE.CalibrationCommands:
                    wCalibration.CalibCommand();
                    break;

                case _DATA_TYPE.DeviceVals:
                    ValuesReceived?.Invoke(this, new EventArgs());
                    wInformation.UpdateVals();
                    break;

                case _DATA_TYPE.Calibration:
                    wCalibration.UpdateCalibration();
                    break;

                case _DATA_TYPE.HARTinfo:
                    wParametersHART.UpdateHARTSettings();
                    break;
            }
        }

        private void TSMenuItemConnectSettings_Click(object sender, EventArgs e)
        {

            // Modal dialog for the connection settings. It receives this form and is disposed
            // after it closes.
            ConnectForm fm = new ConnectForm(this);
            if (fm.ShowDialog() == DialogResult.OK)
            {
            }
            fm.Dispose();

        }

        /// <summary>
        /// Packs text into six-bit characters. Each group of four characters keeps only the low six
        /// bits of each and fills three bytes, with 0xFF padding absent positions. The length n*3/4
        /// + n*3%4 always equals three bytes per started group of four, so 5 characters give 3 + 3
        /// = 6 bytes.
        /// </summary>
        public byte[] CodingString(String Msg)
        // Pack the ASCII string in packing by 3 bytes to 4.
        {
            char[] str = Msg.ToCharArray();
            int Len = (str.Length * 3) / 4;
            int RemLen = (str.Length * 3) % 4;
            byte[] PackedStr = new byte[Len + RemLen];
            int i, j;
            byte data;
            // Worked example for "AB": A (0x41) keeps 0x01, B (0x42) keeps 0x02 and both pads keep
            // 0x3F, giving 0x04, 0x2F, 0xFF. The byte cast drops any character bits above 0xFF
            // before masking.
            for (i = 0, j = 0; j < str.Length; j = j + 4)
            {
                data = (byte)str[j];
                PackedStr[i] = (byte)((data & 0x3F) << 2);
                if (j + 1 < str.Length) data = (byte)str[j + 1];
                else data = 0xFF;
                PackedStr[i] = (byte)(PackedStr[i] | ((data & 0x30) >> 4));
                PackedStr[i + 1] = (byte)((data & 0x0f) << 4);
                if (j + 2 < str.Length) data = (byte)str[j + 2];
                else data = 0xFF;
                PackedStr[i + 1] = (byte)(PackedStr[i + 1] | ((data & 0x3c) >> 2));
                PackedStr[i + 2] = (byte)((data << 6) & 0xFF);
                if (j + 3 < str.Length) data = (byte)str[j + 3];
                else data = 0xFF;
                PackedStr[i + 2] = (byte)(PackedStr[i + 2] | (data & 0x3F));
                i = i + 3;
            }
            return (PackedStr);
        }

        private void TSMenuItemSaveAsFactory_Click(object sender, EventArgs e)
        {
            // Wired to the save-as-factory menu item; it asks the device to run internal program
            // 0x82 with an empty argument array.
            List<byte> requestByte = new List<byte>();
            if (BitConverter.IsLittleEndian)
                requestByte.Reverse();

            device.RunInternalProgramm(0x82, requestByte.ToArray());
        }

        private void TSMenuItemLoadFactory_Click(object sender, EventArgs e)
        {
            // Wired to the load-factory menu item; it asks the device to run internal program 0x81
            // with an empty argument array.
            List<byte> requestByte = new List<byte>();
            if (BitConverter.IsLittleEndian)
                requestByte.Reverse();

            device.RunInternalProgramm(0x81, requestByte.ToArray());
        }

        private void TSMenuItemSetSerialNum_Click(object sender, EventArgs e)
        {
            // Modal serial number dialog; it gets this form and is disposed after it closes.
            SerialNum fm = new SerialNum(this);
            if (fm.ShowDialog() == DialogResult.OK)
            {
            }
            fm.Dispose();
        }
        private void NavigationtreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Cancels the selection of nodes tagged as disabled, so their panel cannot be shown.
            if (IsNodeDisabled(e.Node))
            {
                e.Cancel = true; // запрещаем выбор "отключённого" элемента
            }
        }
        private bool IsNodeDisabled(TreeNode node)
        {
            // Если тег содержит "Disable" — считаем узел неактивным
            if (node.Tag != null && node.Tag.ToString() == "Disable")
            {
                return true;
            }

            return false;
        }
        private bool CheckVersionFirmware()
        {
            bool res = true;
            // Rejects firmware whose high part is 0 and low part is below 9. For example, 0.8
            // fails and shows the message, while 0.9 and any high part of 1 or more pass.
            if (device.DeviceData.SoftVerHi.value == 0 && device.DeviceData.SoftVerLo.value < 9)
            {
                MessageBox.Show(this, "Для работы с этим прибором нужна программа версии\r\n1.0.0.8", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                res = false;
            }
            return res;
        }
        private bool CheckVersionUpLevelProgram()
        {
            if (ProgVersion.Major < DeviceMinProgVersion.Major)
                return false;
            else if (ProgVersion.Major > DeviceMinProgVersion.Major)
                return true;
            else if (ProgVersion.Minor < DeviceMinProgVersion.Minor)
                return false;
            else if (ProgVersion.Minor > DeviceMinProgVersion.Minor)
                return true;
            else if (ProgVersion.Build < DeviceMinProgVersion.Build)
                return false;
            else if (ProgVersion.Build > DeviceMinProgVersion.Build)
                return true;
            else if (ProgVersion.Revision < DeviceMinProgVersion.Revision)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Four-part version used for DeviceMinProgVersion. Its parts are unsigned, while the parts
        /// of System.Version are int.
        /// </summary>
        public struct __version
        {
            public ushort Major;
            public ushort Minor;
            public ushort Build;
            public ushort Revision;
        }

        /// <summary>
        /// Maps a value index from 0 to 4 to its display name; any other index gives an empty
        /// string.
        /// </summary>
        public string NameValue(ushort nval)
        {
            string name = "";
            switch (nval)
            {
                case 0: name = "Уровень"; break;
                case 1: name = "Дальность"; break;
                case 2: name = "Температура"; break;
                case 3: name = "Амплитуда"; break;
                case 4: name = "Тарирование"; break;
            }
            return name;
        }

        /// <summary>
        /// Maps the listed unit codes to display text; a code not listed gives an empty string.
        /// </summary>
        public string NameUnitCode(ushort unitcode)
        {
            string unit = "";
            switch (unitcode)
            {
                case 0x20: unit = "°C"; break;
                case 0x23: unit = "°K"; break;
                case 0x21: unit = "°F"; break;
                case 0x24: unit = "мВ"; break;
                case 0x3A: unit = "В"; break;
                case 0x29: unit = "Литры"; break;
                case 0x2B: unit = "м3"; break;
                case 0x31: unit = "мм"; break;
                case 0x30: unit = "см"; break;
                case 0x2D: unit = "м"; break;
                case 0x39: unit = "%"; break;
            }
            return unit;
        }


        private void SavefileMenuButton_Click(object sender, EventArgs e)
        {
            // Writes the whole log text to the chosen file and overwrites it. Cancelling returns
            // silently, and a write error is shown in a message box.
            System.Windows.Forms.SaveFileDialog WP = new System.Windows.Forms.SaveFileDialog();
            WP.Filter = "Text files(*.txt)|*.txt|All files(*.*)|*.*";
            WP.FileName = "logfile.txt";
            if (WP.ShowDialog() == DialogResult.Cancel)
                return;
            string filename = WP.FileName;
            try
            {
                System.IO.File.WriteAllText(filename, rtbLog.Text);

                MessageBox.Show("Файл сохранен");
            }

            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при сохранении данных: " + ex.Message);

            }
        }

        /// <summary>
        /// Печатает строку в панель лога
        /// </summary>
        /// <param name="line"></param>
        public void logprintln(string line)
        {
            logprint(line);
            logprint("\r\n");
        }

        /// <summary>
        /// Печатает строку в панель лога
        /// </summary>
        /// <param name="line"></param>
        public void logprintln(string line, Color color)
        {
            // The line break goes through the plain overload, which resets the colour to black, so
            // only the line itself takes the given colour.
            logprint(line, color);
            logprint("\r\n");
        }

        /// <summary>
        /// Печатает строку в панель лога
        /// </summary>
        /// <param name="line"></param>
        public void logprint(string line)
        {
            // Setting SelectionColor before AppendText colours the appended text, and
            // ScrollToCaret keeps the newest output in view.
            rtbLog.SelectionColor = Color.Black;
            rtbLog.AppendText(line);
            rtbLog.ScrollToCaret();
        }

        /// <summary>
        /// Печатает строку в панель лога
        /// </summary>
        /// <param name="line"></param>
        public void logprint(string line, Color color)
        {
            rtbLog.SelectionColor = color;
            rtbLog.AppendText(line);
            rtbLog.ScrollToCaret();
        }

        #region Анализ присланной информации
        private void AnalizeData(byte[] data, int len)
        {
            // Only byte 5 of the buffer is read, so InBuf must hold at least six bytes; len is not
            // consulted. Node address 1 refreshes the information panel, and other addresses are
            // ignored.
            byte NodeAdress = data[5];
            switch (NodeAdress)
            {
                case 1:

                    wInformation.UpdateInfo();
                    break;
            }
        }

        #endregion Анализ присланной информации
        private void DoRegularUpdateData(object sender, Device_RegularDataUpdatedEventArgs e)
        {
            // Читаемые данные - в InBuf
            // Прочитано байт - length
            AnalizeData(e.InBuf, e.length);

        }

        private void NavigationtreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The tree draws its own node text. Disabled nodes get grey text drawn here, and all
            // others fall back to default drawing.
            if (IsNodeDisabled(e.Node))
            {
                TextRenderer.DrawText(e.Graphics, e.Node.Text, NavigationtreeView.Font, e.Bounds, SystemColors.GrayText);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Отображение лога обмена с прибором
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSMenuItemViewLog_Click(object sender, EventArgs e)
        {
            // Same logic as in the constructor: the group box is hidden and the lower split panel
            // collapsed together, so the log disappears without leaving an empty area.
            gbLog.Visible = TSMenuItemViewLog.Checked;
            splitContainer2.Panel2Collapsed = !TSMenuItemViewLog.Checked;

            if (TSMenuItemViewLog.Checked) splitContainer2.Panel2.Show();
            else splitContainer2.Panel2.Hide();
        }


        private void PasswordMenuItem_Click_1(object sender, EventArgs e)
        {
            // Opens the password dialog modally, with this form as owner.
            PasswordForms fm = new PasswordForms(this);
            fm.Owner = this;
            if (fm.ShowDialog() == DialogResult.OK)
            {
            }
            fm.Dispose();
        }

        private void AdjustmenthighMenuItem_Click(object sender, EventArgs e)
        {
            // The second argument selects the calculator mode. By menu text, 1 is the medium
            // density, 2 the upper medium and 3 the lower medium.
            CalculaterDensity fm = new CalculaterDensity(this, 2);
            fm.ShowDialog();
            fm.Dispose();
        }

        private void AdjustmentlowMenuItem_Click(object sender, EventArgs e)
        {
            CalculaterDensity fm = new CalculaterDensity(this, 3);
            fm.ShowDialog();
            fm.Dispose();
        }

        private void AdjustmentdensityMenuItem_Click(object sender, EventArgs e)
        {
            CalculaterDensity fm = new CalculaterDensity(this, 1);
            fm.ShowDialog();
            fm.Dispose();
        }

        private void TSMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TSMenuItemAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, this.Text, "О программе", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            rtbLog.Clear();
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Same save routine as SavefileMenuButton_Click, bound to the log toolbar's save
            // button.
            System.Windows.Forms.SaveFileDialog WP = new System.Windows.Forms.SaveFileDialog();
            WP.Filter = "Text files(*.txt)|*.txt|All files(*.*)|*.*";
            WP.FileName = "logfile.txt";
            if (WP.ShowDialog() == DialogResult.Cancel)
                return;
            string filename = WP.FileName;
            try
            {
                System.IO.File.WriteAllText(filename, rtbLog.Text);

                MessageBox.Show("Файл сохранен");
            }

            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при сохранении данных: " + ex.Message);

            }

        }

        private void TSMenuItemSaveSettings_Click(object sender, EventArgs e)
        {
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "Device settings (*.embu)|*.embu|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = "BELTARA-EMBU_settings";
            // The suggested name is a fixed base, then an underscore and DeviceId when it is not
            // 0, then .embu. DeviceId 1234 gives a name ending in _settings_1234.embu.
            if (device.HartValueDevice.DeviceId != 0)
                saveFileDialog.FileName += ("_" + device.HartValueDevice.DeviceId.ToString());
            saveFileDialog.FileName += ".embu";
            bool flag = true;
            string s = "";
            if (!flag)
            {
                MessageBox.Show(this, "Не все параметры считаны из прибора.\r\nОтсутствуют следующие настройки:\r\n" + s, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Save_DeviceParameter2(saveFileDialog.FileName);
                }
            }
        }

        private void Save_DeviceParameter2(string Path)
        {
            // Writes a Settings root with one DeviceData child filled by reflection; only
            // DeviceData goes into the file. doc.Save overwrites an existing file.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            // Корневой элемент
            System.Xml.XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);

            // Элемент DeviceData в корневом элементе
            System.Xml.XmlElement deviceData = doc.CreateElement("DeviceData");
            root.AppendChild(deviceData);

            SaveFromStructure(doc, deviceData, device.DeviceData);

            doc.Save(Path);
        }

        /// <summary>
        /// Writes each public instance field of val as a child element named after the field;
        /// properties and private fields are skipped. A null becomes an element with null="true", an
        /// array or generic collection becomes one Item element per entry, a type accepted by
        /// ShouldRecurseType recurses, and anything else is stored as text in the invariant culture,
        /// which ConvertFieldValue reads back. A field
        /// HardRev with a public field value of 2 becomes
        /// &lt;HardRev&gt;&lt;value&gt;2&lt;/value&gt;&lt;/HardRev&gt;.
        /// </summary>
        private void SaveFromStructure(System.Xml.XmlDocument doc, System.Xml.XmlElement xelement, object val)
        {
            if (val == null)
            {
                // Помечаем как null
                xelement.SetAttribute("null", "true");
                return;
            }

            // Перебираем все поля структуры
            FieldInfo[] fields = val.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);

            foreach (FieldInfo field in fields)
            {
                object fieldValue = field.GetValue(val);
                Type type = field.FieldType;

                if (fieldValue == null)
                {
                    // Сохраняем информацию о null
                    XmlElement nilElement = doc.CreateElement(field.Name);
                    nilElement.SetAttribute("null", "true");
                    xelement.AppendChild(nilElement);
                }
                else if ((type.IsArray || type.IsGenericType) && typeof(IEnumerable).IsAssignableFrom(type))
                {
                    XmlElement listElement = doc.CreateElement(field.Name);
                    xelement.AppendChild(listElement);

                    foreach (var item in (IEnumerable)fieldValue)
                    {
                        XmlElement itemElement = doc.CreateElement("Item");

                        // The item's runtime type is checked, so each entry chooses its own nested
                        // or text form.
                        if (ShouldRecurseType(item.GetType()))
                        {
                            SaveFromStructure(doc, itemElement, item);
                        }
                        else
                        {
                            itemElement.InnerText = Convert.ToString(item, CultureInfo.InvariantCulture);
                        }

                        listElement.AppendChild(itemElement);
                    }
                }
                else if (ShouldRecurseType(type))
                {
                    XmlElement pelement = doc.CreateElement(field.Name);
                    xelement.AppendChild(pelement);
                    SaveFromStructure(doc, pelement, fieldValue);
                }
                else
                {
                    XmlElement pelement = doc.CreateElement(field.Name);
                    pelement.InnerText = Convert.ToString(fieldValue, CultureInfo.InvariantCulture);
                    xelement.AppendChild(pelement);
                }
            }
        }
        /// <summary>
        /// Reverse of SaveFromStructure. For each public field it takes the first child element
        /// with the same name, and fields with no such element keep their current values. Nested
        /// objects are read, filled and then written back with SetValue.
        /// </summary>
        private void LoadToStructure(ref object val, XmlElement parentElement)
        {
            if (val == null) return;

            FieldInfo[] fields = val.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);

            foreach (FieldInfo field in fields)
            {
                // Ищем элемент XML с соответствующим именем поля
                XmlElement element = null;
                foreach (XmlNode node in parentElement.ChildNodes)
                {
                    XmlElement child = node as XmlElement;
                    if (child != null && child.Name == field.Name)
                    {
                        element = child;
                        break; // Нашли элемент
                    }
                }

                if (element == null)
                {
                    continue; // Элемент не найден, переходим к следующему полю
                }

                Type type = field.FieldType;

                // null="true" sets the field to null, matching what SaveFromStructure writes for
                // null values.
                if (element.HasAttribute("null") && element.GetAttribute("null") == "true")
                {
                    // Устанавливаем null
                    field.SetValue(val, null);
                    continue;
                }

                // Обрабатываем коллекции
                if ((type.IsArray || type.IsGenericType) && typeof(IEnumerable).IsAssignableFrom(type))
                {
                    // Определяем тип элементов в коллекции
                    Type itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    // Создаем новую List<T> и заполняем её
                    IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));

                    // Every child element counts as an entry whatever its name, and the collection
                    // is rebuilt from scratch, replacing the previous one.
                    foreach (XmlNode childNode in element.ChildNodes)
                    {
                        XmlElement itemElement = childNode as XmlElement;
                        if (itemElement != null)
                        {
                            if (ShouldRecurseType(itemType))
                            {
                                // Если элемент - сложный объект, рекурсивно загружаем его
                                object newItem = Activator.CreateInstance(itemType);
                                LoadToStructure(ref newItem, itemElement);
                                list.Add(newItem);
                            }
                            else
                            {
                                // Простой тип
                                object itemValue = ConvertFieldValue(itemElement.InnerText, itemType);
                                list.Add(itemValue);
                            }
                        }
                    }

                    if (type.IsArray)
                    {
                        Array array = Array.CreateInstance(itemType, list.Count);
                        list.CopyTo(array, 0);
                        field.SetValue(val, array);
                    }
                    else
                    {
                        // Обычная коллекция (List<T>, etc.)
                        field.SetValue(val, list);
                    }
                }
                else if (ShouldRecurseType(type))
                {
                    // Сложный объект (вложенная структура)
                    object fieldValue = field.GetValue(val);
                    // GetValue returns a boxed copy for struct fields, so the filled object must
                    // go back through SetValue. A null class field first gets a new instance,
                    // which needs a public parameterless constructor.
                    if (fieldValue == null)
                    {
                        // Создаем экземпляр, если он был null
                        fieldValue = Activator.CreateInstance(type);
                    }
                    LoadToStructure(ref fieldValue, element);
                    field.SetValue(val, fieldValue);
                }
                else
                {
                    // Простой тип
                    object convertedValue = ConvertFieldValue(element.InnerText, type);
                    field.SetValue(val, convertedValue);
                }
            }
        }

        /// <summary>
        /// Decides which types become nested elements. Primitives, string, decimal and enums never
        /// do, and types in the device module namespaces always do. Other classes and structs do
        /// unless their name starts with System., so types such as DateTime are stored as text.
        /// </summary>
        private bool ShouldRecurseType(Type type)
        {
            // Не рекурсируем простые типы, включая string, enum, primitive types, decimal и т.д.
            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal))
                return false;
            if (type.IsEnum)
                return false;

            // Системные типы стоит игнорировать, но вложенные структуры из своей namespace можно
            string fullName = type.FullName ?? string.Empty;

            if (fullName.StartsWith("BELTARA-EMBU_Device_module") || fullName.StartsWith("ElsaZa"))
                return true;

            // Всё, что не primitive/enum/string и не системный тип, обрабатываем рекурсивно
            if ((type.IsValueType || type.IsClass) && !fullName.StartsWith("System."))
                return true;

            return false;
        }

        private object ConvertFieldValue(string value, Type targetType)
        {
            // Empty text gives the type default, which is 0 for numbers and null for reference
            // types. Enums parse by name or number. Other values go through Convert.ChangeType
            // with the invariant culture, so "1.5" reads as 1.5 in any locale. Text that fails to
            // convert silently becomes the same default, so "abc" for an int field gives 0.
            if (string.IsNullOrEmpty(value))
            {
                return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;
            }

            try
            {
                if (targetType.IsEnum)
                {
                    return Enum.Parse(targetType, value);
                }
                return Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
            }
            catch
            {
                return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;
            }
        }
        private void TSMenuItemLoadSettings_Click(object sender, EventArgs e)
        {
            // Offers .embu files from the Personal folder and loads the chosen one into
            // DeviceData.
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Device settings (*.embu)|*.embu|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.FileName = "";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Load_DeviceParameter2(openFileDialog.FileName);
            }
        }
        private void Load_DeviceParameter2(string PathSett)
        {

            // A malformed or missing file makes doc.Load throw out of this method. The dots go to
            // the log without line breaks as progress marks. Only the first DeviceData element is
            // read.
            logprint("Чтение параметров из файла");

            System.Xml.XmlDocument doc;
            doc = new System.Xml.XmlDocument();
            doc.Load(PathSett);

            logprint(".");

            //  Устройства
            object val_fld = device.DeviceData;
            if ((doc.GetElementsByTagName("DeviceData")).Count > 0)
            {
                System.Xml.XmlElement pelement = (doc.GetElementsByTagName("DeviceData"))[0] as XmlElement;
                if (pelement != null)
                    LoadToStructure(ref val_fld, pelement);
            }
            // The filled boxed object is cast back and reassigned, so the changes reach
            // device.DeviceData even if it is a struct. The data stays in the program until it is
            // written to the device.
            device.DeviceData = (SELVERIA_Device.__DEVICE_DATA)val_fld;

            logprint(".");

            // Refreshes the settings panel so it shows the loaded values.
            wSettings.UpdateExtSettigs();
            MessageBox.Show(this, "Параметры загружены в программу.\r\nНе забудьте записать параметры в прибор.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void tssBtnStopBackgraund_ButtonClick(object sender, EventArgs e)
        {
            // Only requests cancellation of the device's background worker; the worker itself
            // decides when it stops.
            device.device_background_worker.CancelAsync();
        }

        /// <summary>
        /// Shows device.Status as binary padded to 16 digits, so 5 becomes 0000000000000101; a
        /// value needing more than 16 bits gives a longer string.
        /// </summary>
        public void UpdateDeviceStatus()
        {
            // Нарисовать information
            tsLabelDeviceStatus.Text = Convert.ToString(device.Status, 2).PadLeft(16, '0');
        }

        private void AdjustmentMenuItem_Click(object sender, EventArgs e)
        {
            // Runs when the adjustment menu is clicked, before its items are used. Configuration 0
            // allows only the single-medium density calculation, and any other value allows only
            // the upper and lower ones.
            if (device.DeviceData.Configuration.value == 0)
            {
                AdjustmenthighMenuItem.Enabled = false;
                AdjustmentlowMenuItem.Enabled = false;
                AdjustmentdensityMenuItem.Enabled = true;
            }
            else
            {
                AdjustmenthighMenuItem.Enabled = true;
                AdjustmentlowMenuItem.Enabled = true;
                AdjustmentdensityMenuItem.Enabled = false;
            }

        }
    }
}
