/*
 * Builds HART request frames (preambles, delimiter, short or long address, command, byte count,
 * data, XOR checksum), sends them on a SerialPort while raising RTS to key the modem's
 * transmitter, and parses replies into _INPUT_DATA. ReadWait sends a frame up to three times,
 * reads whatever has arrived and passes it to Analize_data2, which finds the start byte, checks
 * the checksum and stores the status bytes in shared fields. Write sends without waiting for a
 * reply. OpenPort must succeed first, because both senders check isOpen. DecodeString and
 * CodingString convert text to and from six-bit packed strings, and debug output goes to
 * debug_logs.txt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElsaZa;
using System.IO.Ports;
using System.Threading;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Reflection;
using System.Security.Policy;

namespace EMBU
{
    /// <summary>
    /// One instance owns one serial port and the addressing settings. ReadWait and Write both build
    /// frames from HartSettings, so the short address, or the manufacturer, type and ID bytes, must
    /// be set to match the Uniq_addr flag passed in.
    /// </summary>
    public class _HART_class
    {    
        public SELVERIA_Device device;

        protected string portName;

        protected int baudeRate;

        protected bool isOpen = false;
      
        protected bool isBusy = false;

        protected bool RTSena;

        protected bool DTRena;

        protected bool isDone = false;

        public bool debug = false;

        public HART_SETTINGS HartSettings = new HART_SETTINGS();

        /// <summary>
        /// The port object is created once and reused; OpenPort sets its parameters again on every
        /// call.
        /// </summary>
        protected System.IO.Ports.SerialPort serial = new System.IO.Ports.SerialPort();

        /// <summary>
        /// Used only in the constructor, to read the device's short address.
        /// </summary>
        private MainForm main;

        /// <summary>
        /// Holds the 16-bit index from the first two data bytes of the last command 158 reply that
        /// passed the checksum; ReadWait compares it to decide whether to send the command again.
        /// </summary>
        private short rcv_index;

        /// <summary>
        /// Counts command 158 requests in the current ReadWait call; it is only written to the
        /// debug log.
        /// </summary>
        private short n_request;

        /// <summary>
        /// Starts with five preambles, the short address from the main form and 1200 baud, the HART
        /// bit rate. RTS keying is on, so each send raises RTS and lowers it after the frame.
        /// </summary>
        public _HART_class(MainForm main)
        {      
           this.main = main;
           HartSettings.PreambuleCnt = 5;
           HartSettings.ShortAddres = main.DeviceAdress;
           baudeRate = 1200;
           RTSena = true;
           DTRena = true;
           debug = false;  
        }
      
        public bool IsOpen
        {
            get { return isOpen; }
            
        }

        public bool IsBusy  
        {
            get { return isBusy; }
        }

        public bool Debug
        {
            get { return debug; }
            set { debug = value; }
        }

        public bool RTS_ena
        {
            get { return RTSena; }
            set { RTSena = value; }
        }

        public bool DTR_ena
        {
            get { return DTRena; }
            set { DTRena = value; }
        }

        public int BaudeRate
        {
            get { return baudeRate; }
            set { baudeRate = value; }
        }
        /// <summary>
        /// Analize_data2 sets both status bytes from each reply that passes the checksum. In HART
        /// the first is the response code or communication status and the second is the field
        /// device status. A failed read does not reset them, so they keep the previous reply's
        /// values.
        /// </summary>
        private byte _status_byte_1;

        public byte Status_byte_1
        {
            get { return _status_byte_1; }
        }
        private byte _status_byte_2;

        public byte Status_byte_2
        {
            get { return _status_byte_2; }
        }

        /// <summary>
        ///  Write data in file debug_logs.txt
        /// </summary>
        private void LogWrite_Answer(string Type, string Text)
        {
            // The log lives beside the executable. It is created on first use and appended to
            // afterwards, and each entry starts with a time stamp to the millisecond, then the
            // type tag and the text.
            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt"))
            {
                StreamWriter sw = File.AppendText(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                sw.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                sw.Close();
            }
            else
            {
                StreamWriter sw = new StreamWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                sw.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                sw.Close();
            }
        }

        /// <summary>
        /// Appends raw text with no time stamp or newline, so callers control the layout. Every I/O
        /// exception is swallowed, so a logging failure never reaches the caller.
        /// </summary>
        public void LogWrite_data(string Text)
        {
            try
            {
                
                StreamWriter sw = File.AppendText(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                sw.Write(Text);
                sw.Close();
                
            }
            catch { }
        }

        /// <summary>
        /// Opens the named port with odd parity, which HART framing uses, and infinite read and
        /// write timeouts. ReadWait limits its waiting by polling BytesToRead instead of relying on
        /// timeouts.
        /// </summary>
        public void OpenPort(string PortName)
        {
            portName = PortName;

            serial.PortName = portName;
            serial.BaudRate = baudeRate;
            serial.Parity = Parity.Odd;
            serial.ReadTimeout = -1;
            serial.WriteTimeout = -1;

            // With RTS keying on, handshaking is turned off so the code can drive RTS itself. RTS
            // starts low, so the modem listens until Write or ReadWait raises it.
            if (RTSena)
            {
                serial.Handshake = Handshake.None;
                serial.RtsEnable = false;
            }
            serial.DtrEnable = true;
            serial.ReadBufferSize = 256;

            // Retries until the port reports open. If the baud rate is out of range, it is
            // replaced with 64 and the open is tried again. Any other failure shows a message box
            // and returns with isOpen false.
            while (isOpen == false)
            {
                try
                {
                    // In debug mode each open attempt deletes the old log, so the file covers only
                    // the current session.
                    if (debug) {
                        if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt"))
                        {
                            File.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                        }
                        LogWrite_Answer("[  PORT_OPEN ]","\r\n"); }
                    serial.Open();
                    isOpen = serial.IsOpen;                   
                }
                catch(ArgumentOutOfRangeException ex)
                {
                    if (ex.ParamName == "baudRate")
                    {
                        serial.BaudRate = 64;
                    }
                    else
                    {
                        MessageBox.Show("Параметры выходят за границы разрешенных.\r\n" + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка открытия порта.\r\n" + ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isOpen = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Clears isOpen so later Write and ReadWait calls refuse to send, then drops DTR. Any
        /// exception is shown as a warning instead of being thrown.
        /// </summary>
        public void ClosePort()
        {
            try
            {
                serial.Close();
                isOpen = false;
                serial.DtrEnable = false;
                if (debug) { LogWrite_Answer("[  PORT_CLOSE ]", "\r\n"); }
            }
            catch 
            { MessageBox.Show("Unknown or busy port","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning); }       
        }

        /// <summary>
        /// Unpacks HART packed ASCII, where every 3 bytes hold four 6-bit characters. Codes below
        /// 32 get 64 added, which maps them back to '@' through '_'. Input shorter than 3 bytes
        /// gives an empty string.
        /// </summary>
        public string DecodeString(byte[] data)
        {
            List<char> value = new List<char>();
            byte byte_val;

            if (data.Length < 3)
            {
                return "";
            }

            // check rounds the length down to a multiple of 3. With 7 bytes, check is 6, so groups
            // start at 0 and 3 and byte 6 is ignored.
            int check = data.Length - (data.Length % 3);
            for (int i = 0; i < (check - 2); i += 3)
            {
                // Example: bytes 04 20 C4 split into the 6-bit values 1, 2, 3 and 4, which become
                // 'A', 'B', 'C' and 'D' after adding 64.
                byte_val = (byte)((data[i] >> 2) & 0x3f);
                if (byte_val < 32)
                {
                    byte_val += 64;
                    value.Add((char)byte_val);
                }
                else
                {
                    value.Add((char)byte_val);
                }

                byte_val = (byte)((((data[i]) << 4) & 0x30) | data[i + 1] >> 4);
                if (byte_val < 32)
                {
                    byte_val += 64;
                    value.Add((char)byte_val);
                }
                else
                {
                    value.Add((char)byte_val);
                }

                byte_val = (byte)((((data[i + 1]) << 2) & 0x3c) | data[i + 2] >> 6);
                if (byte_val < 32)
                {
                    byte_val += 64;
                    value.Add((char)byte_val);
                }
                else
                {
                    value.Add((char)byte_val);
                }

                byte_val = (byte)(data[i + 2] & 0x3f);
                if (byte_val < 32)
                {
                    byte_val += 64;
                    value.Add((char)byte_val);
                }
                else
                {
                    value.Add((char)byte_val);
                }
            }

            return new string(value.ToArray());
        }

        /// <summary>
        /// Packs text four characters into three bytes, keeping the low 6 bits of each character's
        /// low byte. A last group shorter than four is filled with 0xFF, whose low 6 bits, 0x3F,
        /// decode as '?'.
        /// </summary>
        public byte[] CodingString(string Msg)
        {
            char[] ch = Msg.ToCharArray();               
            // msgLen plus remainder always gives three bytes for each started group of four. For 5
            // characters, 15/4 = 3 and 15%4 = 3, so 6 bytes; for 4 characters, 3 plus 0.
            int msgLen = ch.Length * 3 / 4;
            int remainder = ch.Length * 3 % 4;
            byte[] btmsg = new byte[msgLen + remainder];
            byte byt;

            for (int j = 0, i = 0; i < ch.Length; i += 4)
            {
                // Example: "ABCD" gives 04 20 C4, the reverse of the DecodeString example.
                byt = (byte)ch[i];
                btmsg[j] = (byte)((byt & 0x3f) << 2);
                byt = (byte)(((i + 1) >= ch.Length) ? 0xff : ch[i + 1]);
                btmsg[j] |= (byte)((byt & 0x30) >> 4);
                btmsg[j + 1] |= (byte)((byt & 0x0f) << 4);
                byt = (byte)(((i + 2) >= ch.Length) ? 0xff : ch[i + 2]);
                btmsg[j + 1] |= (byte)((byt & 0x3c) >> 2);
                btmsg[j + 2] |= (byte)((byt << 6) & 0xff);
                byt = (byte)(((i + 3) >= ch.Length) ? 0xff : ch[i + 3]);
                btmsg[j + 2] |= (byte)(byt & 0x3f);
                j += 3;
            }
            return btmsg;
        }

        /// <summary>
        /// Sends one command and does not read a reply. For short address 0, command 0 and no data,
        /// the frame is five FF preambles, then 02, 80, 00, 00 and checksum 82.
        /// </summary>
        public void Write(byte CMD , byte[] Buff, bool Uniq_addr) 
        {

            isBusy=true;
            List<byte> _cmd = new List<byte>();
            
            for (int i = 0; i < HartSettings.PreambuleCnt; i++) _cmd.Add(0xFF);
            // Delimiter 02 marks a master request with the 1-byte polling address, and 82 one with
            // the 5-byte unique address. Bit 7 of the first address byte marks the primary master.
            // Because & binds tighter than |, the rest of that byte is the manufacturer code's low
            // 6 bits.
            if (Uniq_addr == false)
            {
                _cmd.Add(0x02);
                _cmd.Add((byte)(HartSettings.ShortAddres | 0x80));
            }
            else
            {
                _cmd.Add(0x82);
                _cmd.Add((byte)(0x80 | HartSettings.Manufacturer_code & 0x3F));
                _cmd.Add(HartSettings.Device_type);
                _cmd.Add(HartSettings.Device_ID0);
                _cmd.Add(HartSettings.Device_ID1);
                _cmd.Add(HartSettings.Device_ID2);
            }
            _cmd.Add(CMD);
            _cmd.Add((byte)Buff.Length);
            for (int i = 0; i < Buff.Length; i++) _cmd.Add(Buff[i]);
            // XORs everything after the preambles, from the delimiter through the last data byte.
            // A receiver XOR-ing the whole frame, checksum included, therefore gets zero.
            byte cks = 0;
            for (int i = HartSettings.PreambuleCnt; i < _cmd.Count; i++)
            {
                cks = (byte)(cks ^ _cmd[i]);
            }
            _cmd.Add(cks);

            if (debug) {
                string tmp_str = "Output_data :[ ";
                for (int i = 0; i < _cmd.Count; i++)
                {
                    tmp_str += _cmd[i].ToString("X2") + " ";
                }
                tmp_str += "]\n\r\n\r";
                LogWrite_data(tmp_str);
            }
      
            if (isOpen)
            {
                // RTS goes high 10 ms before the data, so the transmitter is keyed before the
                // first byte.
                if (RTSena == true)
                {
                    serial.RtsEnable = true;
                    Thread.Sleep(10);
                }

                serial.Write(_cmd.ToArray(), 0, _cmd.Count);

                if (RTSena == true)
                {
                    // Holds RTS until the bytes have left the line. At 1200 baud with start,
                    // parity and stop bits, one byte takes about 9.2 ms, and 12 ms per byte leaves
                    // a margin. A 10-byte frame waits 120 ms.
                    int timeout = _cmd.Count * 12;
                    Thread.Sleep(timeout);
                    serial.RtsEnable = false;
                }

                isDone = false; 
            }
            else MessageBox.Show("Порт закрыт", "Ошибка 1", MessageBoxButtons.OK, MessageBoxIcon.Error);
            isBusy = false;
        }

        /// <summary>
        /// Sends a command and returns the parsed reply. If nothing valid comes back, the result
        /// has isDone false and Status1 0x80.
        /// </summary>
        public _INPUT_DATA ReadWait(byte CMD, byte[] Buff, bool Uniq_addr)
        {
            short rcv_index_old = 0;
            isBusy = true;
            _INPUT_DATA _input_data = new _INPUT_DATA();
            _input_data.CMD = 0x00;
            _input_data.subCMD = 0x00;
            _input_data.DataSize = 0x00;
            _input_data.Status1 = 0x80;
            _input_data.Status2 = 0x00;
            _input_data.InData = new byte[0];
            _input_data.isDone = false;

            // Builds the same frame layout and checksum as Write.
            List<byte> output_data = new List<byte>();
            for (int i = 0; i < HartSettings.PreambuleCnt; i++) output_data.Add(0xFF);
            if (Uniq_addr == false)
            {
                output_data.Add(0x02);
                output_data.Add((byte)(HartSettings.ShortAddres | 0x80));
           }
            else
            {
                output_data.Add(0x82);
                output_data.Add((byte)(0x80 | HartSettings.Manufacturer_code & 0x3F));
                output_data.Add(HartSettings.Device_type);
                output_data.Add(HartSettings.Device_ID0);
                output_data.Add(HartSettings.Device_ID1);
                output_data.Add(HartSettings.Device_ID2);
            }
            output_data.Add(CMD);
            output_data.Add((byte)Buff.Length);
            for (int i = 0; i < Buff.Length; i++)
                output_data.Add(Buff[i]);
            byte cks = 0;
            for (int i = HartSettings.PreambuleCnt; i < output_data.Count; i++)
            {
                cks ^= output_data[i];
            }
            output_data.Add(cks);
            // Bytes already waiting before the request become the baseline. A reply is detected
            // when this count changes.
            int all_bytes = 0;
            try
            {
                all_bytes = serial.BytesToRead;
            }
            catch(Exception ex)
            {
                if (debug) LogWrite_data("\n\rОшибка порта" + ex.Message + all_bytes.ToString() + "\n\r");
            }
            if (debug) LogWrite_data("\n\rold_buf= " + all_bytes.ToString() + "\n\r");
         
            n_request = 1;
            // Makes up to three attempts. Setting ii to 4 ends the loop, either after a reply with
            // the matching command or when the port is closed.
            for (int ii = 0; ii < 3; ii++)
            {
                if (isOpen)
                {
                    if (RTSena == true)
                    {
                        serial.RtsEnable = true;
                        Thread.Sleep(10);
                    }
                    if (debug)
                    {
                        string tmp_str2 = "Output_data :[ ";
                        for (int i = 0; i < output_data.Count; i++)
                        {
                            tmp_str2 += output_data[i].ToString("X2") + " ";
                        }
                        tmp_str2 += "]\n\r";
                        LogWrite_data(tmp_str2);
                    }
                    if (serial.IsOpen) serial.Write(output_data.ToArray(), 0, output_data.Count);

                    if (RTSena == true)
                    {
                        int timeout = output_data.Count * 12;
                        Thread.Sleep(timeout);
                        serial.RtsEnable = false;
                    }

                    isDone = false;
                } 
                else { ii = 4; _input_data.isDone = false; }             
                // Waits one second for the reply. If nothing new has arrived by then, it waits one
                // more 400 ms and gives up on this attempt. Every path ends the inner loop, so its
                // body runs at most once.
                Thread.Sleep(1000);              
                try
                {
                    while(all_bytes == serial.BytesToRead)
                    { 
                        Thread.Sleep(400);
                        if (all_bytes == serial.BytesToRead) break;
                    }
                }
                catch
                {
                    isDone = false;
                    isBusy = false;
                    return _input_data;
                }
                // Reads all waiting bytes in one call, including any left from before, and parses
                // them. A reply to another command leads to another attempt, and the last parsed
                // result is the one returned.
                if (all_bytes != serial.BytesToRead)
                {
                    int size = serial.BytesToRead;
                    byte[] data = new byte[size];
                    serial.Read(data, 0, size);
                    _input_data = Analize_data2(data);
                    if (_input_data.CMD==CMD)
                    {
                        // For command 158, the request is repeated while the reply's index differs
                        // from rcv_index_old, the index of the previous reply in this call (0 at
                        // first). Each repeat uses up one of the three attempts.
                        if (_input_data.CMD == 158)
                        {
                            if (rcv_index_old != rcv_index)
                            {
                                rcv_index_old = rcv_index;
                                n_request++;
                                if (debug)
                                {
                                    string tmp_str = "re-request: ";
                                    tmp_str += n_request.ToString() + "\n\r";
                                    LogWrite_data(tmp_str);
                                }
                                continue;
                            }
                        }
                        ii = 4;                      
                    }    
                }
                else  {_input_data.isDone = false;}
            }
            
            isBusy = false;
            return _input_data;
        }
        
        /// <summary>
        /// Finds the reply frame in the raw bytes, checks it and fills an _INPUT_DATA. On any
        /// failure, including an index past the end of data, it returns isDone false.
        /// </summary>
        private _INPUT_DATA Analize_data2(byte[] data)
        {
            _INPUT_DATA _input_data = new _INPUT_DATA();
            _input_data.CMD = 0x00;
            _input_data.subCMD = 0x00;
            _input_data.DataSize = 0x00;
            _input_data.InData = new byte[0];
            _input_data.Status1 = 0x00;
            _input_data.Status2 = 0x00;
            _input_data.isDone = false;
            int SOM = 0;

            List<byte> input_data = new List<byte>();
            List<byte> returned_data = new List<byte>();

            // The start byte is the first byte with bits 3 to 6 clear and low bits 110, that is 06
            // or 86 (slave reply, short or long address). Preamble bytes FF never match. If no
            // byte matches, SOM stays 0.
            for (int i = 0; i < data.Length; i++)
            {
                if ((data[i] & 0x78) == 0)
                {
                    if ((data[i] & 0x07) == 0x06)
                    {
                        SOM = i;
                        break;
                    }
                }
            }
            byte cks = 0;
            try
            {
                // A short reply is delimiter, address, command, byte count, data and checksum, so
                // the checksum sits at SOM+4+count. Long replies have four more address bytes. The
                // XOR runs through the checksum: for 06 80 00 02 00 00 84 it gives 0, and a frame
                // cut short gives FF.
                byte DIR = data[SOM];
                byte l_data = data[SOM + 3];
                int chk_ind = SOM + 5 + l_data;
                if ((DIR & 0x80) == 0x80)//addres
                {
                    l_data = data[SOM + 7];
                    chk_ind = SOM + 9 + l_data;
                    
                }
                if (chk_ind <= data.Length)
                {
                    for (int i = SOM; i < chk_ind; i++)
                    {
                        cks ^= data[i];
                    }
                }
                else { cks = 0xFF; }
                if (debug)
                {
                    string tmp_str = "Input_data :[ ";
                    for (int i = 0; i < data.Length; i++)
                    {
                        tmp_str += data[i].ToString("X2") + " ";
                    }
                    tmp_str += "]\n";
                    tmp_str += "PreambleCnt = ";
                    tmp_str += SOM.ToString() + " \n";
                    tmp_str += "CheckSum = ";
                    tmp_str += cks.ToString("X2") + " \n";
                    LogWrite_data(tmp_str);
                }
                if (cks == 0)
                {
                    if (debug)
                    {
                        LogWrite_data("Done\r\n");                        
                    }

                    for (int i = SOM; i < data.Length-1; i++)
                    {
                        input_data.Add(data[i]);
                    }
                    _POLLING _polling = _POLLING.Polling_addres;
                    if ((data[SOM] & 0x80) == 0x80) _polling = _POLLING.Unique_addres;     

                    _DIRECTION _direction = _DIRECTION.MASTER;
                    switch (data[SOM] & 0x07)
                    {
                        case 0x01:
                            _direction = _DIRECTION.BURST;
                            break;
                        case 0x02:
                            _direction = _DIRECTION.MASTER;
                            break;
                        case 0x06:
                            _direction = _DIRECTION.SLAVE;
                            break;
                    }

                    // The byte count includes the two status bytes, which come first, so the
                    // payload starts right after them. It runs to the second-to-last byte
                    // received, leaving out the final byte, which is taken as the checksum.
                    if (_polling == _POLLING.Polling_addres)
                    {
                        _input_data.CMD = data[SOM + 2];
                        _input_data.DataSize = data[SOM + 3];
                        _status_byte_1 = data[SOM + 4];
                        _status_byte_2 = data[SOM + 5];

                        for (int i = SOM + 6; i < data.Length-1; i++)
                            returned_data.Add(data[i]);
                        _input_data.InData = returned_data.ToArray();
                        _input_data.isDone = true;
                    }
                    else
                    {
                        _input_data.CMD = data[SOM + 6];
                        _input_data.DataSize = data[SOM + 7];
                        _status_byte_1 = data[SOM + 8];
                        _status_byte_2 = data[SOM + 9];
                        for (int i = SOM + 10; i < data.Length - 1; i++)
                            returned_data.Add(data[i]);
                        _input_data.InData = returned_data.ToArray();
                        _input_data.isDone = true;
                    }
                    if (debug)
                    {
                        string tmp_str2 = "#\n";
                        tmp_str2 += "CMD = ";
                        tmp_str2 += _input_data.CMD.ToString() + " \n";
                        tmp_str2 += "DataSize = ";
                        tmp_str2 += _input_data.DataSize.ToString() + " \n";
                        tmp_str2 += "Status1 = ";
                        tmp_str2 += _input_data.Status1.ToString() + " \n";
                        tmp_str2 += "Status2 = ";
                        tmp_str2 += _input_data.Status2.ToString() + " \n";
                        tmp_str2 += "data :[ ";
                        for (int i = 0; i < _input_data.InData.Length; i++)
                        {
                            tmp_str2 += _input_data.InData[i].ToString("X2") + " ";
                        }
                        tmp_str2 += "]\n#\r\n";
                        LogWrite_data(tmp_str2);
                    }
                    // Command 158 carries a big-endian 16-bit index in its first two payload
                    // bytes. They are swapped for BitConverter, which reads in little-endian order
                    // on x86 Windows, so 00 05 gives 5.
                    if (_input_data.CMD == 158)
                    {
                        byte[] ChCnt = new byte[2];
                        ChCnt[1] = _input_data.InData[0];
                        ChCnt[0] = _input_data.InData[1];
                        rcv_index = BitConverter.ToInt16(ChCnt, 0);
                    }
                    return _input_data;
                }
                else
                {
                    // A checksum failure leaves CMD at 0 and isDone false. Unless command 0 was
                    // requested, ReadWait treats this as a non-matching reply and tries again.
                    if (debug) { LogWrite_data("CRC Error\r\n\r\n"); }
                    isDone = false;
                    return _input_data;
                }
                    
            }
            catch 
            {
                isDone = false;
                return _input_data;
            }
        }
    }

    /// <summary>
    /// Addressing of the device: preamble count, polling address and the unique (long) address
    /// made of the manufacturer code, device type and the three device ID bytes.
    /// </summary>
    public struct HART_SETTINGS
    {
        public int PreambuleCnt;
        public byte ShortAddres;
        public byte Manufacturer_code;
        public byte Device_type;
        public byte Device_ID0;
        public byte Device_ID1;
        public byte Device_ID2;
        public byte HART_Device_Revision_Level;
    }

    public enum _POLLING { Polling_addres, Unique_addres }

    public enum _DIRECTION { BURST, MASTER, SLAVE }
}
