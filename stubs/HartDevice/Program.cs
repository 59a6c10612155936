// Stand-in for the real HART transmitter, used because there is no device or HART modem here.
// It plays the device on one end of a pseudo-terminal pair: HartDevice.exe PTY [POLLING_ADDRESS]
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HartDevice
{
    internal static class Program
    {
        const byte Manufacturer = 251;
        const byte DeviceType = 7;
        const byte DeviceRevision = 1;

        // Коды ответа
        const byte InvalidSelection = 2;
        const byte TooFewDataBytes = 5;
        const byte CommandNotImplemented = 64;

        // Бит статуса прибора "конфигурация изменена"
        const byte ConfigurationChanged = 0x40;

        // Сколько байт данных нужно командам, которые их принимают
        static readonly Dictionary<byte, int> RequestSize = new Dictionary<byte, int>
        {
            { 17, 24 }, { 18, 21 }, { 22, 32 }, { 130, 13 }, { 133, 1 },
        };

        static byte pollingAddress;
        static byte[] deviceId = { 0x00, 0x30, 0x39 };
        static byte status;

        // Команда 128: DeviceID, HardRev, SoftVerHi, SoftVerLo, минимальная версия программы
        const ushort DeviceID = 64263;
        const byte HardRev = 1, SoftVerHi = 1, SoftVerLo = 2;
        static readonly ushort[] MinProgVersion = { 1, 0, 0, 0 };

        static byte[] tag = Pack("LT-101", 8);
        static byte[] descriptor = Pack("DISPLACER LEVEL", 16);
        static byte[] date = { 1, 1, 124 };          // день, месяц, год - 1900
        static byte[] message = Pack("LEVEL TRANSMITTER", 32);
        static byte[] longTag = Encoding.GetEncoding("ISO-8859-1").GetBytes("LEVEL TRANSMITTER LT-101".PadRight(32));

        // Настройки в том виде, как они идут по линии: Configuration u8, плотности среды,
        // верхней и нижней среды f32
        static byte[] settings = Concat(new byte[] { 0 }, Float(1000f), Float(800f), Float(1000f));
        static byte[] factorySettings = (byte[])settings.Clone();

        // Уровень (мм), расстояние (мм), температура (°C), амплитуда (мВ), тара (%)
        static readonly byte[] Units = { 0x31, 0x31, 0x20, 0x24, 0x39 };
        static readonly float[] Values = { 1250f, 750f, 21.5f, 180f, 42.5f };

        static float lowPoint = 0f, highPoint = 2000f;

        static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2 || (args.Length == 2 && !byte.TryParse(args[1], out pollingAddress)) || pollingAddress > 63)
            {
                Console.Error.WriteLine("usage: HartDevice.exe PTY [POLLING_ADDRESS 0-63]");
                return 2;
            }

            using (var port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.Error.WriteLine("HART device on {0}, polling address {1}", args[0], pollingAddress);
                var reader = new FrameReader();
                var buf = new byte[256];
                DateTime last = DateTime.MinValue;
                while (true)
                {
                    int n;
                    try { n = port.Read(buf, 0, buf.Length); }
                    catch (IOException) { return 0; }   // другой конец пары закрыт
                    if (n == 0) return 0;

                    // Пауза внутри кадра: начало кадра потеряно, собираем заново
                    if ((DateTime.Now - last).TotalMilliseconds > 200) reader.Reset();
                    last = DateTime.Now;

                    for (int i = 0; i < n; i++)
                    {
                        byte[] request = reader.Put(buf[i]);
                        byte[] reply = request == null ? null : Answer(request);
                        if (reply != null)
                        {
                            port.Write(reply, 0, reply.Length);
                            port.Flush();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ответ на кадр запроса (от разделителя до контрольной суммы) или null, если запрос не нам.
        /// </summary>
        static byte[] Answer(byte[] req)
        {
            bool isLong = (req[0] & 0x80) != 0;
            int addrLen = isLong ? 5 : 1;
            byte cmd = req[1 + addrLen];
            byte[] data = Take(req, 3 + addrLen, req[2 + addrLen]);

            if (isLong)
            {
                if ((req[1] & 0x3F) != (Manufacturer & 0x3F) || req[2] != DeviceType
                    || req[3] != deviceId[0] || req[4] != deviceId[1] || req[5] != deviceId[2])
                    return null;
            }
            else if ((req[1] & 0x3F) != pollingAddress || cmd != 0)
                return null;

            // Адрес ответа - адрес запроса, поэтому после 0x83 ответ уходит со старого адреса
            byte code;
            byte[] replyData = Execute(cmd, data, out code);
            if (code != 0) replyData = new byte[0];

            var r = new List<byte> { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            int start = r.Count;
            r.Add((byte)(isLong ? 0x86 : 0x06));
            r.AddRange(Take(req, 1, addrLen));
            r.Add(cmd);
            r.Add((byte)(replyData.Length + 2));
            r.Add(code);
            r.Add(status);
            r.AddRange(replyData);
            byte cks = 0;
            for (int i = start; i < r.Count; i++) cks ^= r[i];
            r.Add(cks);
            return r.ToArray();
        }

        static byte[] Execute(byte cmd, byte[] d, out byte code)
        {
            int size;
            if (RequestSize.TryGetValue(cmd, out size) && d.Length < size)
            {
                code = TooFewDataBytes;
                return null;
            }
            code = 0;
            switch (cmd)
            {
                case 0:
                    return Concat(new byte[] { 254, Manufacturer, DeviceType, 5, 5, DeviceRevision, 1, 8, 0 }, deviceId);
                case 12:
                    return message;
                case 13:
                    return Concat(tag, descriptor, date);
                case 17:
                    message = Take(d, 0, 24);
                    status |= ConfigurationChanged;
                    return message;
                case 18:
                    tag = Take(d, 0, 6);
                    descriptor = Take(d, 6, 12);
                    date = Take(d, 18, 3);
                    status |= ConfigurationChanged;
                    return Concat(tag, descriptor, date);
                case 20:
                    return longTag;
                case 22:
                    longTag = Take(d, 0, 32);
                    status |= ConfigurationChanged;
                    return longTag;
                case 128:
                    return Concat(UInt16(DeviceID), new byte[] { HardRev, SoftVerHi, SoftVerLo },
                        UInt16(MinProgVersion[0]), UInt16(MinProgVersion[1]), UInt16(MinProgVersion[2]), UInt16(MinProgVersion[3]));
                case 129:
                    return settings;
                case 130:
                    settings = Take(d, 0, 13);
                    status |= ConfigurationChanged;
                    return settings;
                case 131:
                    var vals = new List<byte>();
                    for (int i = 0; i < Units.Length; i++)
                    {
                        vals.Add(Units[i]);
                        vals.AddRange(Float(Values[i]));
                    }
                    return vals.ToArray();
                case 132:
                    return Concat(Float(lowPoint), Float(highPoint));
                case 133:
                    code = RunProgram(d[0], Take(d, 1, d.Length - 1));
                    return new[] { d[0] };
                default:
                    code = CommandNotImplemented;
                    return null;
            }
        }

        /// <summary>
        /// Внутренняя программа (команда 133); возвращает код ответа.
        /// </summary>
        static byte RunProgram(byte prog, byte[] args)
        {
            switch (prog)
            {
                case 0x10:          // нижняя точка калибровки - текущий уровень
                    lowPoint = Values[0];
                    break;
                case 0x11:          // верхняя точка калибровки
                    highPoint = Values[0];
                    break;
                case 45:            // плотность среды, верхней, нижней среды
                case 46:
                case 47:
                    if (args.Length < 4) return TooFewDataBytes;
                    Array.Copy(args, 0, settings, 1 + 4 * (prog - 45), 4);
                    break;
                case 0x81:          // восстановить заводские настройки
                    settings = (byte[])factorySettings.Clone();
                    break;
                case 0x82:          // сохранить настройки как заводские
                    factorySettings = (byte[])settings.Clone();
                    break;
                case 0x83:          // серийный номер = device ID
                    if (args.Length < 3) return TooFewDataBytes;
                    deviceId = Take(args, 0, 3);
                    break;
                default:
                    return InvalidSelection;
            }
            status |= ConfigurationChanged;
            return 0;
        }

        /// <summary>
        /// HART packed ASCII: текст дополняется пробелами до len символов (кратно 4),
        /// каждые 4 символа по 6 бит ложатся в 3 байта.
        /// </summary>
        static byte[] Pack(string text, int len)
        {
            text = text.PadRight(len);
            var r = new byte[len / 4 * 3];
            for (int i = 0; i < len; i += 4)
            {
                int v = 0;
                for (int k = 0; k < 4; k++) v = (v << 6) | (text[i + k] & 0x3F);
                int j = i / 4 * 3;
                r[j] = (byte)(v >> 16);
                r[j + 1] = (byte)(v >> 8);
                r[j + 2] = (byte)v;
            }
            return r;
        }

        // Числа в HART передаются старшим байтом вперед
        static byte[] UInt16(ushort v)
        {
            return new[] { (byte)(v >> 8), (byte)v };
        }

        static byte[] Float(float v)
        {
            byte[] b = BitConverter.GetBytes(v);
            if (BitConverter.IsLittleEndian) Array.Reverse(b);
            return b;
        }

        static byte[] Take(byte[] d, int index, int count)
        {
            var r = new byte[count];
            Array.Copy(d, index, r, 0, count);
            return r;
        }

        static byte[] Concat(params byte[][] parts)
        {
            var r = new List<byte>();
            foreach (byte[] p in parts) r.AddRange(p);
            return r.ToArray();
        }
    }

    /// <summary>
    /// Собирает кадр запроса по байту: преамбулы FF (не меньше двух), разделитель 02 / 82,
    /// адрес 1 / 5 байт, команда, счетчик, данные, контрольная сумма.
    /// </summary>
    internal sealed class FrameReader
    {
        private int preambles;
        private int length;                 // длина кадра от разделителя, 0 пока неизвестна
        private readonly List<byte> frame = new List<byte>();

        public void Reset()
        {
            preambles = 0;
            length = 0;
            frame.Clear();
        }

        /// <summary>
        /// Возвращает кадр (от разделителя до контрольной суммы), когда он собран и сумма верна.
        /// </summary>
        public byte[] Put(byte b)
        {
            if (frame.Count == 0)
            {
                if (b == 0xFF)
                {
                    preambles++;
                    return null;
                }
                if (preambles >= 2 && (b == 0x02 || b == 0x82)) frame.Add(b);
                preambles = 0;
                return null;
            }

            frame.Add(b);
            int addrLen = (frame[0] & 0x80) != 0 ? 5 : 1;
            if (frame.Count == addrLen + 3)             // пришел счетчик байт
                length = addrLen + 3 + b + 1;
            if (length == 0 || frame.Count < length)
                return null;

            byte[] result = frame.ToArray();
            Reset();
            byte cks = 0;
            foreach (byte x in result) cks ^= x;
            return cks == 0 ? result : null;
        }
    }
}
