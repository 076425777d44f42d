/*
 * Drives the BMSEnergyStorageStation.Form1 window through its controls against a StandIn process,
 * reading private fields and calling private handlers through Peek. Most tests call Open, which
 * starts StandIn, builds the window, waits until it has listed ports, picks StandIn.Port and opens
 * it; Monitor then starts polling and waits until cell voltages appear. Message boxes and dialogs
 * are answered by WinForms timers that scan Application.OpenForms every 100 ms, so a window opened
 * during a click does not stall the test. Press waits until the FrmBase waiting line shows the
 * expected language text and MonitorPauseEvent is signalled. Dispose stops monitoring, closes the
 * port and window, then stops StandIn.
 */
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
        /// <summary>
        /// Set by Open or by a test; Dispose closes it only when it is non-null, so a test that
        /// disposes its own window resets it to null.
        /// </summary>
        private Form1 _form;

        /// <summary>
        /// The window's message boxes, closed as a user does once read (so none holds a test).
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        /// <summary>
        /// A WinForms timer ticks on the UI thread whenever messages are pumped, so it can collect
        /// each FrmMsg's text into _messages and close it while a click that raised the box is
        /// still running.
        /// </summary>
        private readonly Timer _messageBoxes = new Timer { Interval = 100 };

        public ModbusForm1Tests()
        {
            _messageBoxes.Tick += (s, e) =>
            {
                // ToList snapshots OpenForms first, because closing a form changes that collection
                // during the enumeration.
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
            // Close stops monitoring and closes the port through the window's own handlers before
            // StandIn.Stop ends the other side.
            if (_form != null) Close(_form);
            _messageBoxes.Dispose();
            StandIn.Stop();
        }

        /// <summary>
        /// Reads a field of the current window by name; a wrong name throws NullReferenceException,
        /// since GetField then returns null.
        /// </summary>
        private T Get<T>(string name) => Peek.Field<T>(_form, name);

        /// <summary>
        /// The window as a user leaves it after opening the stand-in's port (once the window has
        /// listed the ports itself).
        /// </summary>
        private Form1 Open(string args = "--modbus --packs 2")
        {
            // args choose StandIn's mode; the default runs Modbus with two packs, which the
            // pack-button and auto-polling tests depend on.
            StandIn.Start(args);
            FrmMainWindow.UseExeSettings();
            _form = new Form1();
            _form.Show();
            var port = Get<ComboBox>("cmbPort");
            // Waiting for _isTryContect as well as a non-empty list keeps the window's own port
            // listing from undoing the selection made below.
            Assert.True(StandIn.WaitFor(() => Peek.Field<bool>(_form, "_isTryContect") && port.Items.Count > 0, 10000));
            port.SelectedItem = StandIn.Port;
            // The port is opened by clicking the button, the path a user takes; the assertion then
            // checks the SerialPort field itself.
            Get<Button>("btnOpenOrClose").PerformClick();
            Assert.True(Get<SerialPort>("bms_SerialPort").IsOpen);
            return _form;
        }

        /// <summary>
        /// Stops monitoring and closes the port as a user does, then closes the window.
        /// </summary>
        private static void Close(Form1 form)
        {
            // Each handler switches its state either way, so each is called only when its flag
            // shows monitoring running or the port open; calling StartOrStopListen while stopped
            // would start monitoring again.
            if (Peek.Field<bool>(form, "_hasMonitorStart")) Peek.Call(form, "StartOrStopListen");
            if (Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen) Peek.Call(form, "OpenOrClosePort");
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Starts monitoring as a user does and waits until the window shows the pack's cells.
        /// </summary>
        private void Monitor()
        {
            Click("btnListen");
            // Only the first cell box is watched: any text in it means a poll reply has been
            // shown.
            var cell1 = Get<TableLayoutPanel>("tbpnVolt").Controls.Find("cell_TextBox1", false)[0];
            Assert.True(StandIn.WaitFor(() => cell1.Text.Length > 0, 20000));
        }

        /// <summary>
        /// Texts of cell_TextBox1 to cell_TextBox16 in order, compared in the monitoring tests with
        /// reply values 15 to 30 (Skip(15).Take(16)).
        /// </summary>
        private string[] Cells() =>
            Enumerable.Range(1, 16).Select(i => Get<TableLayoutPanel>("tbpnVolt").Controls.Find("cell_TextBox" + i, false)[0].Text).ToArray();

        /// <summary>
        /// Answers each dialog of the given type once, as a user does, with the given action.
        /// </summary>
        private static Timer Answer<TForm>(Action<TForm> action) where TForm : Form
        {
            // done remembers each form already handled, so a dialog still open at the next tick is
            // not answered twice; HashSet.Add returns false for a repeat.
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms count, and ToList runs the filter before actions that may
                // close forms.
                foreach (var f in Application.OpenForms.OfType<TForm>().Where(f => f.Visible && done.Add(f)).ToList()) action(f);
            };
            timer.Start();
            // The caller disposes the returned timer, which stops it, usually with a using block
            // around the click that opens the dialog.
            return timer;
        }

        /// <summary>
        /// Exports a table through FrmSaveData as a user does: OK, then the file name; waits for the file.
        /// </summary>
        private static void SaveThroughFrmSaveData(Action open, string file)
        {
            // Deletes earlier files whose names begin with the target's base name, any extension,
            // so the wait below can only see the new export.
            foreach (var old in Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "*")) File.Delete(old);
            // The OK answer and the file-dialog answer run side by side, and both timers are
            // disposed once open returns.
            using (Answer<FrmSaveData>(f => Peek.Field<Button>(f, "btnOK").PerformClick()))
            using (AnswerFileDialog(file))
            {
                open();
            }
            // The file can be written after the click returns, so it is polled for up to 15 s
            // until it exists with content.
            Assert.True(StandIn.WaitFor(() => File.Exists(file) && new FileInfo(file).Length > 0, 15000));
            using (var fs = File.OpenRead(file))
            {
                // NPOI parses it as an .xls workbook; LastRowNum is zero-based, so a value above 0
                // means the first sheet has more than one row.
                Assert.True(new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0).LastRowNum > 0);
            }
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
            // Walks up the parents and selects on tabControl1 the TabPage that contains the
            // control.
            for (Control c = control; c != null; c = c.Parent)
            {
                if (c is TabPage page) Get<TabControl>("tabControl1").SelectedTab = page;
            }
            // DoEvents lets the page switch be processed before the caller uses the control.
            Application.DoEvents();
            return control;
        }

        /// <summary>
        /// The page is shown first because PerformClick does nothing on a button that cannot be
        /// selected, such as one on a hidden page.
        /// </summary>
        private void Click(string button) => Show<Button>(button).PerformClick();

        /// <summary>
        /// Presses a button and waits until the window shows the command's result.
        /// </summary>
        private string Press(string button, double resultId)
        {
            var line = Waiting(_form);
            // Clearing the line first keeps a result left by an earlier command from ending the
            // wait at once.
            line.Text = "";
            Click(button);
            string result = LanguagePack.GetLanguageText(resultId);
            // The expected text is looked up in the current language; the wait also needs
            // MonitorPauseEvent signalled, and on failure the message gives the button and the
            // line's last text.
            Assert.True(StandIn.WaitFor(() => line.Text == result && Form1.MonitorPauseEvent.WaitOne(0), 15000), button + ": " + line.Text);
            return line.Text;
        }

        /// <summary>
        /// Every descendant control, depth first, each followed by its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>
        /// Answers the next file dialog as a user does: types the path and presses Open/Save.
        /// </summary>
        private static Timer AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The dialog is found among OpenForms by its type name DialogForm; the timer stops
                // at once so the path is typed only one time.
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dlg == null) return;
                timer.Stop();
                // The path goes into the first combo box of exactly type ComboBox with DropDown
                // style, skipping derived combo boxes.
                All(dlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                // The button captioned Save or Open is pressed, so the same helper serves export
                // and import.
                All(dlg).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            timer.Start();
            return timer;
        }

        private void Login()
        {
            // The password is saved under the window's own _encryptKey, so typing it into
            // txt_AdminPwd is expected to log in, as LoggedIn checks.
            string key = Peek.Field<string>(_form, "_encryptKey");
            Assert.True(MireRex.Encryption.Instance.SavePwdConfig("form1-pass", key));
            Get<TextBox>("txt_AdminPwd").Text = "form1-pass";
        }

        [Fact]
        public void TheWindowOpensWithItsListsAndCaptions()
        {
            // StandIn starts without arguments and the port is not opened, so only the window's
            // own startup fills the lists checked below.
            StandIn.Start();
            using (var form = new Form1())
            {
                form.Show();
                Assert.True(StandIn.WaitFor(() => Peek.Field<ComboBox>(form, "cmbPort").Items.Contains(StandIn.Port), 10000));
                Assert.Equal("9600", Peek.Field<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(15, Peek.Field<ComboBox>(form, "cmbxControllerAddress").Items.Count);
                Assert.Equal(LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.NotEmpty(Peek.Field<ComboBox>(form, "parameterText_1").Items.Cast<string>());
                // The box starts at its default of Config/XML/ParamSetting.xml.
                Assert.Equal("3.55", Peek.Field<ComboBox>(form, "parameterText_1").Text);
                // With no password typed, btnWriteParams stays disabled (see LoggedIn).
                Assert.False(Peek.Field<Button>(form, "btnWriteParams").Enabled);
            }
        }

        [Fact]
        public void ThePortOpensAndCloses()
        {
            Open();
            // Open leaves the button captioned with text 2; closing puts text 1 back.
            Assert.Equal(LanguagePack.GetLanguageText(2), Get<Button>("btnOpenOrClose").Text);
            Click("btnOpenOrClose");
            Assert.False(Get<SerialPort>("bms_SerialPort").IsOpen);
            Assert.Equal(LanguagePack.GetLanguageText(1), Get<Button>("btnOpenOrClose").Text);
        }

        [Fact]
        public void CapacitiesOutOfRangeAreRefusedAndOthersWrittenAndReadBack()
        {
            Open();
            Login();
            Get<TextBox>("txtDes").Text = "abc";
            Get<TextBox>("txtFullCap").Text = "50000";
            Get<TextBox>("txtRemain").Text = "12340";
            // A non-numeric design capacity is refused in the window: lblDesignMsg shows and
            // nothing is sent.
            Click("button41");
            Assert.True(Get<Label>("lblDesignMsg").Visible);
            Get<TextBox>("txtDes").Text = "60000";
            // With 60000, 50000 and 12340 the write is accepted and the result line shows text
            // 543.
            Press("button41", 543);
            // The refused values never went out: the pack got the one write.
            Assert.Single(File.ReadAllLines(StandIn.Log), l => l.Contains("write 4 x3"));
            // Emptying the boxes before the read proves the values come back from the pack.
            foreach (var box in new[] { "txtDes", "txtFullCap", "txtRemain" }) Get<TextBox>(box).Text = "";
            Press("btn_ReadBatteryCapacity", 541);
            // The boxes can fill after the result line changes, hence the extra wait.
            Assert.True(StandIn.WaitFor(() => new[] { "txtDes", "txtFullCap", "txtRemain" }.Select(b => Get<TextBox>(b).Text).SequenceEqual(new[] { "60000", "50000", "12340" }), 5000));
        }

        [Fact]
        public void ParametersAreReadWrittenExportedAndImported()
        {
            Open();
            Login();
            // The read fills every parameter box first, so the export holds the pack's values to
            // restore later.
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
            // The export may finish after the click, so the file is polled.
            Assert.True(StandIn.WaitFor(() => File.Exists(file), 5000));
            string old1 = p1.Text, old61 = p61.Text;

            // Two boxes are changed, written, emptied and read back, which shows the write reached
            // the pack.
            p1.SelectedItem = "3.61";
            p61.SelectedItem = "42";
            Press("btnWriteParams", 543);
            p1.Text = p61.Text = "";
            Press("btnReadParams", 541);
            Assert.Equal(new[] { "3.61", "42" }, new[] { p1.Text, p61.Text });

            using (AnswerFileDialog(file))
            {
                // Import fills the boxes from the exported file, so they return to the values read
                // before the change without another read from the pack.
                Click("btnImportParams");
            }
            Assert.Equal(new[] { old1, old61 }, new[] { p1.Text, p61.Text });
        }

        [Fact]
        public void WritingIsRefusedWhileAParameterIsEmpty()
        {
            Open();
            Login();
            // Emptying parameter 61 must refuse the whole write: exactly one message containing
            // text 598, the red mark lblParamRed61, and no such write in StandIn's log.
            Get<ComboBox>("parameterText_61").Text = "";
            Click("btnWriteParams");
            Assert.Contains(LanguagePack.GetLanguageText(598), Assert.Single(_messages));
            Assert.True(Get<Label>("lblParamRed61").Visible);
            Assert.DoesNotContain("write 60 x61", File.ReadAllText(StandIn.Log));
        }

        [Fact]
        public void EveryKeystrokeInAParameterBoxKeepsOnlyWhatStartsAnItem()
        {
            Open();
            var box = Show<ComboBox>("parameterText_1");
            // 3 stays because some item starts with it; 39 is cut back to 3 because no item does.
            box.Text = "3";
            Assert.Equal("3", box.Text);
            box.Text = "39";
            Assert.Equal("3", box.Text);
            // A pick from the list, then typing again.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            box.SelectedIndex = 0;
            Assert.True(StandIn.WaitFor(() => { box.Text = "39"; return box.Text == "3"; }, 5000), box.Text);
        }

        [Fact]
        public void AReadWhoseReplyIsNotShownWithinTheWaitEndsAsATimeout()
        {
            Open();
            Login();
            var line = Waiting(_form);
            Click("btnReadParams");
            // The window's thread is busy from the send until the read has ended, so the reply is not shown in time.
            Assert.True(SpinWait.SpinUntil(() => !Form1.MonitorPauseEvent.WaitOne(0), 5000));
            Assert.True(Form1.MonitorPauseEvent.WaitOne(15000));
            string timeout = LanguagePack.GetLanguageText(79);
            Assert.True(StandIn.WaitFor(() => line.Text == timeout, 5000), line.Text);
        }

        [Fact]
        public void TheSerialNumberIsWritten()
        {
            Open();
            // Show selects the serial number's page; the written number must come back in
            // lblBarcode once monitoring reads it.
            Show<TextBox>("txtSN").Text = "SN-FORM1-0001";
            Press("btnWriteSn", 543);
            Monitor();
            Assert.True(StandIn.WaitFor(() => Get<Label>("lblBarcode").Text.Trim() == "SN-FORM1-0001", 10000));
        }

        [Fact]
        public void MonitoringShowsThePackAndAPackButtonShowsAnother()
        {
            Open();
            Monitor();
            // Any of the last three replies StandIn logged for pack 1 may be the one shown, since
            // polling goes on during the check. Value 1 times 0.01 goes to txtVolt with three
            // decimals, value 2 to txtSOC, and value 35 is cast to short before times 0.1, so
            // 0xFFF6 gives -10 and shows -1.0.
            Assert.True(StandIn.WaitFor(() => Enumerable.Reverse(FrmMainWindow.Replies(1, "read 0 x44")).Take(3).Any(r =>
                Cells().SequenceEqual(r.Skip(15).Take(16).Select(v => v + ""))
                && Get<TextBox>("txtVolt").Text == (r[1] * 0.01).ToString("f3")
                && Get<TextBox>("txtSOC").Text == r[2] + ""
                && Get<TextBox>("temp_MOS").Text == (((short)r[35]) * 0.1).ToString("f1")), 15000));
            Assert.Equal(LanguagePack.GetLanguageText(666), Get<Label>("lblcomm").Text);
            // Version and BMS serial number come from the read of 150 x20 after each good poll.
            Assert.True(StandIn.WaitFor(() => Get<Label>("lblVersion").Text.Trim().Length > 0 && Get<Label>("lblBarcode").Text.Trim().Length > 0, 5000));

            // btnPack2 selects the second controller address, index 1, and the cells must then
            // follow pack 2's replies.
            Click("btnPack2");
            Assert.Equal(1, Get<ComboBox>("cmbxControllerAddress").SelectedIndex);
            Assert.True(StandIn.WaitFor(() => Enumerable.Reverse(FrmMainWindow.Replies(2, "read 0 x44")).Take(3).Any(r =>
                Cells().SequenceEqual(r.Skip(15).Take(16).Select(v => v + ""))), 15000));
        }

        [Fact]
        public void AutoPollingFillsTheRealTimeListWithEveryPackAndClearEmptiesIt()
        {
            Open();
            // With auto-polling on, the list must show two distinct values in column 1, matching
            // the two packs StandIn was started with.
            Get<CheckBox>("chkAutopolling").Checked = true;
            Get<ComboBox>("cmbxPollingCount").SelectedIndex = 1;
            Monitor();
            var list = Get<ListView>("lstVwRealDatas");
            Assert.True(StandIn.WaitFor(() => list.Columns.Count > 1 && list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).Distinct().Count() == 2, 20000));
            Assert.Equal(LanguagePack.GetLanguageText(602), list.Columns[1].Text);
            // Clearing empties the list's items.
            Click("btn_ClearRealTimeData");
            Assert.Empty(list.Items);
        }

        [Fact]
        public void RowsAreStoredAutomaticallyAndSavedToExcel()
        {
            Open();
            Monitor();
            var count = Get<Label>("lblHasRecordCount");
            // The count leaves (0) once a row has been stored automatically; those rows are then
            // exported.
            Assert.True(StandIn.WaitFor(() => count.Text != "(0)", 15000));
            SaveThroughFrmSaveData(() => Click("btn_SaveRealTimeData"), Path.Combine(Path.GetTempPath(), "form1-realtime.xls"));
        }

        [Fact]
        public void AStoredTableIsExportedFromTheHistoryPage()
        {
            Open();
            Monitor();
            Assert.True(StandIn.WaitFor(() => Get<Label>("lblHasRecordCount").Text != "(0)", 15000));
            // Clicking btnListen again stops monitoring before the history page is used.
            Click("btnListen");
            var tables = Show<ListBox>("lstTableNames");
            // The table the rows were stored in must be listed and selected before the export.
            string table = Peek.Field<string>(_form, "_atuoSaveTableName");
            Assert.Contains(table, tables.Items.Cast<string>());
            tables.SelectedItem = table;
            SaveThroughFrmSaveData(() => Click("btnExportHistory"), Path.Combine(Path.GetTempPath(), "form1-history.xls"));
        }

        [Fact]
        public void TheSwitchButtonsChangeThePackAndItsStatus()
        {
            Open();
            Monitor();
            // Each pair is pressed off then on; the status label turns ControlDarkDark for off and
            // Highlight for on once a later poll shows it.
            foreach (var (on, off, label) in new[] { ("btnCharMosOn", "btnCharMosOff", "lblChargeMos"), ("btnDisCharMosOn", "btnDisCharMosOff", "lblDisChargeMos"), ("btnLimitOn", "btnLimitOff", "lblLimit") })
            {
                Press(off, 543);
                Assert.True(StandIn.WaitFor(() => Get<Label>(label).ForeColor == System.Drawing.SystemColors.ControlDarkDark, 10000), off);
                Press(on, 543);
                Assert.True(StandIn.WaitFor(() => Get<Label>(label).ForeColor == System.Drawing.SystemColors.Highlight, 10000), on);
            }
            Press("btnAudioOn", 543);
            Press("btnAudioOff", 543);
            // The audio commands have no label, so they are checked only through StandIn's log,
            // which must contain both byte strings.
            var log = File.ReadAllText(StandIn.Log);
            Assert.Contains("02 10 05", log);
            Assert.Contains("02 10 06", log);
        }

        [Fact]
        public void ShuttingDownStopsMonitoring()
        {
            Open();
            Monitor();
            // btnSleep ends with text 59 instead of 543; monitoring then stops by itself and
            // btnListen shows text 3 again.
            Press("btnSleep", 59);
            Assert.True(StandIn.WaitFor(() => !Peek.Field<bool>(_form, "_hasMonitorStart"), 5000));
            Assert.Equal(LanguagePack.GetLanguageText(3), Get<Button>("btnListen").Text);
            // Monitoring started again must show both MOS labels off.
            Monitor();
            Assert.True(StandIn.WaitFor(() => Get<Label>("lblChargeMos").ForeColor == System.Drawing.SystemColors.ControlDarkDark
                && Get<Label>("lblDisChargeMos").ForeColor == System.Drawing.SystemColors.ControlDarkDark, 10000));
        }

        [Fact]
        public void TheDataFolderIsOpened()
        {
            Open();
            // The run folder comes from BMSPACK_RUN or /tmp/bmspack; StandIn.Root/stubs/explorer
            // is put first on PATH, with ':' as separator, so an explorer started by the window is
            // found there.
            string log = Path.Combine(Environment.GetEnvironmentVariable("BMSPACK_RUN") ?? "/tmp/bmspack", "explorer.log");
            File.Delete(log);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(StandIn.Root, "stubs", "explorer") + ":" + path);
            try
            {
                var label = Show<Label>("lblOpenDir");
                // Label has no PerformClick, so the protected OnClick is invoked by reflection.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
                Assert.True(StandIn.WaitFor(() => File.Exists(log), 5000));
                // The log must name the program's Data folder under its base directory.
                Assert.Contains("explorer: " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), File.ReadAllText(log));
            }
            finally
            {
                // PATH is restored in finally even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void AWindowClosedWhileItMonitorsLeavesTheNextOneWorking()
        {
            Open();
            Monitor();
            // The window is closed while still monitoring; Open then replaces _form, so Dispose
            // only closes the second window.
            _form.Close();
            // A timer of the closed window that still calls into it throws on its pool thread, and that ends the run.
            Open();
            Monitor();
        }

        /// <summary>
        /// The admin controls follow the password box, so btnWriteParams being enabled stands for
        /// being logged in.
        /// </summary>
        private static bool LoggedIn(Form1 form) => Peek.Field<Button>(form, "btnWriteParams").Enabled;

        [Fact]
        public void OnAFreshInstallTheDefaultPasswordLogsInAndIsChanged()
        {
            // The string FreshInstall returns is used as the first password.
            string first = StandIn.FreshInstall();
            StandIn.NoLanguageLoaded();
            Open();
            // Typing alone logs in or out: the first password enables btnWriteParams and a wrong
            // one disables it.
            Get<TextBox>("txt_AdminPwd").Text = first;
            Assert.True(LoggedIn(_form));
            Get<TextBox>("txt_AdminPwd").Text = "wrong";
            Assert.False(LoggedIn(_form));
            Get<TextBox>("txt_AdminPwd").Text = first;
            // The timer fills and confirms the change-password dialog while btn_ModifyPwd's click
            // is running.
            using (Answer<VelsaVex.UpdatePwdForm>(d =>
            {
                Peek.Field<TextBox>(d, "txtOldPwd").Text = first;
                Peek.Field<TextBox>(d, "txtNewPwd").Text = "form1-new";
                Peek.Field<TextBox>(d, "txtConfirmPwd").Text = "form1-new";
                Peek.Field<Button>(d, "btnOk").PerformClick();
            }))
            {
                Click("btn_ModifyPwd");
            }
            // Exactly one message, text 1908, is shown, the box is emptied, and afterwards only
            // the new password logs in.
            Assert.Equal(new[] { LanguagePack.GetLanguageText(1908) }, _messages);
            Assert.Equal("", Get<TextBox>("txt_AdminPwd").Text);
            Get<TextBox>("txt_AdminPwd").Text = "form1-new";
            Assert.True(LoggedIn(_form));
            Get<TextBox>("txt_AdminPwd").Text = first;
            Assert.False(LoggedIn(_form));
        }

        [Fact]
        public void ChoosingAnotherLanguageRecaptionsTheWindow()
        {
            StandIn.NoLanguageLoaded();
            using (var form = new Form1())
            {
                // _form is set only so Get works; it is reset before the using disposes the
                // window, so Dispose does not close it again.
                _form = form;
                form.Show();
                var button = Get<Button>("btnOpenOrClose");
                foreach (var language in new[] { "English", "中文(简体)" })
                {
                    // tabPage2 is selected while the answer timer runs, and the wait needs the
                    // language name, the button caption and the waiting line all to match the
                    // chosen language.
                    using (Answer<VelsaVex.FrmChangeLanuage>(d => StandIn.ChooseLanguage(d, language)))
                    {
                        Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabPage2");
                        Assert.True(StandIn.WaitFor(() => LanguagePack.LanguageName == language && button.Text == LanguagePack.GetLanguageText(1)
                            && Waiting(form).Text == LanguagePack.GetLanguageText(593), 10000), language);
                    }
                }
                // Ending on 中文(简体), the open-port button keeps that language's caption.
                Assert.Equal("打开串口", button.Text);
                _form = null;
            }
        }
    }
}
