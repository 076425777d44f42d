using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BMSEnergyStorageStation;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// The earlier Modbus RTU window BMSEnergyStorageStation.Form1 (the program does not open it)
    /// against the stand-in's Modbus RTU mode.
    /// </summary>
    public class ModbusForm1Tests : IDisposable
    {
        private Form1 _form;

        /// <summary>
        /// The window's message boxes, closed as a user does once read (so none holds a test).
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        private readonly Timer _messageBoxes = new Timer { Interval = 100 };

        public ModbusForm1Tests()
        {
            _messageBoxes.Tick += (s, e) =>
            {
                foreach (var msg in Application.OpenForms.OfType<VelsaVex.FrmMsg>().ToList())
                {
                    _messages.Add(msg.Msg);
                    msg.Close();
                }
            };
            _messageBoxes.Start();
        }

        public void Dispose()
        {
            if (_form != null) Close(_form);
            _messageBoxes.Dispose();
            StandIn.Stop();
        }

        private T Get<T>(string name) => Peek.Field<T>(_form, name);

        /// <summary>
        /// The window as a user leaves it after opening the stand-in's port (once the window has
        /// listed the ports itself).
        /// </summary>
        private Form1 Open(string args = "--modbus --packs 2")
        {
            StandIn.Start(args);
            FrmMainWindow.UseExeSettings();
            _form = new Form1();
            _form.Show();
            var port = Get<ComboBox>("cmbPort");
            Assert.True(StandIn.WaitFor(() => Peek.Field<bool>(_form, "_isTryContect") && port.Items.Count > 0, 10000));
            port.SelectedItem = StandIn.Port;
            Get<Button>("btnOpenOrClose").PerformClick();
            Assert.True(Get<SerialPort>("bms_SerialPort").IsOpen);
            return _form;
        }

        private static void Close(Form1 form)
        {
            if (Peek.Field<bool>(form, "_hasMonitorStart")) Peek.Call(form, "StartOrStopListen");
            if (Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen) Peek.Call(form, "OpenOrClosePort");
            form.Dispose();
        }

        /// <summary>
        /// The window's waiting/result line (FrmBase).
        /// </summary>
        private static Label Waiting(Form form) =>
            (Label)typeof(FrmBase).GetField("_lblWaiting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Shows the control's page, as a user does before using it.
        /// </summary>
        private T Show<T>(string name) where T : Control
        {
            var control = Get<T>(name);
            for (Control c = control; c != null; c = c.Parent)
            {
                if (c is TabPage page) Get<TabControl>("tabControl1").SelectedTab = page;
            }
            Application.DoEvents();
            return control;
        }

        private void Click(string button) => Show<Button>(button).PerformClick();

        /// <summary>
        /// Presses a button and waits until the window shows the command's result.
        /// </summary>
        private string Press(string button, double resultId)
        {
            var line = Waiting(_form);
            line.Text = "";
            Click(button);
            string result = LanguagePack.GetLanguageText(resultId);
            Assert.True(StandIn.WaitFor(() => line.Text == result && Form1.MonitorPauseEvent.WaitOne(0), 15000), button + ": " + line.Text);
            return line.Text;
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>
        /// Answers the next file dialog as a user does: types the path and presses Open/Save.
        /// </summary>
        private static Timer AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dlg == null) return;
                timer.Stop();
                All(dlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                All(dlg).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            timer.Start();
            return timer;
        }

        private void Login()
        {
            string key = Peek.Field<string>(_form, "_encryptKey");
            Assert.True(MireRex.Encryption.Instance.SavePwdConfig("form1-pass", key));
            Get<TextBox>("txt_AdminPwd").Text = "form1-pass";
        }

        [Fact]
        public void TheWindowOpensWithItsListsAndCaptions()
        {
            using (var form = new Form1())
            {
                form.Show();
                StandIn.WaitFor(() => false, 1500);
                Assert.Equal("9600", Peek.Field<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(15, Peek.Field<ComboBox>(form, "cmbxControllerAddress").Items.Count);
                Assert.Equal(LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.NotEmpty(Peek.Field<ComboBox>(form, "parameterText_1").Items.Cast<string>());
                Assert.False(Peek.Field<Button>(form, "btnWriteParams").Enabled);
            }
        }

        [Fact]
        public void ThePortOpensAndCloses()
        {
            Open();
            Assert.Equal(LanguagePack.GetLanguageText(2), Get<Button>("btnOpenOrClose").Text);
            Click("btnOpenOrClose");
            Assert.False(Get<SerialPort>("bms_SerialPort").IsOpen);
            Assert.Equal(LanguagePack.GetLanguageText(1), Get<Button>("btnOpenOrClose").Text);
        }

        [Fact]
        public void CapacitiesAreWrittenAndReadBack()
        {
            Open();
            Login();
            Get<TextBox>("txtDes").Text = "60000";
            Get<TextBox>("txtFullCap").Text = "50000";
            Get<TextBox>("txtRemain").Text = "12340";
            Press("button41", 543);
            foreach (var box in new[] { "txtDes", "txtFullCap", "txtRemain" }) Get<TextBox>(box).Text = "";
            Press("btn_ReadBatteryCapacity", 541);
            Assert.Equal(new[] { "60000", "50000", "12340" }, new[] { "txtDes", "txtFullCap", "txtRemain" }.Select(b => Get<TextBox>(b).Text));
        }

        [Fact]
        public void ACapacityOutOfRangeIsNotWritten()
        {
            Open();
            Login();
            Get<TextBox>("txtDes").Text = "abc";
            Get<TextBox>("txtFullCap").Text = "50000";
            Get<TextBox>("txtRemain").Text = "12340";
            Click("button41");
            Assert.True(Get<Label>("lblDesignMsg").Visible);
            StandIn.WaitFor(() => false, 1000);
            Assert.DoesNotContain("write 4 x3", File.ReadAllText(StandIn.Log));
        }

        [Fact]
        public void ParametersAreReadWrittenExportedAndImported()
        {
            Open();
            Login();
            Press("btnReadParams", 541);
            var p1 = Get<ComboBox>("parameterText_1");
            var p61 = Get<ComboBox>("parameterText_61");
            Assert.NotEqual("", p1.Text);
            Assert.NotEqual("", p61.Text);
            string file = Path.Combine(Path.GetTempPath(), "form1-params.xml");
            File.Delete(file);
            using (AnswerFileDialog(file))
            {
                Click("btnExportParams");
            }
            Assert.True(StandIn.WaitFor(() => File.Exists(file), 5000));
            string old1 = p1.Text, old61 = p61.Text;

            p1.SelectedItem = "3.61";
            p61.SelectedItem = "42";
            Press("btnWriteParams", 543);
            p1.Text = p61.Text = "";
            Press("btnReadParams", 541);
            Assert.Equal(new[] { "3.61", "42" }, new[] { p1.Text, p61.Text });

            using (AnswerFileDialog(file))
            {
                Click("btnImportParams");
            }
            Assert.Equal(new[] { old1, old61 }, new[] { p1.Text, p61.Text });
        }

        [Fact]
        public void WritingIsRefusedWhileAParameterIsEmpty()
        {
            Open();
            Login();
            Click("btnWriteParams");
            Assert.Contains(LanguagePack.GetLanguageText(598), Assert.Single(_messages));
            Assert.True(Get<Label>("lblParamRed61").Visible);
            Assert.DoesNotContain("write 60 x61", File.ReadAllText(StandIn.Log));
        }

        [Fact]
        public void TheSwitchButtonsSendTheirControlWords()
        {
            Open();
            foreach (var button in new[] { "btnCharMosOn", "btnCharMosOff", "btnDisCharMosOn", "btnDisCharMosOff", "btnAudioOn", "btnAudioOff", "btnLimitOn", "btnLimitOff" })
            {
                Press(button, 543);
            }
            var log = File.ReadAllText(StandIn.Log);
            for (int word = 0x1001; word <= 0x1008; word++)
            {
                Assert.Contains($"00 3B 00 01 02 {word >> 8:X2} {word & 0xFF:X2}", log);
            }
        }

        [Fact]
        public void TheSerialNumberIsWritten()
        {
            Open();
            Get<TextBox>("txtSN").Text = "SN-FORM1-0001";
            Press("btnWriteSn", 543);
            Assert.Contains("write 160 x10", File.ReadAllText(StandIn.Log));
        }
    }
}
