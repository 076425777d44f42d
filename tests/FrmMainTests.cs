using System;
using System.Configuration;
using System.IO;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BMSEnergyStorageStation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BMSEnergyStorageStation.FrmMain, the Modbus RTU window of another version: the program does not
    /// open it, the tests create it.
    /// </summary>
    internal static class FrmMainWindow
    {
        /// <summary>
        /// The runner runs with -noappdomain, so ConfigurationManager reads the runner's own config file.
        /// Mono keeps the configuration it read in its ClientConfigurationSystem (field cfg); that is
        /// pointed at the file the exe ships (BMSEnergyStorageStation.exe.config), so the window reads
        /// the same AppSettings it reads beside the exe.
        /// </summary>
        public static void UseExeSettings()
        {
            var map = new ExeConfigurationFileMap
            {
                ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BMSEnergyStorageStation.exe.config")
            };
            var shipped = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(system, shipped);
        }

        /// <summary>
        /// Shows the window and waits for what its Load starts on other threads (port list, parameter
        /// ranges, page order); with openPort, picks the stand-in's port and opens it as a user does.
        /// </summary>
        public static FrmMain Open(bool openPort = true)
        {
            UseExeSettings();
            // The parameter ranges are a static list each window appends to, as loaded once per program run.
            typeof(FrmMain).GetField("_configs", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var form = new FrmMain();
            form.Show();
            var ports = Peek.Field<ComboBox>(form, "cmbPort");
            Assert.True(StandIn.WaitFor(() => ports.Items.Count > 0
                && Peek.Field<ComboBox>(form, "parameterText_1").Items.Count > 0
                && !Peek.Field<TabControl>(form, "tabControl1").TabPages.Contains(Peek.Field<TabPage>(form, "tbPageStore")), 10000));
            if (openPort)
            {
                ports.SelectedItem = StandIn.Port;
                Peek.Field<Button>(form, "btnOpenOrClose").PerformClick();
                Assert.True(Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen);
            }
            return form;
        }

        /// <summary>
        /// Answers modal dialogs as a user does: a timer on the window's thread looks for an open form
        /// the predicate picks and acts on it once (ShowDialog's own message loop runs the timer).
        /// </summary>
        public static Timer Answer(params (Func<Form, bool> which, Action<Form> act)[] answers)
        {
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).ToList())
                {
                    foreach (var a in answers.Where(a => a.which(f)))
                    {
                        done.Add(f);
                        // Posted, so this tick returns before a dialog the act opens runs its own loop.
                        f.BeginInvoke(new Action(() => a.act(f)));
                        break;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Mono's open/save file dialog: types the file name and presses Save or Open.</summary>
        public static (Func<Form, bool>, Action<Form>) FileDialog(string path) =>
            (f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });

        /// <summary>VelsaVex.FrmMsg (CommonMethod.MessageBox): notes its text and presses OK.</summary>
        public static (Func<Form, bool>, Action<Form>) Message(List<string> texts) =>
            (f => f is VelsaVex.FrmMsg, f =>
            {
                texts.Add(((VelsaVex.FrmMsg)f).Msg);
                Peek.Field<Button>(f, "btnOk").PerformClick();
            });

        /// <summary>FrmSaveData: presses OK (Excel is the type it offers), then the file dialog gets the name.</summary>
        public static Timer SaveData(string path)
        {
            if (File.Exists(path)) File.Delete(path);
            return Answer((f => f is FrmSaveData, f => Peek.Field<Button>(f, "btnOK").PerformClick()), FileDialog(path));
        }

        /// <summary>
        /// Brings up the tab page a button sits on and presses the button, as a user does.
        /// </summary>
        public static void Press(FrmMain form, string button)
        {
            var b = Peek.Field<Button>(form, button);
            Control page = b;
            while (!(page is TabPage)) page = page.Parent;
            Peek.Field<TabControl>(form, "tabControl1").SelectedTab = (TabPage)page;
            b.PerformClick();
        }

        /// <summary>
        /// Logs in as administrator with a password saved the way the password dialog saves it.
        /// </summary>
        public static void Login(FrmMain form, string password = "frmmain-admin")
        {
            Assert.True(MireRex.Encryption.Instance.SavePwdConfig(password, Peek.Field<string>(form, "_encryptKey")));
            Peek.Field<TextBox>(form, "txt_AdminPwd").Text = password;
            Assert.True(Peek.Field<Button>(form, "btnWriteParams").Enabled);
        }

        /// <summary>Waits until the stand-in has answered this many more requests for the job.</summary>
        public static void WaitForReplies(string job, int before, int more = 1)
        {
            Assert.True(StandIn.WaitFor(() => Count(job) >= before + more, 10000));
        }

        /// <summary>How often the stand-in has logged a reply for the job (e.g. "write 60 x55").</summary>
        public static int Count(string job) =>
            File.ReadAllLines(StandIn.Log).Count(l => l.Trim().StartsWith("TX ") && l.Contains("(" + job));

        /// <summary>
        /// Starts monitoring as a user does and waits until the window shows pack 1's cells.
        /// </summary>
        public static void Monitor(FrmMain form)
        {
            Press(form, "btnListen");
            var cell1 = Peek.Field<TableLayoutPanel>(form, "tbpnVolt").Controls.Find("cell_TextBox1", false)[0];
            Assert.True(StandIn.WaitFor(() => cell1.Text.Length > 0, 20000));
        }

        /// <summary>
        /// Registers of the stand-in's replies to a read (as it logged them, newest last), for one address.
        /// </summary>
        public static ushort[][] Replies(byte address, string job) =>
            File.ReadAllLines(StandIn.Log).Select(l => l.Trim())
                .Where(l => l.StartsWith("TX ") && l.Contains("(" + job))
                .Select(l => l.Substring(3).Split(new[] { "  (" }, StringSplitOptions.None)[0].Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray())
                .Where(b => b[0] == address && b[1] == 3)
                .Select(b => Enumerable.Range(0, b[2] / 2).Select(i => (ushort)((b[3 + 2 * i] << 8) | b[4 + 2 * i])).ToArray())
                .ToArray();

        /// <summary>
        /// Runs a job on the window: with stand-in options, the stand-in is started first and the
        /// window's port opened (unless openPort is false); the window and the stand-in go after.
        /// </summary>
        public static void Run(string standIn, Action<FrmMain> job, bool openPort = true)
        {
            if (standIn != null) StandIn.Start(standIn);
            try
            {
                var form = Open(openPort && standIn != null);
                try
                {
                    job(form);
                }
                finally
                {
                    Close(form);
                }
            }
            finally
            {
                if (standIn != null) StandIn.Stop();
            }
        }

        /// <summary>
        /// Stops monitoring and closes the port as a user does, then closes the window. Closing it runs
        /// Form1_FormClosing, which ends the whole process (Environment.Exit) as the window means to; the
        /// tests unhook it so the runner lives on.
        /// </summary>
        public static void Close(FrmMain form)
        {
            if (Peek.Field<bool>(form, "_hasMonitorStart")) Press(form, "btnListen");
            StandIn.WaitFor(() => !Peek.Field<bool>(form, "_hasMonitorStart"), 3000);
            if (Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen) Press(form, "btnOpenOrClose");
            var exit = typeof(FrmMain).GetMethod("Form1_FormClosing", BindingFlags.NonPublic | BindingFlags.Static);
            form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), exit);
            form.Close();
            form.Dispose();
            // Its timers, which that exit would end, are stopped so that windows of earlier tests do not
            // hold pool threads (their callbacks wait on the static MonitorPauseEvent). A callback running
            // meanwhile re-arms its timer as it ends, so they are stopped a few times over.
            var timers = typeof(FrmMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(System.Threading.Timer)).Select(f => (System.Threading.Timer)f.GetValue(form)).ToList();
            for (int i = 0; i < 5; i++)
            {
                timers.ForEach(t => t?.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite));
                StandIn.WaitFor(() => false, 100);
            }
        }
    }

    [Collection("Form")]
    public class FrmMainTests
    {
        [Fact]
        public void FrmMainOpensWithItsListsAndCaptions()
        {
            FrmMainWindow.Run(null, form =>
            {
                Assert.Equal("BMS Energy Storage Station (Modbus RTU)", form.Text);
                Assert.Equal("9600", Peek.Field<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(SerialPort.GetPortNames(), Peek.Field<ComboBox>(form, "cmbPort").Items.Cast<string>());
                Assert.Equal(LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.NotEmpty(Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.Equal(LanguagePack.GetLanguageText(612), Peek.Field<GroupBox>(form, "grpbxVol").Text);
                Assert.Equal(15, Peek.Field<ComboBox>(form, "cmbxControllerAddress").Items.Count);
                // A parameter box shows the default of Config/XML/ParamSetting.xml.
                Assert.True(StandIn.WaitFor(() => Peek.Field<ComboBox>(form, "parameterText_2").Text == "3.65", 5000));
            });
        }

        [Fact]
        public void PortOpensAndClosesAtTheChosenBaudAndAMissingPortGivesItsError()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                var ports = Peek.Field<ComboBox>(form, "cmbPort");
                var button = Peek.Field<Button>(form, "btnOpenOrClose");
                var port = Peek.Field<SerialPort>(form, "bms_SerialPort");
                Peek.Field<ComboBox>(form, "cmbBaudRate").SelectedItem = "19200";
                ports.SelectedItem = StandIn.Port;
                button.PerformClick();
                Assert.True(port.IsOpen);
                Assert.Equal(19200, port.BaudRate);
                Assert.Equal(LanguagePack.GetLanguageText(2), button.Text);
                Assert.False(ports.Enabled);
                button.PerformClick();
                Assert.False(port.IsOpen);
                Assert.Equal(LanguagePack.GetLanguageText(1), button.Text);

                string expected = "";
                try { new SerialPort("/dev/ttyNONE9").Open(); } catch (Exception e) { expected = e.Message; }
                ports.SelectedIndex = ports.Items.Add("/dev/ttyNONE9");
                var messages = new List<string>();
                using (FrmMainWindow.Answer(FrmMainWindow.Message(messages)))
                {
                    button.PerformClick();
                }
                Assert.Equal(new[] { expected }, messages);
                Assert.False(port.IsOpen);
                Assert.Equal(LanguagePack.GetLanguageText(1), button.Text);
            }, openPort: false);
        }
    }
}
