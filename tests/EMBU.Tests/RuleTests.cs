using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElsaZa;
using USBExchange_module;
using Xunit;

namespace EMBU.Tests
{
    public class HartHelperTests
    {
        [Fact]
        public void StringRulesCheckLengthAndCharacters()
        {
            // An empty string passes, 8 characters fit a limit of 8 and 9 do not, and a non-ASCII
            // letter and a tab are both refused.
            Assert.True(HartHelper.IsValidString("", 8));
            Assert.True(HartHelper.IsValidString("ABCDEFGH", 8));
            Assert.False(HartHelper.IsValidString("ABCDEFGHI", 8));
            Assert.False(HartHelper.IsValidString("ABC\u00E9", 8));
            Assert.False(HartHelper.IsValidString("AB\tC", 8));
            // Filtering comes before truncating, so a dropped character does not use up the limit
            Assert.Equal("ABCDEFGH", HartHelper.Sanitize("A\tBCDEFGHI", 8));
        }
    }

    public class HartFramingTests
    {
        // A reply frame: preambles, then delimiter .. data and the XOR checksum
        static byte[] Reply(params byte[] frame)
        {
            // The checksum is the XOR of every byte from the delimiter on, and only two preambles
            // come before the frame.
            byte checksum = 0;
            foreach (byte b in frame) checksum ^= b;
            return new byte[] { 0xFF, 0xFF }.Concat(frame).Concat(new[] { checksum }).ToArray();
        }

        static _HART_class Open(MainForm main, string port)
        {
            var hart = new _HART_class(main);
            // With these settings the short address byte becomes 0x83 (3 with the master bit
            // 0x80). The long address starts with 0xBB (251 & 0x3F with the same bit), followed by
            // type 7 and ID 1, 2, 3.
            hart.HartSettings.ShortAddres = 3;
            hart.HartSettings.Manufacturer_code = 251;
            hart.HartSettings.Device_type = 7;
            hart.HartSettings.Device_ID0 = 1;
            hart.HartSettings.Device_ID1 = 2;
            hart.HartSettings.Device_ID2 = 3;
            hart.OpenPort(port);
            return hart;
        }

