/*
 * Runs telreZo.FrmMain against a StandIn started with Protocol, one fresh window and StandIn for
 * each test through the constructor and Dispose. Protocol, OpenWindow, LinkIs and CloseWindow come
 * from TelreZoTests through the using static. Click selects a page, waits until no earlier command
 * is still running, presses a button and returns the status text it ends on. AnswerFileDialog and
 * AnswerPasswordDialog start a WinForms timer whose ticks run inside the modal loop a button
 * opens, fill in the dialog found there and click its button later, after the tick returns. The
 * tests cover the real-time grid and its storage, the parameter groups and their XML file, the
 * switches and commands, and the passwords.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MireRex;
using Xunit;
using static Tests.TelreZoTests;

namespace Tests
{
    /// <summary>
    /// telreZo.FrmMain's jobs against the stand-in: the real-time grid and its storage, the
    /// parameter groups and their XML file, the switches and commands, the login.
    /// </summary>
    public class TelreZoJobTests : IDisposable
    {
        private readonly telreZo.FrmMain _form;

        /// <summary>
        /// The window must reach link state 666 before any test runs.
        /// </summary>
        public TelreZoJobTests()
        {
            StandIn.Start(Protocol);
            _form = OpenWindow();
            Assert.True(LinkIs(_form, 666));
        }

        public void Dispose()
        {
            try
            {
                // Stop runs even if CloseWindow throws, so the next test can start the StandIn
                // again.
                CloseWindow(_form);
            }
            finally
            {
                StandIn.Stop();
            }
        }

        private T Get<T>(string name) => Peek.Field<T>(_form, name);

        /// <summary>
        /// Clicks a button on the page that holds it and returns the result text the window shows.
        /// </summary>
        private string Click(string button, TabPage page = null, string until = null)
        {
            // With no page given the button is looked for on tabPage1.
            Get<TabControl>("tabControl1").SelectedTab = page ?? Get<TabPage>("tabPage1");
            var status = Get<Label>("lblWaiting");
            string loading = LanguagePack.GetLanguageText(592);
            // Clearing the label first keeps the previous command's result from being read as this
            // one's.
            status.Text = "";
            // The window ignores a command while the one before it is still finishing.
            StandIn.WaitFor(() => !Get<bool>("_isManualRequesting"), 5000);
            Get<Button>(button).PerformClick();
            // With no until text it waits for any text other than empty or the loading text 592;
            // on timeout the text at that moment is returned, so the assert reports it.
            StandIn.WaitFor(() => until == null ? status.Text != "" && status.Text != loading : status.Text == until, 8000);
            return status.Text;
        }

        /// <summary>
        /// Answers the file dialog a button opens with a file name, as a user types it and presses the button.
        /// </summary>
        private static Timer AnswerFileDialog(string path)
        {
            // A WinForms timer ticks on the UI thread, and so it also ticks while the modal file
            // dialog runs its own loop inside PerformClick.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dlg == null) return;
                timer.Stop();
                var controls = dlg.Controls.Cast<Control>().ToList();
                // The file name box is the editable ComboBox of exactly that type.
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                var button = controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
                // The click is posted, so it runs after this tick returns and not inside it.
                dlg.BeginInvoke((Action)(() => button.PerformClick()));
            };
            timer.Start();
            // The caller disposes the timer with using, which also stops it if no dialog ever
            // appeared.
            return timer;
        }

        [Fact]
        public void TheGridGetsARowPerPackAndTheRowsAreStored()
        {
            // Monitoring packs 1 to 2 must give rows from both, told apart by their distinct
            // values in column "602.3".
            Get<ComboBox>("CmbxAddrMonitor_End").SelectedItem = "2";
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tab_RealTimeData");
            Get<CheckBox>("chk_AutomaticStorage").Checked = true;
            var grid = Get<DataGridView>("gridvwRealData");
            Assert.True(StandIn.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["602.3"].Value + "").Distinct().Count() == 2, 20000));
            // Column names are text ids, and the header of column "603" shows that id's text.
            Assert.Equal(LanguagePack.GetLanguageText(603), grid.Columns["603"].HeaderText);
            // The table being written is named in lblSaveTbName, and the store must hold rows in
            // it within 5 s.
            string table = Get<string>("_autoSaveTableName");
            Assert.Equal(table, Get<Label>("lblSaveTbName").Text);
            Assert.True(StandIn.WaitFor(() => new LorroRix.AllaZo(table).HasData(), 5000));
        }

        [Fact]
        public void AllParameterGroupsAreReadAndGoThroughTheXmlFile()
        {
            var page = Get<TabPage>("tabpgParamsSetting");
            // The read is done when the status shows text 586 followed by 15/15, that is all 15
            // groups.
            string done = LanguagePack.GetLanguageText(586) + "15/15";
            Assert.Equal(done, Click("btnParamsRead", page, done));
            var first = Get<ComboBox>("parameterText_1");
            Assert.NotEmpty(first.Text);
            Assert.NotEmpty(Get<ComboBox>("parameterText_52").Text);
            string read = first.Text;

            string file = Path.Combine(Path.GetTempPath(), "telrezo-params.xml");
            File.Delete(file);
            using (AnswerFileDialog(file))
            {
                Assert.Equal(LanguagePack.GetLanguageText(593), Click("btnParamsExport", page, LanguagePack.GetLanguageText(593)));
            }
            Assert.True(StandIn.WaitFor(() => File.Exists(file), 3000));
            // The box is changed after the export, so only an import that reads the file can bring
            // back the value first read.
            first.Text = "3.00";
            using (AnswerFileDialog(file))
            {
                Assert.Equal(LanguagePack.GetLanguageText(593), Click("btnParamsImport", page, LanguagePack.GetLanguageText(593)));
            }
            Assert.Equal(read, first.Text);
        }

        [Fact]
        public void AGroupThePackLacksIsSkipped()
        {
            // The port is closed before the StandIn restarts with group E1 absent, then opened
            // again and must reach link state 666.
            Get<Button>("btnOpenOrClose").PerformClick();
            StandIn.Start(Protocol + " --absent E1");
            Get<Button>("btnOpenOrClose").PerformClick();
            Assert.True(LinkIs(_form, 666));
            var page = Get<TabPage>("tabpgParamsSetting");
            string done = LanguagePack.GetLanguageText(586) + "15/15";
            // The read still counts all 15 groups; parameterText_44 stays empty while
            // parameterText_47 is filled.
            Assert.Equal(done, Click("btnParamsRead", page, done));
            Assert.Equal("", Get<ComboBox>("parameterText_44").Text);
            Assert.NotEmpty(Get<ComboBox>("parameterText_47").Text);
        }

        [Fact]
        public void TheSwitchesFollowThePack()
        {
            // The admin password is saved with the window's own key, so typing it unlocks the
            // switch buttons.
            Assert.True(Encryption.Instance.SavePwdConfig("switch-pass", Get<string>("_encryptKey")));
            Get<TextBox>("txt_AdminPwd").Text = "switch-pass";
            foreach (var name in new[] { "btnCharMos", "btnDisCharMos", "btnAudioAlarm" })
            {
                var btn = Get<Button>(name);
                // A background image shows the window has read that switch's state; Tag holds the
                // state and must change after the click.
                Assert.True(StandIn.WaitFor(() => btn.BackgroundImage != null, 5000));
                string before = btn.Tag + "";
                Assert.Equal(LanguagePack.GetLanguageText(59), Click(name));
                Assert.True(StandIn.WaitFor(() => btn.Tag + "" != before, 5000), name);
            }
            Assert.Equal(LanguagePack.GetLanguageText(59), Click("btnLimit"));
            Assert.Equal(LanguagePack.GetLanguageText(59), Click("btnLightAlarm"));
        }

        [Fact]
        public void SleepTurnsBothMosOffAndClosesThePort()
        {
            // Sleep is tested from a charge MOS that is ON, so the OFF seen after reopening the
            // port comes from the sleep.
            Assert.True(StandIn.WaitFor(() => Get<Button>("btnCharMos").Tag + "" == "ON", 5000));
            Click("btnSleep");
            Assert.True(StandIn.WaitFor(() => !Get<System.IO.Ports.SerialPort>("bms_SerialPort").IsOpen, 5000));
            Get<Button>("btnOpenOrClose").PerformClick();
            Assert.True(StandIn.WaitFor(() => Get<Button>("btnCharMos").Tag + "" == "OFF" && Get<Button>("btnDisCharMos").Tag + "" == "OFF", 10000));
        }

        [Fact]
        public void ClockCellCountAndCapacity()
        {
            var clock = Get<Label>("label182");
            Assert.Equal(LanguagePack.GetLanguageText(178), Click("btnBMStimeWrite"));
            clock.Text = "";
            Assert.Equal(LanguagePack.GetLanguageText(541), Click("btnBMStimeRead"));
            // The clock read back must be between 3 s ahead of now and 10 s behind it, close to
            // the time just written.
            Assert.True(StandIn.WaitFor(() => DateTime.TryParse(clock.Text, out var shown) && (DateTime.Now - shown).TotalSeconds >= -3
                && (DateTime.Now - shown).TotalSeconds <= 10, 3000), clock.Text);

            // After choosing 8 and pressing button10, txtCellVolts shows one line for each cell.
            Get<ComboBox>("comboBox4").SelectedItem = "8";
            Assert.Equal(LanguagePack.GetLanguageText(99), Click("button10"));
            Assert.True(StandIn.WaitFor(() => Get<TextBox>("txtCellVolts").Lines.Length == 8, 10000));

            Assert.Equal(LanguagePack.GetLanguageText(99), Click("btn_ReadBatteryCapacity"));
        }

        /// <summary>
        /// The temporary password the window itself accepts: the first five characters of the
        /// day-minute-hour text enciphered with the window's key.
        /// </summary>
        private string TemporaryPassword() =>
            telreZo.Encryption.Instance.EncryptDES(DateTime.Now.ToString("ddmmHH"), Get<string>("_encryptKey")).Substring(0, 5).ToLower();

        /// <summary>
        /// Answers the password dialog and the message boxes it shows, as a user does.
        /// </summary>
        private static Timer AnswerPasswordDialog(string old, string pwd)
        {
            var timer = new Timer { Interval = 200 };
            int answered = 0;
            timer.Tick += (s, e) =>
            {
                // Message boxes are closed on every tick, so one opened by the dialog does not
                // stop the test.
                foreach (var msg in Application.OpenForms.OfType<VelsaVex.FrmMsg>().ToList()) msg.Close();
                var dlg = Application.OpenForms.OfType<VelsaVex.UpdatePwdForm>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                // A dialog still open after it was answered twice has refused the answer: cancel it.
                if (++answered > 2)
                {
                    dlg.Close();
                    return;
                }
                Peek.Field<TextBox>(dlg, "txtOldPwd").Text = old;
                Peek.Field<TextBox>(dlg, "txtNewPwd").Text = pwd;
                Peek.Field<TextBox>(dlg, "txtConfirmPwd").Text = pwd;
                // Clicked after this tick returns, so the timer goes on ticking under the message box it opens.
                var ok = Peek.Field<Button>(dlg, "btnOk");
                dlg.BeginInvoke((Action)(() => ok.PerformClick()));
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void OnAFreshInstallTheDefaultPasswordLogsInAndIsChangedAndATemporaryOneLogsInAsUser()
        {
            string first = StandIn.FreshInstall();
            var pwd = Get<TextBox>("txt_AdminPwd");
            var write = Get<Button>("btnParamsWrite");
            var tabs = Get<TabControl>("tabControl1");
            var cmdPage = Get<TabPage>("tbpgCmd");

            // The default password enables writing but keeps the command page hidden; a wrong one
            // disables it again.
            pwd.Text = first;
            Assert.True(write.Enabled);
            Assert.False(tabs.TabPages.Contains(cmdPage));
            pwd.Text = "wrong";
            Assert.False(write.Enabled);
            // The temporary password enables writing and also shows the command page, where
            // button9 must succeed.
            pwd.Text = TemporaryPassword();
            Assert.True(write.Enabled);
            Assert.True(tabs.TabPages.Contains(cmdPage));
            Assert.Equal(LanguagePack.GetLanguageText(59), Click("button9"));

            // PerformClick returns only after the modal password dialog closes; then using
            // disposes the timer.
            using (AnswerPasswordDialog(first, "second-pass"))
            {
                Get<Button>("btn_ModifyPwd").PerformClick();
            }
            // After the change the password box is cleared; the new password unlocks writing and
            // the default one no longer does.
            Assert.Equal("", pwd.Text);
            pwd.Text = "second-pass";
            Assert.True(write.Enabled);
            pwd.Text = first;
            Assert.False(write.Enabled);
        }
    }
}
