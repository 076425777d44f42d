/*
 * Drives VelsaVex.Form1 through its handlers, called with Peek.Call, and reads its controls with
 * Peek.Field: the real-time grid and its .xls files, read back with NPOI's HSSFWorkbook, the
 * administrator password through UpdatePwdForm, and the language change and parameter import.
 * FrmMainWindow.Answer, held open by a using block, answers the dialog a handler opens, such as a
 * file dialog given a path. A timer from CloseMessageBoxes closes FrmMsg boxes so a modal loop
 * returns to the test. StandIn.WaitFor polls for results that appear after the called handler
 * returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MireRex;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The real-time grid with its Excel file, the administrator login and password change, and
    /// the language change.
    /// </summary>
    public class WindowJobTests
    {
        [Fact]
        public void TheGridGetsARowPerPackAndSavesToExcel()
        {
            StandIn.Start();
            try
            {
                var form = StandIn.OpenWindow();
                try
                {
                    var grid = Peek.Field<DataGridView>(form, "dgv_RealTimeData");
                    // Both boxes are checked before listening, so rows reach the grid and are also
                    // stored to file automatically.
                    Peek.Field<CheckBox>(form, "chk_DisPlayRealTimeData").Checked = true;
                    Peek.Field<CheckBox>(form, "chk_AutomaticStorage").Checked = true;
                    string saved = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RealTimeData");
                    // The folder is removed first, so the count of exactly one .xls below counts
                    // only this run's file.
                    if (Directory.Exists(saved)) Directory.Delete(saved, true);
                    // Range end 2 gives rows from two packs, told apart by column 602.
                    Peek.Field<ComboBox>(form, "CmbxPackEnd").SelectedItem = "2";
                    Peek.Field<Button>(form, "btnListen").PerformClick();
                    // A pack may have several rows; only the distinct values of column 602 must
                    // reach 2.
                    Assert.True(StandIn.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["602"].Value + "").Distinct().Count() == 2, 30000));
                    Assert.True(StandIn.WaitFor(() => Directory.Exists(saved) && Directory.GetFiles(saved, "*.xls").Length == 1, 10000));
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True(DateTime.TryParse(r.Cells["601"].Value + "", out _)));

                    // "Save real-time data" stops the display and saves the grid to the file the user names.
                    string file = Path.Combine(Path.GetTempPath(), "grid-test.xls");
                    // Deleting first means the file read below can only be the one this save
                    // wrote.
                    if (File.Exists(file)) File.Delete(file);
                    // While the block is open, the save handler's file dialog gets this path
                    // without a user.
                    using (FrmMainWindow.Answer(FrmMainWindow.FileDialog(file)))
                    {
                        Peek.Call(form, "Btn_SaveRealTimeData_Click", null, EventArgs.Empty);
                    }
                    using (var fs = File.OpenRead(file))
                    {
                        var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                        Assert.Equal(grid.Columns[1].HeaderText, sheet.GetRow(0).GetCell(1).StringCellValue);
                        // Sheet row 0 holds the headers and data starts at row 1, so the
                        // zero-based LastRowNum equals the grid's row count: 4 grid rows end at
                        // sheet row 4.
                        Assert.Equal(grid.Rows.Count, sheet.LastRowNum);
                        Assert.Equal(grid.Rows[0].Cells[5].Value + "", sheet.GetRow(1).GetCell(5).StringCellValue);
                        // Cells are compared as text, and column 601 is found by its grid index,
                        // so sheet columns line up with grid columns.
                        Assert.Equal(grid.Rows[0].Cells["601"].Value + "", sheet.GetRow(1).GetCell(grid.Columns["601"].Index).StringCellValue);
                    }
                    Peek.Call(form, "Btn_ClearRealTimeData_Click", null, EventArgs.Empty);
                    // Clearing empties the grid at once, with no wait.
                    Assert.Equal(0, grid.Rows.Count);
                }
                finally
                {
                    StandIn.CloseWindow(form);
                }
            }
            finally
            {
                StandIn.Stop();
            }
        }

        /// <summary>
        /// Closes the window's message boxes as a user would, so a modal one does not hold the test.
        /// </summary>
        private static Timer CloseMessageBoxes()
        {
            // A Windows Forms timer ticks on the UI thread even while a modal box runs its own
            // message loop, so it can close that box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the list first, as closing a form removes it from
                // Application.OpenForms during the loop.
                foreach (var msg in Application.OpenForms.OfType<VelsaVex.FrmMsg>().ToList()) msg.Close();
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Fills the three boxes of an UpdatePwdForm built with the key, presses OK through its
        /// handler and returns PwdChanged; the dialog is disposed whatever the result.
        /// </summary>
        private static bool ChangePassword(string key, string old, string pwd, string confirm)
        {
            using (var dlg = new VelsaVex.UpdatePwdForm(key))
            {
                Peek.Field<TextBox>(dlg, "txtOldPwd").Text = old;
                Peek.Field<TextBox>(dlg, "txtNewPwd").Text = pwd;
                Peek.Field<TextBox>(dlg, "txtConfirmPwd").Text = confirm;
                Peek.Call(dlg, "btnOk_Click", null, EventArgs.Empty);
                return dlg.PwdChanged;
            }
        }

        [Fact]
        public void AChangedPasswordLogsInAndTheOldOneNoLonger()
        {
            using (var form = new VelsaVex.Form1())
            using (CloseMessageBoxes())
            {
                form.Show();
                // The window's key; the saved password and the dialog must use this same key.
                string key = Peek.Field<string>(form, "_encryptKey");
                // Saves a known password, so the test does not rest on one stored earlier.
                Assert.True(Encryption.Instance.SavePwdConfig("first-pass", key));
                var pwd = Peek.Field<TextBox>(form, "txt_AdminPwd");
                var write = Peek.Field<Button>(form, "button8");
                // The write button is enabled only while the box holds the saved password; any
                // other text disables it.
                pwd.Text = "first-pass";
                Assert.True(write.Enabled);
                pwd.Text = "wrong";
                Assert.False(write.Enabled);
                pwd.Text = "test";
                Assert.False(write.Enabled);

                // A wrong old password or a confirmation that differs changes nothing; only both
                // right succeed.
                Assert.False(ChangePassword(key, "wrong", "second-pass", "second-pass"));
                Assert.False(ChangePassword(key, "first-pass", "second-pass", "other"));
                Assert.True(ChangePassword(key, "first-pass", "second-pass", "second-pass"));
                // After the change, the new password enables writing and the old one no longer
                // does.
                pwd.Text = "second-pass";
                Assert.True(write.Enabled);
                pwd.Text = "first-pass";
                Assert.False(write.Enabled);
            }
        }

        [Fact]
        public void OnAFreshInstallTheDefaultPasswordIsChanged()
        {
            // FreshInstall returns the first password, which serves as the old one; the window is
            // never shown here.
            string first = StandIn.FreshInstall();
            using (var form = new VelsaVex.Form1())
            using (CloseMessageBoxes())
            {
                string key = Peek.Field<string>(form, "_encryptKey");
                Assert.True(ChangePassword(key, first, "third-pass", "third-pass"));
            }
        }

        [Fact]
        public void ChoosingAnotherLanguageRecaptionsTheWindowAlsoAfterAnImport()
        {
            using (var form = new VelsaVex.Form1())
            {
                form.Show();
                var tabs = Peek.Field<TabControl>(form, "tabControl1");
                tabs.SelectedTab = Peek.Field<TabPage>(form, "tabpgParamsSetting");
                string file = Path.Combine(Path.GetTempPath(), "language-import.xml");
                // A parameter file with one Param, index 1, set to 9.99.
                File.WriteAllText(file, "<Params><Param Index=\"1\">9.99</Param></Params>");
                using (FrmMainWindow.Answer(FrmMainWindow.FileDialog(file)))
                {
                    Peek.Call(form, "Button31_Click", null, EventArgs.Empty);
                }
                Assert.True(StandIn.WaitFor(() => Peek.Field<Label>(form, "lblParamRed1").Visible, 5000));
                var status = Peek.Field<Label>(form, "label181");
                // status.Text is passed as the message, so a failure shows what the label held.
                Assert.True(StandIn.WaitFor(() => status.Text == LanguagePack.GetLanguageText(593), 5000), status.Text);

                var button = Peek.Field<Button>(form, "btnOpenOrClose");
                var captions = new List<string>();
                foreach (var language in new[] { "English", "中文(简体)" })
                {
                    // Answers the FrmChangeLanuage dialog by choosing the language in it.
                    using (FrmMainWindow.Answer((f => f is VelsaVex.FrmChangeLanuage, f => StandIn.ChooseLanguage(f, language))))
                    {
                        // Only a "done" text shown after the change began is the change's own,
                        // not the import's or the previous change's.
                        int shown = Peek.Field<int>(form, "_waitingShowId");
                        // Selecting tabPage5 is the only step in the block, so it is what brings
                        // up the language dialog.
                        tabs.SelectedTab = Peek.Field<TabPage>(form, "tabPage5");
                        // Waits for a newer _waitingShowId, the chosen language name, the button
                        // caption in that language and status text 593.
                        Assert.True(StandIn.WaitFor(() => Peek.Field<int>(form, "_waitingShowId") > shown && LanguagePack.LanguageName == language && button.Text == LanguagePack.GetLanguageText(1)
                            && status.Text == LanguagePack.GetLanguageText(593), 15000), language);
                    }
                    captions.Add(button.Text);
                }
                // The two languages must give the button different captions.
                Assert.NotEqual(captions[0], captions[1]);
                // No control may hold a handle made on another thread after the changes.
                Assert.Empty(VelsaVexFaultTests.ForeignHandles(form));
            }
        }

        [Fact]
        public void ImportingAFileThatIsNotXmlSaysItFailed()
        {
            using (var form = new VelsaVex.Form1())
            {
                form.Show();
                string file = Path.Combine(Path.GetTempPath(), "not-xml-import.xml");
                // Plain text that is not XML, under a .xml name.
                File.WriteAllText(file, "P01=3.55");
                using (FrmMainWindow.Answer(FrmMainWindow.FileDialog(file)))
                {
                    Peek.Call(form, "Button31_Click", null, EventArgs.Empty);
                }
                var status = Peek.Field<Label>(form, "label181");
                // A failed import must set status text 65.
                Assert.True(StandIn.WaitFor(() => status.Text == LanguagePack.GetLanguageText(65), 5000), status.Text);
            }
        }
    }
}
