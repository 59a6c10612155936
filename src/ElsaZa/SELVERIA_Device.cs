/*
 * Defines two event argument types: one carries a _DATA_TYPE value telling which kind of data was
 * updated, and the other carries a raw byte buffer together with a separate length.
 * SELVERIA_Device is the device itself: it talks HART through _HART_class, runs each operation on
 * its background worker and raises DataUpdated when the operation succeeded.
 */
using System;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Threading;
using EMBU;

namespace ElsaZa
{
    public class Device_DataUpdatedEventArgs : EventArgs
    {
        public _DATA_TYPE typeData;

        public Device_DataUpdatedEventArgs(_DATA_TYPE type)
        {
            typeData = type;
        }
    }

    public class Device_RegularDataUpdatedEventArgs : EventArgs
    {
        public int length;
        public byte[] InBuf;
        public Device_RegularDataUpdatedEventArgs(byte[] buf, int len)
        {
            length = len;
            InBuf = buf;
        }
    }

    public enum _DATA_TYPE { SearchDevice, DeviceInfo, MainSettings, DeviceVals, Calibration, CalibrationCommands, HARTinfo }

    public struct _INPUT_DATA
    {
        public byte CMD;
        public byte subCMD;
        public UInt16 DataSize;
        public byte Status1;
        public byte Status2;
        public byte[] InData;
        public bool isDone;
    }

    public delegate void Device_DataUpdatedEventHandler(object sender, Device_DataUpdatedEventArgs e);
    public delegate void Device_RegularDataUpdatedEventHandler(object sender, Device_RegularDataUpdatedEventArgs e);

    public class SELVERIA_Device
    {
        public enum __Protocol { HART }

        public struct __PARAM<T>
        {
            public T value;
        }

        /// <summary>
        /// Device info and settings; this is what the settings file saves and loads.
        /// </summary>
        public struct __DEVICE_DATA
        {
            public __PARAM<UInt16> DeviceID;
            public __PARAM<byte> HardRev;
            public __PARAM<byte> SoftVerHi;
            public __PARAM<byte> SoftVerLo;
            public __PARAM<byte> Configuration;
            public __PARAM<float> Calculatedensitymedium;
            public __PARAM<float> Calculatedensityuppermedium;
            public __PARAM<float> Calculatedensitydownmedium;
        }

        public struct __DATE
        {
            public ushort year;
            public byte month;
            public byte day;
        }

        public struct __HART_DEVICE_DATA
        {
            public byte Manufacturer;
            public byte Manufacturer_device_type;
            public byte HART_Device_Revision_Level;
            public byte ShortAddres;
            public byte HART_ID0;
            public byte HART_ID1;
            public byte HART_ID2;
            public string Tag;
            public string Descriptor;
            public string Message;
            public string LongTag;
            public __DATE Data;
        }

        /// <summary>
        /// DeviceId is the 24-bit HART device ID, which is the serial number.
        /// </summary>
        public struct __HART_VALUE_DEVICE
        {
            public UInt32 DeviceId;
        }

        public struct __DEVICE_VAL
        {
            public float value;
            public ushort unit;
        }

        public struct __CALIBRATION_DATA
        {
            public float LowPoint;
            public float HighPoint;
        }

        public _HART_class hart;
        public BackgroundWorker device_background_worker;
        public bool connected = false;
        public bool disconnected = false;
        public bool FlagConnect = false;
        public DeviceStatus ProcessParams = new DeviceStatus();
        public UInt16 Status;
        public __DEVICE_DATA DeviceData;
        public __HART_DEVICE_DATA HARTDeviceData;
        public __HART_VALUE_DEVICE HartValueDevice;
        /// <summary>
        /// Five values in MainForm.NameValue order.
        /// </summary>
        public __DEVICE_VAL[] DeviceVals = new __DEVICE_VAL[5];
        public __CALIBRATION_DATA CalibrationData;

