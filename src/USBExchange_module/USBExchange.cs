/*
 * Frames commands for a device on a serial port and reads back its replies. OpenPort configures
 * and opens the SerialPort, and every send path builds the same frame: two header bytes, a 16-bit
 * length, the command, a flags byte built from isAutoVals and isAutoEchorgam, the payload and two
 * trailer bytes. Write only sends. ReadWait and ReadWaitBIG send, then sleep and watch BytesToRead
 * until the count stops changing, read everything waiting and pass it to a parser that checks the
 * header and length and fills an _INPUT_DATA result. ReceiveData and ReceiveData1 are serial-event
 * handlers that gather bursts into buffers and raise DetectBigUSBdataReceive. With debug set,
 * frames and parse results are appended to debug_logs.txt in the program's folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace USBExchange_module
{
    /// <summary>
    /// Holds one SerialPort and its state flags. Callers must call OpenPort before sending, because
    /// the send methods check isOpen and otherwise send nothing.
    /// </summary>
    public class USBExchange
    {
        /// <summary>
        /// When true, OpenPort starts a fresh debug_logs.txt, and every send and parse writes hex
        /// dumps into it.
        /// </summary>
        public Boolean debug;
        protected string portName;
        protected int baudeRate;
        protected Boolean _isReceivedBigUSBPacket = false;
        /// <summary>
        /// Sets the size of both the driver read buffer chosen in OpenPort and
        /// serial_receiver_buffer, so one burst in ReceiveData holds at most 38000 bytes.
        /// </summary>
        private const int BIG_BUFFER_SIZE = 38000;
        private static CancellationTokenSource _cancelTokenSource;
        /// <summary>
        /// ReceiveData stops its chunk loop once this token reports that cancellation was
        /// requested.
        /// </summary>
        private CancellationToken _comtoken;

        /// <summary>
        /// Copied from serial.IsOpen after each open attempt. Write, ReadWait and ReadWaitBIG send
        /// only when it is true.
        /// </summary>
        protected Boolean isOpen = false;
        /// <summary>
        /// Every send sets this to true. ReadWait and ReadWaitBIG clear it when they return; Write
        /// clears it only after it has written to an open port.
        /// </summary>
        protected Boolean isBusy = false;
        protected Boolean isTimeout = false;
        protected Boolean isDone = false;

        public event USBExchange_BigUSBdataEventHandler DetectBigUSBdataReceive;

        protected System.IO.Ports.SerialPort serial = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Grows with every ReceiveData1 call. Nothing in this class clears it.
        /// </summary>
        private List<byte> InputBuf = new List<byte>();

        /// <summary>
        /// Bit 0 follows isAutoVals and bit 1 follows isAutoEchorgam. It is rebuilt from zero
        /// before each frame, so with both true it is 0x03.
        /// </summary>
        private byte _flags = 0; // Битовое поле

        public bool isAutoVals = false;
        public bool isAutoEchorgam = false;
        private byte isAutoValsPos = 0;
        private byte isAutoEchorgamPos = 1;

        /// <summary>
        /// Milliseconds ReceiveData allows between chunks once the first byte has arrived. A gap
        /// this long ends the burst.
        /// </summary>
        int waitForEnd = 500;
        int waitingForStart = 1000;

        /// <summary>
        /// Holds the outcome of the last ReceiveData pass: either a negative code set by a catch or
        /// the number of bytes gathered.
        /// </summary>
        int COMTimeoutError = 0;

        /// <summary>
        /// Number of valid bytes in serial_receiver_buffer that ReceiveData passes along with its
        /// event.
        /// </summary>
        int byteRecived = 0;

        /// <summary>
        /// Every ReceiveData pass reuses this array and hands the same array to the event, so only
        /// the first byteRecived bytes belong to the current burst.
        /// </summary>
        byte[] serial_receiver_buffer = new byte[BIG_BUFFER_SIZE];

        public USBExchange()
        {
            this.debug = false;
        }

        public Boolean IsReceivedBigUSBPacket
        {
            get { return this._isReceivedBigUSBPacket; }
        }

        public Boolean IsOpen
        {
            get { return this.isOpen; }
        }

        public Boolean IsBusy
        {
            get { return this.isBusy; }
        }

        public Boolean Debug
        {
            get { return debug; }
            set { debug = value; }
        }

        public int BaudeRate
        {
            get { return baudeRate; }
            set { baudeRate = value; }
        }

        /// <summary>
        /// Writes one line made of a time stamp, a tag and the text. Both branches write the same
        /// line; the else branch creates the file when it is missing.
        /// </summary>
        private void LogWrite_Answer(string Type, string Text)
        {
            string exeFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string Path_ = exeFolder + "\\debug_logs.txt";
            if (File.Exists(Path_))
            {
                StreamWriter w = File.AppendText(Path_);
                w.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                w.Close();
            }
            else
            {
                StreamWriter w = new StreamWriter(Path_);
                w.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                w.Close();
            }
        }

        /// <summary>
        /// Appends raw text with no time stamp or line break of its own, so callers add their own
        /// line endings. File.AppendText creates the file if it does not exist.
        /// </summary>
        public void LogWrite_data(string Text)
        {
            string exeFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string Path_ = exeFolder + "\\debug_logs.txt";

            {
                StreamWriter w = File.AppendText(Path_);
                w.Write(Text);
                w.Close();
            }
        }

        /// <summary>
        /// Stores the port name and rate, sets 10 s read and write timeouts and the buffer sizes,
        /// then tries to open the port until serial.IsOpen is true or an error ends the call.
        /// </summary>
        public void OpenPort(string PortName, int PortBaudRate)
        {
            this.portName = PortName;
            this.baudeRate = PortBaudRate;
            serial.PortName = portName;
            serial.BaudRate = baudeRate;
            serial.ReadTimeout = 10000;
            serial.WriteTimeout = 10000;
            serial.ReadBufferSize = BIG_BUFFER_SIZE;
            serial.WriteBufferSize = 2048;

            // If isOpen is already true, the loop never runs and Open is not called again. The
            // loop repeats only after a rejected baud rate.
            while (!isOpen)
            {
                try
                {
                    serial.Open();
                    if (debug)
                    {
                        string exeFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        string Path_ = exeFolder + "\\debug_logs.txt";
                        if (File.Exists(Path_))
                        {
                            // Deleting the file here makes each successful open start a new log
                            // instead of adding to the previous session.
                            File.Delete(Path_);
                        }
                        LogWrite_Answer("[  PORT_OPEN ]", "\r\n");
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // A baud rate the port rejects is replaced by 64, and the loop then tries to
                    // open again. Any other bad argument shows a message and ends the call.
                    if (ex.ParamName == "baudRate")
                    {
                        serial.BaudRate = 64;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Параметры выходят за границы разрешенных.\r\n" + ex.Message, "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Ошибка открытия порта.\r\n" + ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // Runs on every pass, so after a failed attempt isOpen is false, and callers
                    // can read IsOpen to learn the result.
                    isOpen = serial.IsOpen;
                }
            }
        }

        /// <summary>
        /// Closes the port, clears isOpen and turns DTR off. If Close throws, only a warning is
        /// shown and isOpen keeps its old value.
        /// </summary>
        public void ClosePort()
        {
            try
            {
                serial.Close();
                isOpen = false;
                this.serial.DtrEnable = false;
                if (debug)
                {
                    LogWrite_Answer("[  PORT_CLOSE ]", "\r\n");
                }
            }
            catch
            {
                MessageBox.Show("Unknown or busy port", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Serial-event handler that appends every waiting byte to InputBuf, then raises
        /// DetectBigUSBdataReceive with an array copy of the whole accumulated list. Read errors
        /// are swallowed, and the event is raised anyway.
        /// </summary>
        private void ReceiveData1(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                int rxLength = serial.BytesToRead;
                byte[] receivedBytes = new byte[rxLength];
                serial.Read(receivedBytes, 0, rxLength);
                for (int i = 0; i < receivedBytes.Length; i++)
                {
                    InputBuf.Add(receivedBytes[i]);
                }
            }
            catch { }

            USBExchange_BigUSBdataEventArgs args = new USBExchange_BigUSBdataEventArgs(InputBuf.ToArray(), InputBuf.Count);
            this.onDetectBigUSBdataReceive(args);
        }

        /// <summary>
        /// Serial-event handler that gathers one burst into serial_receiver_buffer. It waits for a
        /// first byte under the port's current ReadTimeout, then reads 1024-byte chunks until a
        /// read times out after waitForEnd ms, the buffer reaches 38000 bytes or cancellation is
        /// requested. It then raises DetectBigUSBdataReceive with the buffer and byteRecived and
        /// discards whatever is left in the port buffers.
        /// </summary>
        private void ReceiveData(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            SerialPort buffport = (SerialPort)sender;
            if (buffport.IsOpen)
            {
                // Both driver buffers are cleared before reading, so the burst collected below
                // starts with bytes that arrive after this point.
                buffport.DiscardInBuffer();
                buffport.DiscardOutBuffer();
                if (buffport.BytesToRead > 0) { buffport.ReadExisting(); }


                int ix = 0;
                byteRecived = 0;

                // сначала пробуем принять первый символ
                try
                {
                    serial_receiver_buffer[ix++] = Convert.ToByte(buffport.ReadByte());
                    // если принялся, чуть чуть подождем для надежности
                    buffport.ReadTimeout = waitForEnd;
                    try
                    {
                        byte[] inByte = new byte[1024];
                        do
                        {
                            // Read blocks until at least one byte arrives or ReadTimeout passes. A
                            // timeout is the normal way this loop ends.
                            int rxLength = buffport.Read(inByte, 0, 1024);
                            for (int k = 0; k < rxLength; k++)
                            {
                                // Guards the fixed buffer. Once 38000 bytes are stored, the rest
                                // of the chunk is dropped and the while condition ends the loop.
                                if (ix < BIG_BUFFER_SIZE)
                                {
                                    serial_receiver_buffer[ix++] = inByte[k];
                                }
                                else
                                {
                                    COMTimeoutError = -5; // Нарушен счет байтов в буфере
                                    break;
                                }
                            }
                        }
                        while (!_comtoken.IsCancellationRequested && ix < BIG_BUFFER_SIZE);
                    }
                    catch (TimeoutException)
                    {
                        COMTimeoutError = -4; // конец пакета
                        byteRecived = ix;
                    }
                    catch (System.IO.IOException) // этот эксепшн получается при крэше последовательного порта
                    {
                        COMTimeoutError = -3;
                        byteRecived = 0;
                    }
                    finally
                    {
                        byteRecived = ix;
                        COMTimeoutError = ix;
                    }
                }
                catch (System.IO.IOException) // этот эксепшн получается при крэше последовательного порта
                {
                    COMTimeoutError = -3;
                }
                catch (TimeoutException)
                {
                    COMTimeoutError = -2;
                }
                // Raised on every pass, including passes where no first byte arrived.
                USBExchange_BigUSBdataEventArgs args = new USBExchange_BigUSBdataEventArgs(serial_receiver_buffer, byteRecived);
                this.onDetectBigUSBdataReceive(args);

                buffport.DiscardInBuffer();
                buffport.DiscardOutBuffer();

            }
        }

        /// <summary>
        /// Raises DetectBigUSBdataReceive only when a handler is attached. Because it is protected
        /// virtual, a derived class can override it to see every burst.
        /// </summary>
        protected virtual void onDetectBigUSBdataReceive(USBExchange_BigUSBdataEventArgs e)
        {
            if (DetectBigUSBdataReceive != null)
            {
                DetectBigUSBdataReceive(this, e);
            }
        }

        /// <summary>
        /// Builds a frame around Buff and sends it without waiting for a reply. If the port is
        /// closed, it shows an error and sends nothing.
        /// </summary>
        public void Write(byte CMD, byte[] Buff)
        {
            isBusy = true;
            _flags = 0;
            // Flags are rebuilt on every call, so a change to isAutoVals or isAutoEchorgam applies
            // only to frames built after it.
            if (isAutoVals) _flags |= (byte)(1 << isAutoValsPos);
            if (isAutoEchorgam) _flags |= (byte)(1 << isAutoEchorgamPos);

            int buffer_size = Buff.Length;
            // Eight bytes are framing: two header bytes, two length bytes, the command, the flags
            // and two trailer bytes. Buff.Length must stay under 65528 because count is a UInt16.
            byte[] Buffer = new byte[buffer_size + 8];
            UInt16 count = 0;
            Buffer[count++] = 31;
            Buffer[count++] = 119;
            // Placeholders for the 16-bit frame length, filled in once the whole frame is built.
            Buffer[count++] = 0;
            Buffer[count++] = 0;
            Buffer[count++] = CMD;
            Buffer[count++] = _flags;

            for (UInt16 i = 0; i < buffer_size; ++i)
            {
                Buffer[count++] = Buff[i];
            }
            // After the two trailer bytes, count equals Buff.Length + 8, which is the whole frame
            // length.
            Buffer[count++] = 47;
            Buffer[count++] = 85;

            // BitConverter uses the machine's byte order. On a little-endian machine, a 3-byte
            // payload gives count 11, so bytes 2 and 3 become 0B 00.
            BitConverter.GetBytes(count).CopyTo(Buffer, 2);
            if (debug)
            {
                string tempstr = "Output_data :[ ";
                for (int i = 0; i < Buffer.Length; i++)
                {
                    tempstr = tempstr + Buffer[i].ToString("X2") + " ";
                }
                tempstr = tempstr + "]\n\r\n\r";
                LogWrite_data(tempstr);
            }
            if (isOpen)
            {
                serial.Write(Buffer, 0, count);
                isBusy = false;
                isDone = false;
            }
            else
            {
                isBusy = false;
                MessageBox.Show("Порт закрыт", "Ошибка 1", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends one framed command and blocks until a reply arrives or the wait runs out. It notes
        /// how many bytes were already waiting, writes the frame, sleeps 450 ms, checks once more
        /// after 180 ms if nothing changed, waits while the count still grows, then reads everything
        /// in the input buffer and parses it. The result keeps isDone false when nothing new
        /// arrived, the port failed or the reply did not parse.
        /// </summary>
        public ElsaZa._INPUT_DATA ReadWait(byte CMD, byte[] Buff)
        {
            isBusy = true;
            _flags = 0;

            if (isAutoVals) _flags |= (byte)(1 << isAutoValsPos);
            if (isAutoEchorgam) _flags |= (byte)(1 << isAutoEchorgamPos);

            // Fallback result that keeps the requested CMD with empty data. It is returned as is
            // when no reply is read.
            ElsaZa._INPUT_DATA _INdata = new ElsaZa._INPUT_DATA();
            _INdata.CMD = CMD;
            _INdata.DataSize = 0;
            _INdata.InData = new byte[0];
            _INdata.isDone = false;
            _INdata.Status1 = 0;
            _INdata.Status2 = 0;
            int buffer_size = Buff.Length;
            byte[] Buffer = new byte[buffer_size + 8];
            UInt16 count = 0;

            Buffer[count++] = 31;
            Buffer[count++] = 119;
            Buffer[count++] = 0;
            Buffer[count++] = 0;
            Buffer[count++] = CMD;
            Buffer[count++] = _flags;
            for (UInt16 i = 0; i < buffer_size; ++i)
            {
                Buffer[count++] = Buff[i];
            }
            Buffer[count++] = 47;
            Buffer[count++] = 85;

            BitConverter.GetBytes(count).CopyTo(Buffer, 2);

            // Bytes already waiting before the send. A reply is recognised only by this count
            // changing.
            int old_buf = 0;
            try
            {
                old_buf = serial.BytesToRead;
            }
            catch (Exception ex)
            {
                if (debug) LogWrite_data("\n\rОшибка порта" + ex.Message + old_buf.ToString() + "\n\r");
            };

            if (debug) LogWrite_data("CMD = " + CMD.ToString() + "\n\rold_buf = " + old_buf.ToString() + "\n\r");

            if (isOpen)
            {
                if (debug)
                {
                    string tempstr = "Output_data :[ ";
                    for (int i = 0; i < Buffer.Length; i++)
                    {
                        tempstr = tempstr + Buffer[i].ToString("X2") + " ";
                    }
                    tempstr = tempstr + "]\n\r";
                    LogWrite_data(tempstr);
                }
                try
                {
                    // A write error is only logged. The method still sleeps and polls for a reply.
                    if (serial.IsOpen) serial.Write(Buffer, 0, count);
                }
                catch (Exception ex)
                {
                    if (debug) LogWrite_data("\n\rОшибка порта" + ex.Message + old_buf.ToString() + "\n\r");
                };
                isDone = false;
            }
            else
            {
                _INdata.isDone = false;
            }
            // Gives the device time to answer before polling starts.
            Thread.Sleep(450);

            try
            {
                // The loop breaks if the count is still unchanged after one 180 ms wait. Once bytes
                // have come, it waits in 180 ms steps until the count stops growing, so a reply
                // that is still arriving is read whole.
                int seen = old_buf;
                while (old_buf == serial.BytesToRead || seen != serial.BytesToRead)
                {
                    seen = serial.BytesToRead;
                    Thread.Sleep(180);
                    if (old_buf == serial.BytesToRead) { break; }
                }
            }
            catch
            {
                isDone = false;
                isBusy = false;
                return (_INdata);
            }

            if (old_buf != serial.BytesToRead)
            {

                // Every waiting byte is read, including any counted in old_buf, and the parser
                // expects the header at index 0.
                int responceLength = serial.BytesToRead;
                byte[] data = new byte[responceLength];
                serial.Read(data, 0, responceLength);
                _INdata = USBExchange_Analize_data(data);
            }
            else
            {
                _INdata.isDone = false;
                if (debug) LogWrite_data("isDone = false\n\r");
            }

            // Discarding both buffers leaves no leftover bytes to shift the old_buf baseline of
            // the next call.
            serial.DiscardInBuffer();
            serial.DiscardOutBuffer();
            isBusy = false;
            return (_INdata);
        }

        /// <summary>
        /// Parses a reply laid out as header 31 119, a 16-bit length, a byte at index 4, the
        /// command at 5, Status1 and Status2 at 6 and 7, the payload from 8, and two closing bytes.
        /// For example, len 14 gives DataSize 4 and copies data[8] through data[11].
        /// </summary>
        private ElsaZa._INPUT_DATA USBExchange_Analize_data(byte[] data)
        {

            ElsaZa._INPUT_DATA _INdata = new ElsaZa._INPUT_DATA();
            // 0xA2 is the command reported when the reply does not parse. The requested command is
            // not kept here.
            _INdata.CMD = 0xA2;
            _INdata.DataSize = 0;
            _INdata.InData = new byte[0];
            _INdata.isDone = false;
            _INdata.Status1 = 0;
            _INdata.Status2 = 0;
            try
            {
                if (data[0] == 31 && data[1] == 119)
                {
                    UInt16 len = BitConverter.ToUInt16(data, 2);
                    // Bytes past len are ignored. A buffer shorter than len counts as a cut-off
                    // reply.
                    if (data.Length >= len)
                    {
                        _INdata.CMD = data[5];
                        _INdata.Status1 = data[6];
                        _INdata.Status2 = data[7];
                        // Ten bytes of len are framing, eight before the payload and two after it.
                        // A len below 10 makes the array size negative, which throws and falls
                        // into the catch with isDone false.
                        _INdata.DataSize = (UInt16)(len - 10);
                        _INdata.InData = new byte[len - 10];
                        for (int i = 0; i < len - 10; i++)
                        {
                            _INdata.InData[i] = data[i + 8];
                        }
                        _INdata.isDone = true;
                    }
                    else
                    {
                        if (debug)
                        {
                            LogWrite_data("Len Error!\r\n\r\n");
                        }
                        _INdata.isDone = false;
                        return _INdata;
                    }

                    if (debug)
                    {
                        string tempstr = "Input_data :[ ";
                        for (int i = 0; i < data.Length; i++)
                        {
                            tempstr = tempstr + data[i].ToString("X2") + " ";
                        }
                        tempstr = tempstr + "]\n";
                        LogWrite_data(tempstr);

                        LogWrite_data("Done\r\n");

                        tempstr = "#\n";
                        tempstr = tempstr + "CMD = ";
                        tempstr = tempstr + _INdata.CMD.ToString() + " \n";
                        tempstr = tempstr + "DataSize = ";
                        tempstr = tempstr + _INdata.DataSize.ToString() + " \n";
                        tempstr = tempstr + "Status1 = ";
                        tempstr = tempstr + _INdata.Status1.ToString() + " \n";
                        tempstr = tempstr + "Status2 = ";
                        tempstr = tempstr + _INdata.Status2.ToString() + " \n";
                        tempstr = tempstr + "data :[ ";
                        for (int i = 0; i < _INdata.InData.Length; i++)
                        {
                            tempstr = tempstr + _INdata.InData[i].ToString("X2") + " ";
                        }
                        tempstr = tempstr + "]\n#\r\n";
                        LogWrite_data(tempstr);
                    }
                    return _INdata;
                }
                else
                {
                    if (debug)
                    {
                        LogWrite_data("Packet Error\r\n\r\n");
                    }
                    // Only the class field is cleared here. The returned result already has isDone
                    // false from its defaults.
                    isDone = false;
                    return _INdata;
                }
            }
            catch
            {
                // Any index or size error, such as empty data or data shorter than four bytes,
                // ends here with the unparsed default result.
                isDone = false;
                return _INdata;
            }
        }

        /// <summary>
        /// Works like ReadWait but is meant for large replies. It waits 500 ms, one extra 100 ms if
        /// nothing came, and in 100 ms steps while the count grows, reads everything waiting, does
        /// not log the sent frame, and parses with Analize_BIGdata. Its fallback result reports CMD
        /// 0xA2 instead of the requested command.
        /// </summary>
        public ElsaZa._INPUT_DATA ReadWaitBIG(byte CMD, byte[] Buff)
        {
            isBusy = true;
            _flags = 0;

            if (isAutoVals) _flags |= (byte)(1 << isAutoValsPos);
            if (isAutoEchorgam) _flags |= (byte)(1 << isAutoEchorgamPos);

            ElsaZa._INPUT_DATA _INdata = new ElsaZa._INPUT_DATA();
            _INdata.CMD = 0xA2;
            _INdata.DataSize = 0;
            _INdata.InData = new byte[0];
            _INdata.isDone = false;
            _INdata.Status1 = 0;
            _INdata.Status2 = 0;
            int buffer_size = Buff.Length;
            byte[] Buffer = new byte[buffer_size + 8];
            UInt16 count = 0;

            Buffer[count++] = 31;
            Buffer[count++] = 119;
            Buffer[count++] = 0;
            Buffer[count++] = 0;
            Buffer[count++] = CMD;
            Buffer[count++] = _flags;

            for (UInt16 i = 0; i < buffer_size; ++i)
            {
                Buffer[count++] = Buff[i];
            }
            Buffer[count++] = 47;
            Buffer[count++] = 85;

            BitConverter.GetBytes(count).CopyTo(Buffer, 2);

            int old_buf = 0;
            try
            {
                old_buf = serial.BytesToRead;
            }
            catch (Exception ex)
            {
                if (debug) LogWrite_data("\n\rОшибка порта" + ex.Message + old_buf.ToString() + "\n\r");
            };

            if (debug) LogWrite_data("\n\rold_buf= " + old_buf.ToString() + "\n\r");

            if (isOpen)
            {
                if (serial.IsOpen) serial.Write(Buffer, 0, count);
                isDone = false;
            }
            else
            {
                _INdata.isDone = false;
            }
            Thread.Sleep(500);

            try
            {
                int seen = old_buf;
                while (old_buf == serial.BytesToRead || seen != serial.BytesToRead)
                {
                    seen = serial.BytesToRead;
                    Thread.Sleep(100);
                    if (old_buf == serial.BytesToRead) { break; }
                }
            }
            catch
            {
                isDone = false;
                isBusy = false;
                return (_INdata);
            }

            if (old_buf != serial.BytesToRead)
            {

                int responceLength = serial.BytesToRead;
                byte[] data = new byte[responceLength];
                // A read that throws is ignored. The array then stays zero-filled and fails the
                // header check in the parser.
                try
                {
                    serial.Read(data, 0, responceLength);
                }
                catch { }
                _INdata = Analize_BIGdata(data);
            }
            else
            {
                _INdata.isDone = false;
            }

            serial.DiscardInBuffer();
            serial.DiscardOutBuffer();
            isBusy = false;
            return (_INdata);
        }

        /// <summary>
        /// Parses the same layout as USBExchange_Analize_data and also stores data[4] in subCMD.
        /// DataSize here is the whole len from the header, while InData holds the len - 10 payload
        /// bytes.
        /// </summary>
        private ElsaZa._INPUT_DATA Analize_BIGdata(byte[] data)
        {

            ElsaZa._INPUT_DATA _INdata = new ElsaZa._INPUT_DATA();
            _INdata.CMD = 0xA2;
            _INdata.DataSize = 0;
            _INdata.InData = new byte[0];
            _INdata.isDone = false;
            _INdata.Status1 = 0;
            _INdata.Status2 = 0;
            try
            {
                if (data[0] == 31 && data[1] == 119)
                {
                    UInt16 len = BitConverter.ToUInt16(data, 2);
                    if (data.Length >= len)
                    {
                        _INdata.subCMD = data[4];
                        _INdata.CMD = data[5];
                        _INdata.Status1 = data[6];
                        _INdata.Status2 = data[7];
                        _INdata.DataSize = len;
                        _INdata.InData = new byte[len - 10];
                        for (int i = 0; i < len - 10; i++)
                        {
                            _INdata.InData[i] = data[i + 8];
                        }
                        _INdata.isDone = true;
                    }
                    else
                    {
                        if (debug)
                        {
                            LogWrite_data("Len Error\r\n\r\n");
                        }
                        _INdata.isDone = false;
                        return _INdata;
                    }

                    if (debug)
                    {
                        string tempstr = "Input_data :[ ";
                        for (int i = 0; i < data.Length; i++)
                        {
                            tempstr = tempstr + data[i].ToString("X2") + " ";
                        }
                        tempstr = tempstr + "]\n";
                        LogWrite_data(tempstr);

                        LogWrite_data("Done\r\n");

                        tempstr = "#\n";
                        tempstr = tempstr + "CMD = ";
                        tempstr = tempstr + _INdata.CMD.ToString() + " \n";
                        tempstr = tempstr + "DataSize = ";
                        tempstr = tempstr + _INdata.DataSize.ToString() + " \n";
                        tempstr = tempstr + "Status1 = ";
                        tempstr = tempstr + _INdata.Status1.ToString() + " \n";
                        tempstr = tempstr + "data :[ ";
                        for (int i = 0; i < _INdata.InData.Length; i++)
                        {
                            tempstr = tempstr + _INdata.InData[i].ToString("X2") + " ";
                        }
                        tempstr = tempstr + "]\n#\r\n";
                        LogWrite_data(tempstr);
                    }
                    return _INdata;
                }
                else
                {
                    if (debug)
                    {
                        LogWrite_data("Packet Error\r\n\r\n");
                    }
                    isDone = false;
                    return _INdata;
                }
            }
            catch
            {
                // Index and size errors end here with the default result, which reports CMD 0xA2
                // and isDone false.
                isDone = false;
                return _INdata;
            }
        }
    }

    public delegate void USBExchange_BigUSBdataEventHandler(object sender, USBExchange_BigUSBdataEventArgs e);

    /// <summary>
    /// A received buffer and the number of valid bytes in it, as the device's regular data.
    /// </summary>
    public class USBExchange_BigUSBdataEventArgs : ElsaZa.Device_RegularDataUpdatedEventArgs
    {
        public USBExchange_BigUSBdataEventArgs(byte[] buf, int len) : base(buf, len)
        {
        }
    }
}
