using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts and stops the pack stand-in of stubs/ (socat-linked /dev/ttyUSB0 and /dev/ttyUSB1).
    /// </summary>
    internal static class StandIn
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("BMSPACK_APP_PORT") ?? "/dev/ttyUSB0";

        private static readonly string Run = Environment.GetEnvironmentVariable("BMSPACK_RUN") ?? "/tmp/bmspack";

        public static string Root =>
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        public static string Log => Run + "/bmspack.log";

        public static void Start(string args = "--packs 2") => Script(args);

        public static void Stop() => Script("stop");

        /// <summary>
        /// Freezes the stand-in (the port stays, nothing answers) or lets it go on.
        /// </summary>
        public static void Pause(bool pause) =>
            Process.Start("kill", (pause ? "-STOP " : "-CONT ") + File.ReadAllText(Run + "/bmspack.pid").Trim()).WaitForExit();

        private static void Script(string args)
        {
            var p = Process.Start(new ProcessStartInfo("bash", "stubs/start-pack.sh " + args)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        /// <summary>
        /// The main window as a user leaves it after opening the stand-in's port.
        /// </summary>
        public static VelsaVex.Form1 OpenWindow()
        {
            var form = new VelsaVex.Form1();
            form.Show();
            Peek.Field<ComboBox>(form, "cmbPort").SelectedItem = Port;
            Peek.Call(form, "OpenOrClosePort");
            Assert.True(Peek.Field<System.IO.Ports.SerialPort>(form, "Bms_SerialPort").IsOpen);
            return form;
        }

        /// <summary>
        /// Stops monitoring and closes the port before the window goes, as a user does; a window
        /// left monitoring would keep reopening the port from its timers.
        /// </summary>
        public static void CloseWindow(VelsaVex.Form1 form)
        {
            if (Peek.Field<bool>(form, "IsMonitorStarted")) Peek.Call(form, "MonitorStop");
            if (Peek.Field<System.IO.Ports.SerialPort>(form, "Bms_SerialPort").IsOpen) Peek.Call(form, "OpenOrClosePort");
            form.Dispose();
        }

        /// <summary>
        /// A fresh install: no administrator password saved yet. Returns the default password the
        /// program's Encryption starts with.
        /// </summary>
        public static string FreshInstall()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "adminconfig.xml"));
            MireRex.Encryption.Instance.GetPwdConfig();
            return Peek.Field<string>(MireRex.Encryption.Instance, "defaultpwd");
        }

        /// <summary>
        /// The language pack of VelsaVex's dialogs (MireRex.LanguagePack) as before any window has loaded
        /// it, so that a window opened alone shows only what it loads itself.
        /// </summary>
        public static void NoLanguageLoaded()
        {
            MireRex.LanguagePack.LanguageName = "";
            MireRex.LanguagePack.LanguageNameList.Clear();
            MireRex.LanguagePack.ControlLanguagePack.Clear();
            MireRex.LanguagePack.MessageLanguagePack.Clear();
        }

        /// <summary>
        /// Picks the language in the language dialog and presses OK, as a user does; a dialog that does not
        /// list it is cancelled.
        /// </summary>
        public static void ChooseLanguage(Form dialog, string language)
        {
            var list = Peek.Field<ComboBox>(dialog, "cmbLanguage");
            if (!list.Items.Contains(language))
            {
                dialog.Close();
                return;
            }
            list.SelectedItem = language;
            Peek.Field<Button>(dialog, "btnOk").PerformClick();
        }

        /// <summary>
        /// Keeps the window's message loop running until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }
    }
}