        public event Device_DataUpdatedEventHandler DataUpdated;
        /// <summary>
        /// Declared for MainForm; the HART transport has no regular data.
        /// </summary>
        public event Device_RegularDataUpdatedEventHandler RegularDataUpdated;

        private MainForm main;
        private __Protocol protocol;
        // Длинный тег передается в ISO-8859-1
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// The operation that runs on the worker: its name for the log, the data type it updates
        /// and its HART exchanges, which return false when an exchange failed.
        /// </summary>
        private string opName;
        private _DATA_TYPE opType;
        private Func<DoWorkEventArgs, bool> opWork;
        private bool opDone;
        private string opResult;

        public SELVERIA_Device(MainForm main, __Protocol protocol)
        {
            this.main = main;
            this.protocol = protocol;
            hart = new _HART_class(main);
            hart.device = this;

            device_background_worker = new BackgroundWorker();
            device_background_worker.WorkerSupportsCancellation = true;
            device_background_worker.DoWork += new DoWorkEventHandler(device_background_worker_DoWork);
            device_background_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(device_background_worker_RunWorkerCompleted);
        }

        public void Connect(string port, int baudRate, byte address)
        {
            hart.BaudeRate = baudRate;
            hart.HartSettings.ShortAddres = address;
            hart.OpenPort(port);
            connected = hart.IsOpen;
        }

        public void Disconnect()
        {
            hart.ClosePort();
            connected = false;
        }

        #region Операции с прибором

        public void SearchDevice()
        {
            StartOperation("Поиск прибора", _DATA_TYPE.SearchDevice, e =>
            {
                byte[] d;
                if (!Exchange(0, new byte[0], out d)) return false;
                HARTDeviceData.Manufacturer = d[1];
                HARTDeviceData.Manufacturer_device_type = d[2];
                HARTDeviceData.HART_Device_Revision_Level = d[5];
                HARTDeviceData.HART_ID0 = d[9];
                HARTDeviceData.HART_ID1 = d[10];
                HARTDeviceData.HART_ID2 = d[11];
                HARTDeviceData.ShortAddres = hart.HartSettings.ShortAddres;
                HartValueDevice.DeviceId = (UInt32)((d[9] << 16) | (d[10] << 8) | d[11]);
                return true;
            });
        }

        public void ReadDeviceInfo()
        {
            StartOperation("Чтение информации о приборе", _DATA_TYPE.DeviceInfo, e =>
            {
                byte[] d;
                if (!Exchange(128, new byte[0], out d)) return false;
                DeviceData.DeviceID.value = GetUInt16(d, 0);
                DeviceData.HardRev.value = d[2];
                DeviceData.SoftVerHi.value = d[3];
                DeviceData.SoftVerLo.value = d[4];
                MainForm.__version version;
                version.Major = GetUInt16(d, 5);
                version.Minor = GetUInt16(d, 7);
                version.Build = GetUInt16(d, 9);
                version.Revision = GetUInt16(d, 11);
                main.DeviceMinProgVersion = version;
                return true;
            });
        }

        public void ReadSettigs()
        {
            StartOperation("Чтение настроек", _DATA_TYPE.MainSettings, e =>
            {
                byte[] d;
                if (!Exchange(129, new byte[0], out d)) return false;
                SetSettings(d);
                return true;
            });
        }

        public void WriteSettigs()
        {
            StartOperation("Запись настроек", _DATA_TYPE.MainSettings, e =>
            {
                byte[] d = new byte[13];
                d[0] = DeviceData.Configuration.value;
                PutFloat(d, 1, DeviceData.Calculatedensitymedium.value);
                PutFloat(d, 5, DeviceData.Calculatedensityuppermedium.value);
                PutFloat(d, 9, DeviceData.Calculatedensitydownmedium.value);
                if (!Exchange(130, d, out d)) return false;
                SetSettings(d);
                return true;
            });
        }