        [Fact]
        public void CommandZeroGoesShortOthersGoLong()
        {
            // req[6] is the address byte after five preambles and the delimiter. A value of 0x83
            // marks the short command 0 request; anything else gets a long reply to command 128
            // with byte count 2 (code and status, no data).
            using (var peer = new Peer(req => req[6] == 0x83
                ? Reply(0x06, 0x83, 0, 14, 0, 0x40, 254, 251, 7, 5, 5, 1, 1, 8, 0, 1, 2, 3)
                : Reply(0x86, 0xBB, 7, 1, 2, 3, 128, 2, 0, 0)))
            {
                Ui.Run(() =>
                {
                    using (var main = new MainForm())
                    {
                        var hart = Open(main, peer.Port);
                        // The last argument picks the frame: false sends command 0 with the short
                        // address, true uses the long one.
                        _INPUT_DATA search = hart.ReadWait(0, new byte[0], false);
                        _INPUT_DATA info = hart.ReadWait(128, new byte[0], true);
                        hart.ClosePort();

                        // Short request checksum: 0x02 ^ 0x83 ^ 0 ^ 0 = 0x81. For the long
                        // request, the XOR from 0x82 through the zero byte count gives 0xBE.
                        Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x83, 0, 0, 0x81 }, peer.Requests[0]);
                        Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x82, 0xBB, 7, 1, 2, 3, 128, 0, 0xBE }, peer.Requests[1]);
                        Assert.True(search.isDone);
                        // InData starts after the response code and status, so index 1 holds 251
                        // from the command 0 reply.
                        Assert.Equal(251, search.InData[1]);
                        Assert.True(info.isDone);
                        Assert.Equal(128, info.CMD);
                    }
                });
            }
        }

        [Fact]
        public void ReplyWithBadChecksumIsNotTakenAndTheRequestIsRepeated()
        {
            int replies = 0;
            using (var peer = new Peer(req =>
            {
                byte[] reply = Reply(0x86, 0xBB, 7, 1, 2, 3, 129, 3, 0, 0, 9);
                // Only the first reply gets its checksum spoiled. That frame must not be taken, so
                // a second request goes out and its reply, with data 9, becomes the result.
                if (replies++ == 0) reply[reply.Length - 1] ^= 0x55;
                return reply;
            }))
            {
                Ui.Run(() =>
                {
                    using (var main = new MainForm())
                    {
                        var hart = Open(main, peer.Port);
                        _INPUT_DATA result = hart.ReadWait(129, new byte[0], true);
                        hart.ClosePort();

                        Assert.Equal(2, peer.Requests.Count);
                        Assert.True(result.isDone);
                        Assert.Equal(new byte[] { 9 }, result.InData);
                    }
                });
            }
        }

        [Fact]
        public void Command158IsRepeatedOnlyUntilTheIndexRepeats()
        {
            // Every reply is identical, so the second one repeats the first reply's index and the
            // read stops after two requests.
            using (var peer = new Peer(req => Reply(0x86, 0xBB, 7, 1, 2, 3, 158, 4, 0, 0, 0, 5)))
            {
                Ui.Run(() =>
                {
                    using (var main = new MainForm())
                    {
                        var hart = Open(main, peer.Port);
                        _INPUT_DATA result = hart.ReadWait(158, new byte[0], true);
                        hart.ClosePort();

                        Assert.Equal(2, peer.Requests.Count);
                        Assert.True(result.isDone);
                    }
                });
            }
        }
    }

    public class DeviceRuleTests
    {
        [Fact]
        public void ResponseCodeAndDeviceStatusFollowTheReply()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                var device = rig.Main.device;
                rig.Do(() => device.RunInternalProgramm(0x55, new byte[0]));
                Ui.Run(() =>
                {
                    Assert.Contains("Внутренняя программа 0x55: код ответа 2", Ui.Text(rig.Main, "rtbLog"));
                    Assert.NotEqual("Внутренняя программа выполнена", Ui.Text(rig.Main.wCalibration, "Commandlabel"));
                    Assert.False(device.ProcessParams.ConfigurationChanged);
                });
                rig.Do(() => device.WriteSettigs());
                rig.Do(() => device.ReadDeviceVals());
                Ui.Run(() =>
                {
                    Assert.Equal(0x0040, device.Status);
                    Assert.True(device.ProcessParams.ConfigurationChanged);
                    Assert.False(device.ProcessParams.ColdStart);
                    // Sixteen bits are shown highest first, so 0x0040 gives a single 1 in the
                    // tenth place.
                    Assert.Equal("0000000001000000", Ui.Field<ToolStripStatusLabel>(rig.Main, "tsLabelDeviceStatus").Text);
                    Assert.Equal("Конфигурация изменена", Ui.Text(rig.Main.wInformation, "StatusInfolabel"));
                });
            }
        }

        [Fact]
        public void StopButtonCancelsHartReadBetweenCommands()
        {
            using (var rig = new Rig())
            {
                rig.Connect();
                rig.Do(() =>
                {
                    // The stop button is pressed in the same UI turn that started the read, and Do
                    // then waits for the worker to finish.
                    rig.Main.device.ReadHartInfo();
                    Assert.True(rig.Main.tssBtnStopBackgraund.Visible);
                    Ui.Click(rig.Main, "tssBtnStopBackgraund_ButtonClick");
                });
                Ui.Run(() =>
                {
                    Assert.Contains("Чтение параметров HART: отменено", Ui.Text(rig.Main, "rtbLog"));
                    // A cancelled read leaves the message unset and the short tag field empty.
                    Assert.Null(rig.Main.device.HARTDeviceData.Message);
                    Assert.Equal("", Ui.Text(rig.Main.wParametersHART, "txtShortTag"));
                    Assert.False(rig.Main.tssBtnStopBackgraund.Visible);
                });
            }
        }
    }

    public class MainFormRuleTests
    {
        /// <summary>
        /// Gives a shown form a HART device object that is not connected, so form logic runs
        /// without any port.
        /// </summary>
        static void WithDevice(Action<MainForm> body)
        {
            Ui.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    main.device = new SELVERIA_Device(main, SELVERIA_Device.__Protocol.HART);
                    body(main);
                }
            });
        }

        static MainForm.__version Version(ushort major, ushort minor, ushort build, ushort revision)
        {
            return new MainForm.__version { Major = major, Minor = minor, Build = build, Revision = revision };
        }

        [Fact]
        public void FirmwareAndProgramVersionChecks()
        {
            WithDevice(main =>
            {
                main.device.DeviceData.SoftVerLo.value = 8;
                Assert.False((bool)Ui.Call(main, "CheckVersionFirmware"));
                Assert.Contains("1.0.0.8", Ui.LastDialog);
                main.device.DeviceData.SoftVerLo.value = 9;
                Assert.True((bool)Ui.Call(main, "CheckVersionFirmware"));

                main.ProgVersion = new Version(1, 2, 3, 4);
                main.DeviceMinProgVersion = Version(2, 0, 0, 0);
                Assert.False((bool)Ui.Call(main, "CheckVersionUpLevelProgram"));
                main.DeviceMinProgVersion = Version(1, 2, 3, 5);
                Assert.False((bool)Ui.Call(main, "CheckVersionUpLevelProgram"));
                main.DeviceMinProgVersion = Version(1, 2, 3, 4);
                Assert.True((bool)Ui.Call(main, "CheckVersionUpLevelProgram"));
                main.DeviceMinProgVersion = Version(1, 1, 9, 9);
                Assert.True((bool)Ui.Call(main, "CheckVersionUpLevelProgram"));
            });
        }

        [Fact]
        public void DeviceWithAnotherIdStopsTheChain()
        {
            WithDevice(main =>
            {
                main.device.DeviceData.DeviceID.value = 64264;
                main.device.DeviceData.SoftVerHi.value = 1;
                Ui.Call(main, "DoUpdateData", main.device, new Device_DataUpdatedEventArgs(_DATA_TYPE.DeviceInfo));
                Assert.False(main.device.device_background_worker.IsBusy);
                Assert.Equal("--", Ui.Field<ToolStripLabel>(main, "tsLabelInfo").Text);
            });
        }

        [Fact]
        public void DensityMenuFollowsConfiguration()
        {
            WithDevice(main =>
            {
                // Configuration 0 enables the density item and disables the upper one;
                // configuration 1 turns density off and the lower item on.
                main.device.DeviceData.Configuration.value = 0;
                Ui.Click(main, "AdjustmentMenuItem_Click");
                Assert.True(main.AdjustmentdensityMenuItem.Enabled);
                Assert.False(main.AdjustmenthighMenuItem.Enabled);
                main.device.DeviceData.Configuration.value = 1;
                Ui.Click(main, "AdjustmentMenuItem_Click");
                Assert.False(main.AdjustmentdensityMenuItem.Enabled);
                Assert.True(main.AdjustmentlowMenuItem.Enabled);
            });
        }

        [Fact]
        public void BadNumbersAreRefusedAndNothingIsSent()
        {
            WithDevice(main =>
            {
                // Each of these dialogs has an empty caption, so its record starts with the
                // separator.
                Ui.SetText(main.wMainSettings, "txtDensityMedium", "abc");
                Ui.Click(main.wMainSettings, "WriteButton_Click");
                Assert.Equal("|Введите корректное число!", Ui.LastDialog);

                var calculator = new CalculaterDensity(main, 1);
                Ui.SetText(calculator, "TxtCalculater", "x");
                Ui.Click(calculator, "Calculate_Ok_Click");
                Assert.Equal("|Введите корректное число!", Ui.LastDialog);

                var serial = new SerialNum(main);
                // 16777216 is 2^24, one more than three bytes can hold, so the serial number is
                // refused.
                Ui.SetText(serial, "SerialtextBox", "16777216");
                Ui.Click(serial, "OkButton_Click");
                Assert.Equal("|Введите корректное число!", Ui.LastDialog);

                // Nothing reached the device: no background work started and the log is empty.
                Assert.False(main.device.device_background_worker.IsBusy);
                Assert.Equal("", Ui.Text(main, "rtbLog"));
            });
        }
    }

    public class USBExchangeTests
    {
        // A reply: header 31 119, length, subcommand, command, two status bytes, data, 47 85
        static byte[] Reply(byte sub, byte cmd, byte status1, byte status2, params byte[] data)
        {
            // The length counts the whole frame, low byte first: eight header bytes, the data and
            // the two-byte trailer.
            int len = data.Length + 10;
            return new byte[] { 31, 119, (byte)len, (byte)(len >> 8), sub, cmd, status1, status2 }
                .Concat(data).Concat(new byte[] { 47, 85 }).ToArray();
        }

        [Fact]
        public void ReadWaitAndReadWaitBigParseFramedReplies()
        {
            // The peer echoes the command it finds at req[4] and always replies with subcommand
            // 0x21, statuses 0x11 and 0x22, and data 5, 6, 7.
            using (var peer = new Peer(req => Reply(0x21, req[4], 0x11, 0x22, 5, 6, 7)))
            {
                var usb = new USBExchange();
                usb.OpenPort(peer.Port, 115200);
                _INPUT_DATA small = usb.ReadWait(0x42, new byte[] { 9 });
                _INPUT_DATA big = usb.ReadWaitBIG(0x43, new byte[0]);
                usb.ClosePort();

                // The request uses the same length rule: 9 is eight framing bytes plus one data
                // byte, with the command at index 4 followed by a zero.
                Assert.Equal(new byte[] { 31, 119, 9, 0, 0x42, 0, 9, 47, 85 }, peer.Requests[0]);
                Assert.True(small.isDone);
                Assert.Equal(0x42, small.CMD);
                Assert.Equal(0x22, small.Status2);
                Assert.Equal(new byte[] { 5, 6, 7 }, small.InData);
                Assert.True(big.isDone);
                Assert.Equal(0x21, big.subCMD);
                Assert.Equal(0x11, big.Status1);
                Assert.Equal(0x22, big.Status2);
                Assert.Equal(new byte[] { 5, 6, 7 }, big.InData);
            }
        }

        [Fact]
        public void ReplyStillArrivingIsReadWhole()
        {
            // The 3010-byte reply goes out in 12 pieces 60 ms apart, so neither read may stop at
            // the first piece.
            byte[] data = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            using (var peer = new Peer(req => Reply(0, req[4], 0, 0, data), 60))
            {
                var usb = new USBExchange();
                usb.OpenPort(peer.Port, 115200);
                _INPUT_DATA small = usb.ReadWait(0x42, new byte[0]);
                _INPUT_DATA big = usb.ReadWaitBIG(0x43, new byte[0]);
                usb.ClosePort();

                Assert.True(small.isDone);
                Assert.Equal(data, small.InData);
                Assert.True(big.isDone);
                Assert.Equal(data, big.InData);
            }
        }

        [Fact]
        public void CutOffReplyIsNotDone()
        {
            // Nine bytes are the eight header bytes and one data byte; without the rest and the
            // trailer, neither read counts as done.
            using (var peer = new Peer(req => Reply(0, req[4], 0, 0, 1, 2, 3, 4).Take(9).ToArray()))
            {
                var usb = new USBExchange();
                usb.OpenPort(peer.Port, 115200);
                Assert.False(usb.ReadWait(0x42, new byte[0]).isDone);
                Assert.False(usb.ReadWaitBIG(0x42, new byte[0]).isDone);
                usb.ClosePort();
            }
        }
    }
}
