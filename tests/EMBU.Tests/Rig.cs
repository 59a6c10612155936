/*
 * Test helpers: one UI thread for every form, a timer that answers modal windows and records
 * them, access to private members, and a rig that runs the stand-in device on a socat pty pair
 * for a MainForm.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using EMBU;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EMBU.Tests
{
    static class Ui
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static System.Windows.Forms.Timer modalTimer;

        /// <summary>Text of every modal window the timer answered, oldest first.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                modalTimer = new System.Windows.Forms.Timer { Interval = 200 };
                modalTimer.Tick += (s, e) => AnswerModals();
                modalTimer.Start();
                foreach (Action action in queue.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs body on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the device's worker is idle and its completion ran.</summary>
        public static void Idle(MainForm main)
        {
            do
            {
                Application.DoEvents();
                Thread.Sleep(50);
            } while (main.device.device_background_worker.IsBusy);
            Application.DoEvents();
        }

        /// <summary>
        /// Presses the accept button of each modal window (OK of a message box, Save of a file
        /// dialog) or closes it, after noting its caption and message.
        /// </summary>
        static void AnswerModals()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Dialogs.Add(form.Text + "|" + message?.GetValue(form));
                if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static string Text(object form, string control)
        {
            return Field<Control>(form, control).Text;
        }

        public static void SetText(object form, string control, string text)
        {
            Field<Control>(form, control).Text = text;
        }

        public static string LastDialog
        {
            get { return Dialogs[Dialogs.Count - 1]; }
        }
    }

    /// <summary>A socat pseudo-terminal pair: the program opens App, its peer Dev.</summary>
    sealed class PtyPair : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "embu-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;

        public PtyPair()
        {
            Directory.CreateDirectory(dir);
            socat = Start("socat", $"pty,raw,echo=0,link={App} pty,raw,echo=0,link={Dev}");
            while (!File.Exists(App) || !File.Exists(Dev)) Thread.Sleep(20);
        }

        public string App { get { return dir + "/app"; } }
        public string Dev { get { return dir + "/dev"; } }

        public static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
        }

        public static void Stop(Process process)
        {
            try { process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
        }

        public void Dispose()
        {
            Stop(socat);
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// A peer on a pty pair that answers each request it reads with what answer returns (null:
    /// no answer) and keeps the requests. With pace set, a reply goes out in 256-byte pieces that
    /// many milliseconds apart, as on a slow line.
    /// </summary>
    sealed class Peer : IDisposable
    {
        public readonly List<byte[]> Requests = new List<byte[]>();
        readonly PtyPair pty = new PtyPair();
        readonly FileStream end;

        public Peer(Func<byte[], byte[]> answer, int pace = 0)
        {
            end = new FileStream(pty.Dev, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            var thread = new Thread(() =>
            {
                var buf = new byte[512];
                try
                {
                    int n;
                    while ((n = end.Read(buf, 0, buf.Length)) > 0)
                    {
                        byte[] request = buf.Take(n).ToArray();
                        lock (Requests) Requests.Add(request);
                        byte[] reply = answer(request);
                        for (int i = 0; reply != null && i < reply.Length; i += 256)
                        {
                            if (i > 0) Thread.Sleep(pace);
                            end.Write(reply, i, Math.Min(256, reply.Length - i));
                        }
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public string Port { get { return pty.App; } }

        public void Dispose()
        {
            pty.Dispose();
            end.Dispose();
        }
    }

    /// <summary>
    /// The stand-in device on one end of a pty pair and a shown MainForm whose connection
    /// settings point at the other end.
    /// </summary>
    sealed class Rig : IDisposable
    {
        public MainForm Main;
        readonly PtyPair pty = new PtyPair();
        readonly Process device;

        public Rig(byte deviceAddress = 0)
        {
            device = PtyPair.Start("mono", $"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HartDevice.exe")} {pty.Dev} {deviceAddress}");
            Thread.Sleep(500);
            Ui.Run(() =>
            {
                Main = new MainForm();
                Main.Show();
                Main.Port = pty.App;
                Main.BaudRate = 1200;
                Main.DeviceAdress = 0;
            });
        }

        /// <summary>Presses the connect button, which runs the whole connect chain.</summary>
        public void Connect()
        {
            Ui.Run(() => Ui.Click(Main, "BtnPortConnect_Click"));
        }

        /// <summary>Runs body on the UI thread, then waits until the device is idle again.</summary>
        public void Do(Action body)
        {
            Ui.Run(() =>
            {
                body();
                Ui.Idle(Main);
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                if (Main.device != null && Main.device.connected) Main.device.Disconnect();
                Main.Dispose();
            });
            PtyPair.Stop(device);
            pty.Dispose();
        }
    }
}