        public void ReadDeviceVals()
        {
            StartOperation("Чтение значений", _DATA_TYPE.DeviceVals, e =>
            {
                byte[] d;
                if (!Exchange(131, new byte[0], out d)) return false;
                for (int i = 0; i < DeviceVals.Length; i++)
                {
                    DeviceVals[i].unit = d[i * 5];
                    DeviceVals[i].value = GetFloat(d, i * 5 + 1);
                }
                // Последнее звено цепочки подключения
                FlagConnect = true;
                return true;
            });
        }

        public void ReadCalibration()
        {
            StartOperation("Чтение калибровки", _DATA_TYPE.Calibration, e =>
            {
                byte[] d;
                if (!Exchange(132, new byte[0], out d)) return false;
                CalibrationData.LowPoint = GetFloat(d, 0);
                CalibrationData.HighPoint = GetFloat(d, 4);
                return true;
            });
        }

        public void RunInternalProgramm(byte prog, byte[] args)
        {
            StartOperation("Внутренняя программа 0x" + prog.ToString("X2"), _DATA_TYPE.CalibrationCommands, e =>
            {
                byte[] req = new byte[args.Length + 1];
                req[0] = prog;
                args.CopyTo(req, 1);
                byte[] d;
                return Exchange(133, req, out d);
            });
        }

        public void ReadHartInfo()
        {
            StartOperation("Чтение параметров HART", _DATA_TYPE.HARTinfo, e =>
            {
                byte[] d;
                if (!Exchange(13, new byte[0], out d)) return false;
                SetTagDescriptorDate(d);
                if (device_background_worker.CancellationPending) { e.Cancel = true; return false; }
                if (!Exchange(12, new byte[0], out d)) return false;
                HARTDeviceData.Message = Unpack(d, 0, 24);
                if (device_background_worker.CancellationPending) { e.Cancel = true; return false; }
                if (!Exchange(20, new byte[0], out d)) return false;
                HARTDeviceData.LongTag = Latin1.GetString(d, 0, HartHelper.MaxLongTag).TrimEnd(' ');
                return true;
            });
        }

        public void WriteHartInfo()
        {
            StartOperation("Запись параметров HART", _DATA_TYPE.HARTinfo, e =>
            {
                byte[] d = new byte[21];
                Pack(HARTDeviceData.Tag, HartHelper.MaxShortTag).CopyTo(d, 0);
                Pack(HARTDeviceData.Descriptor, HartHelper.MaxDescriptor).CopyTo(d, 6);
                d[18] = HARTDeviceData.Data.day;
                d[19] = HARTDeviceData.Data.month;
                d[20] = (byte)(HARTDeviceData.Data.year - 1900);
                if (!Exchange(18, d, out d)) return false;
                SetTagDescriptorDate(d);
                if (device_background_worker.CancellationPending) { e.Cancel = true; return false; }
                if (!Exchange(17, Pack(HARTDeviceData.Message, HartHelper.MaxMessage), out d)) return false;
                HARTDeviceData.Message = Unpack(d, 0, 24);
                if (device_background_worker.CancellationPending) { e.Cancel = true; return false; }
                d = Latin1.GetBytes((HARTDeviceData.LongTag ?? "").PadRight(HartHelper.MaxLongTag).Substring(0, HartHelper.MaxLongTag));
                if (!Exchange(22, d, out d)) return false;
                HARTDeviceData.LongTag = Latin1.GetString(d, 0, HartHelper.MaxLongTag).TrimEnd(' ');
                return true;
            });
        }

        #endregion

        #region Фоновый обмен

        /// <summary>
        /// Waits until the previous operation has finished, shows the stop button and starts the
        /// operation on the worker.
        /// </summary>
        private void StartOperation(string name, _DATA_TYPE type, Func<DoWorkEventArgs, bool> work)
        {
            while (device_background_worker.IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            opName = name;
            opType = type;
            opWork = work;
            opDone = false;
            opResult = "нет ответа";
            main.tssBtnStopBackgraund.Visible = true;
            device_background_worker.RunWorkerAsync();
        }

        private void device_background_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            opDone = opWork(e);
            if (opDone) opResult = "выполнено";
        }

