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
    }

    /// <summary>
    /// The stand-in device on one end of a socat pty pair and a shown MainForm whose connection
    /// settings point at the other end.
    /// </summary>
    sealed class Rig : IDisposable
    {
        public MainForm Main;
        readonly string dir = Path.Combine(Path.GetTempPath(), "embu-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        readonly Process device;

        public Rig(byte deviceAddress = 0)
        {
            Directory.CreateDirectory(dir);
            socat = Start("socat", $"pty,raw,echo=0,link={dir}/app pty,raw,echo=0,link={dir}/dev");
            while (!File.Exists(dir + "/app") || !File.Exists(dir + "/dev")) Thread.Sleep(20);
            device = Start("mono", $"{AppDomain.CurrentDomain.BaseDirectory}HartDevice.exe {dir}/dev {deviceAddress}");
            Thread.Sleep(500);
            Ui.Run(() =>
            {
                Main = new MainForm();
                Main.Show();
                Main.Port = dir + "/app";
                Main.BaudRate = 1200;
                Main.DeviceAdress = 0;
            });
        }

        static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
        }

        /// <summary>Presses the connect button, which runs the whole connect chain.</summary>
        public void Connect()
        {
            Ui.Run(() => Ui.Click(Main, "BtnPortConnect_Click"));
        }

        public string Log
        {
            get { return Ui.Field<RichTextBox>(Main, "rtbLog").Text; }
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                if (Main.device != null && Main.device.connected) Main.device.Disconnect();
                Main.Dispose();
            });
            foreach (Process p in new[] { device, socat })
            {
                try { p.Kill(); p.WaitForExit(); } catch (InvalidOperationException) { }
            }
            Directory.Delete(dir, true);
        }
    }
}