        private void device_background_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            main.tssBtnStopBackgraund.Visible = false;

            Status = (UInt16)((hart.Status_byte_1 << 8) | hart.Status_byte_2);
            byte st = hart.Status_byte_2;
            ProcessParams.DeviceMalfunction = (st & 0x80) != 0;
            ProcessParams.ConfigurationChanged = (st & 0x40) != 0;
            ProcessParams.ColdStart = (st & 0x20) != 0;
            ProcessParams.LoopCurrentFixed = (st & 0x08) != 0;
            ProcessParams.LoopCurrentSaturated = (st & 0x04) != 0;
            ProcessParams.NonPrimaryVariableOutOfLimits = (st & 0x02) != 0;
            ProcessParams.PrimaryVariableOutOfLimits = (st & 0x01) != 0;

            string result = e.Error != null ? e.Error.Message : (e.Cancelled ? "отменено" : opResult);
            main.logprintln(System.DateTime.Now.ToString() + ": " + opName + ": " + result);

            if (e.Error == null && !e.Cancelled && opDone)
                DataUpdated?.Invoke(this, new Device_DataUpdatedEventArgs(opType));
        }

        /// <summary>
        /// One HART exchange. It succeeded when the reply came, carries the command sent and its
        /// response code is 0. Command 0 goes to the polling address, the others to the long one.
        /// </summary>
        private bool Exchange(byte cmd, byte[] data, out byte[] reply)
        {
            _INPUT_DATA input = hart.ReadWait(cmd, data, cmd != 0);
            reply = input.InData;
            if (!input.isDone || input.CMD != cmd)
            {
                opResult = "нет ответа";
                return false;
            }
            if (hart.Status_byte_1 != 0)
            {
                opResult = "код ответа " + hart.Status_byte_1.ToString();
                return false;
            }
            return true;
        }

        #endregion

        #region Данные

        private void SetSettings(byte[] d)
        {
            DeviceData.Configuration.value = d[0];
            DeviceData.Calculatedensitymedium.value = GetFloat(d, 1);
            DeviceData.Calculatedensityuppermedium.value = GetFloat(d, 5);
            DeviceData.Calculatedensitydownmedium.value = GetFloat(d, 9);
        }

        private void SetTagDescriptorDate(byte[] d)
        {
            HARTDeviceData.Tag = Unpack(d, 0, 6);
            HARTDeviceData.Descriptor = Unpack(d, 6, 12);
            HARTDeviceData.Data.day = d[18];
            HARTDeviceData.Data.month = d[19];
            HARTDeviceData.Data.year = (ushort)(1900 + d[20]);
        }

        /// <summary>
        /// Packed ASCII of text padded with spaces to len characters; it holds upper case only.
        /// </summary>
        private byte[] Pack(string text, int len)
        {
            return hart.CodingString((text ?? "").ToUpperInvariant().PadRight(len).Substring(0, len));
        }

        private string Unpack(byte[] d, int index, int count)
        {
            byte[] packed = new byte[count];
            Array.Copy(d, index, packed, 0, count);
            return hart.DecodeString(packed).TrimEnd(' ');
        }

        // Числа в HART передаются старшим байтом вперед
        private static UInt16 GetUInt16(byte[] d, int index)
        {
            return (UInt16)((d[index] << 8) | d[index + 1]);
        }

        private static float GetFloat(byte[] d, int index)
        {
            byte[] arr = new byte[4];
            Array.Copy(d, index, arr, 0, 4);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(arr);
            return BitConverter.ToSingle(arr, 0);
        }

        private static void PutFloat(byte[] d, int index, float value)
        {
            byte[] arr = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(arr);
            arr.CopyTo(d, index);
        }

        #endregion
    }
}
