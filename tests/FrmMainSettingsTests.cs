/*
 * Exercises FrmMain's stored-record page, BMS clock, serial-number writes, administrator password
 * and language switch, against StandIn or, for the password and language tests, with no StandIn
 * running. Each write is awaited as one more reply in StandIn's log (FrmMainWindow.Count and
 * WaitForReplies) rather than by a fixed delay. ShowStorePage puts back tbPageStore, which the
 * window removes from its tabs on load, so Press can select the page that holds btnReadStore and
 * the clock buttons. Sheet reads an exported workbook back, and LastWaitingText reads FrmBase's
 * private waiting label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BMS_CANBUS;
using BMSEnergyStorageStation;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FrmMain's stored records, BMS clock, serial numbers, administrator login, password and language.
    /// </summary>
    public class FrmMainSettingsTests
    {
        /// <summary>
        /// The window takes its stored-records page (records, BMS clock) out of its tabs when it loads
        /// (LoadParamsSettingPage), so a user of this version never reaches it; the tests put the page
        /// back where the designer has it to press its buttons.
        /// </summary>
        private static void ShowStorePage(FrmMain form) =>
            Peek.Field<TabControl>(form, "tabControl1").TabPages.Add(Peek.Field<TabPage>(form, "tbPageStore"));

        [Fact]
        public void StoredRecordsAreReadToTheEndAndSavedToExcel()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                var list = Peek.Field<ListViewNf>(form, "lstVwStore");
                // Replies already logged for the record read are counted first, so that records
                // below counts only this test's reads.
                int reads = FrmMainWindow.Count("read 200 x34");
                ShowStorePage(form);
                FrmMainWindow.Press(form, "btnReadStore");
                // Records are read until the stand-in answers "no more data" (exception 5) twice.
                Assert.True(StandIn.WaitFor(() => File.ReadAllLines(StandIn.Log).Count(l => l.Contains("write 200 x1") && l.Contains("exception 5")) >= 2, 60000));
                int records = FrmMainWindow.Count("read 200 x34") - reads;
                Assert.True(records > 0);
                // The list must end with one row per 34-register read counted above.
                Assert.True(StandIn.WaitFor(() => list.Items.Count == records, 5000));
                // Once reading is over, the waiting line shows text 660.1.
                Assert.True(StandIn.WaitFor(() => LastWaitingText(form) == LanguagePack.GetLanguageText(660.1), 5000));

                string file = Path.Combine(Path.GetTempPath(), "frmmain-store.xls");
                // The file is deleted first so that Sheet returns null until this export has
                // written it.
                if (File.Exists(file)) File.Delete(file);
                using (FrmMainWindow.Answer(FrmMainWindow.FileDialog(file)))
                {
                    FrmMainWindow.Press(form, "btnSaveStore");
                    // The window writes the file on a pool thread: it is read once it holds every record.
                    Assert.True(StandIn.WaitFor(() => Sheet(file)?.LastRowNum == records, 10000));
                }
                var sheet = Sheet(file);
                // Header cell 1 matches the list's second column caption, and row 1 cell 0 matches
                // the first item's first sub-item, so the export keeps the list's column and row
                // order.
                Assert.Equal(list.Columns[1].Text, sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal(list.Items[0].SubItems[0].Text, sheet.GetRow(1).GetCell(0).StringCellValue);
            });
        }

        /// <summary>The first sheet of a saved workbook, or null while the file is missing or still being written.</summary>
        private static NPOI.SS.UserModel.ISheet Sheet(string file)
        {
            try
            {
                // Returning from inside using still disposes the stream, but by then the
                // HSSFWorkbook constructor has read it.
                using (var fs = File.OpenRead(file)) return new HSSFWorkbook(fs).GetSheetAt(0);
            }
            catch (Exception)
            {
                // Any exception, such as a missing file or one still being written, counts as not
                // ready, so WaitFor keeps polling.
                return null;
            }
        }

        /// <summary>
        /// _lblWaiting is declared on FrmBase, so the field is looked up on that type and not on
        /// FrmMain.
        /// </summary>
        private static string LastWaitingText(FrmMain form) =>
            ((Label)typeof(FrmBase).GetField("_lblWaiting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Text;

        [Fact]
        public void BmsClockIsSetToThePcAndReadBack()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                // The clock write is logged as 3 registers from 56; counting first lets
                // WaitForReplies wait for exactly one more reply.
                int writes = FrmMainWindow.Count("write 56 x3");
                ShowStorePage(form);
                FrmMainWindow.Press(form, "btnWriteBmsTime");
                FrmMainWindow.WaitForReplies("write 56 x3", writes);
                var clock = Peek.Field<Label>(form, "lblBmsTime");
                // Cleared so that the wait below can't pass on text shown before the read.
                clock.Text = "";
                FrmMainWindow.Press(form, "btnReadBmsTime");
                // The shown time must parse in exactly this format and lie within 5 seconds of
                // now; if it doesn't, the label text becomes the assert's message.
                Assert.True(StandIn.WaitFor(() => DateTime.TryParseExact(clock.Text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var shown)
                    && Math.Abs((shown - DateTime.Now).TotalSeconds) <= 5, 10000), clock.Text);
            });
        }

        [Fact]
        public void SerialNumbersAreWrittenAndReadBack()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                // The rows show because the exe's config says sn=1 and pksn=1.
                Assert.Equal(43, Peek.Field<TableLayoutPanel>(form, "tbpnlBarcode").Height);
                Assert.Equal(43, Peek.Field<TableLayoutPanel>(form, "tbpnlPkSn").Height);
                // Login saves and types an administrator password, which enables the write buttons
                // used below.
                FrmMainWindow.Login(form);
                Peek.Field<TextBox>(form, "txtSN").Text = "SN-FRMMAIN-01";
                int writes = FrmMainWindow.Count("write 160 x10");
                FrmMainWindow.Press(form, "btnWriteSn");
                FrmMainWindow.WaitForReplies("write 160 x10", writes);

                var packSn = Peek.Field<TextBox>(form, "txtPkSn");
                packSn.Text = "PK-FRMMAIN-02";
                // The serial number is written as 10 registers at 160 and the pack serial as 10 at
                // 170, together the 160..179 range that monitoring reads back later.
                writes = FrmMainWindow.Count("write 170 x10");
                FrmMainWindow.Press(form, "btnPkSnWrite");
                FrmMainWindow.WaitForReplies("write 170 x10", writes);
                // Cleared before the read, so only a value read back can satisfy the wait.
                packSn.Text = "";
                FrmMainWindow.Press(form, "btnPkSnRead");
                // The read-back text can carry padding, so NUL characters and spaces are trimmed
                // before comparing.
                Assert.True(StandIn.WaitFor(() => packSn.Text.Trim('\0', ' ') == "PK-FRMMAIN-02", 10000));

                // Monitoring shows both as the BMS now reports them (registers 160..179).
                FrmMainWindow.Monitor(form);
                Assert.True(StandIn.WaitFor(() => Peek.Field<Label>(form, "lblBarcode").Text.Trim('\0', ' ') == "SN-FRMMAIN-01"
                    && Peek.Field<Label>(form, "lblPackSn").Text.Trim('\0', ' ') == "PK-FRMMAIN-02", 10000));
            });
        }

        [Fact]
        public void OnAFreshInstallTheDefaultPasswordLogsInAndIsChanged()
        {
            // FreshInstall returns the first password, which enables the write buttons as soon as
            // it is typed.
            string first = StandIn.FreshInstall();
            StandIn.NoLanguageLoaded();
            FrmMainWindow.Run(null, form =>
            {
                var pwd = Peek.Field<TextBox>(form, "txt_AdminPwd");
                var write = Peek.Field<Button>(form, "btnWriteParams");
                pwd.Text = first;
                // Typing alone changes the state: the right password enables btnWriteParams and
                // btnWriteSn, and other text disables btnWriteParams and btnPkSnWrite.
                Assert.True(write.Enabled);
                Assert.True(Peek.Field<Button>(form, "btnWriteSn").Enabled);
                pwd.Text = "frmmain-wrong";
                Assert.False(write.Enabled);
                Assert.False(Peek.Field<Button>(form, "btnPkSnWrite").Enabled);

                var messages = new List<string>();
                // Two dialogs are answered: the password form is filled with the old, new and
                // confirmed password, and the message that follows is recorded.
                using (FrmMainWindow.Answer((f => f is VelsaVex.UpdatePwdForm, f =>
                {
                    Peek.Field<TextBox>(f, "txtOldPwd").Text = first;
                    Peek.Field<TextBox>(f, "txtNewPwd").Text = "frmmain-second";
                    Peek.Field<TextBox>(f, "txtConfirmPwd").Text = "frmmain-second";
                    Peek.Field<Button>(f, "btnOk").PerformClick();
                }), FrmMainWindow.Message(messages)))
                {
                    // The current password is typed back into the box before btn_ModifyPwd is
                    // pressed.
                    pwd.Text = first;
                    FrmMainWindow.Press(form, "btn_ModifyPwd");
                }
                // Exactly one message appears after the change, and it is text 1908.
                Assert.Equal(new[] { LanguagePack.GetLanguageText(1908) }, messages);
                // After the change the box is emptied and the writes stay locked until the new
                // password is typed; the first password no longer enables them.
                Assert.Equal("", pwd.Text);
                Assert.False(write.Enabled);
                pwd.Text = "frmmain-second";
                Assert.True(write.Enabled);
                pwd.Text = first;
                Assert.False(write.Enabled);
            });
        }

        [Fact]
        public void ChoosingAnotherLanguageRecaptionsTheWindow()
        {
            StandIn.NoLanguageLoaded();
            FrmMainWindow.Run(null, form =>
            {
                string first = LanguagePack.LanguageName;
                // Picks any listed language other than the current one.
                string other = LanguagePack.LanguageNameList.First(n => n != first);
                var button = Peek.Field<Button>(form, "btnOpenOrClose");
                string before = button.Text;
                using (FrmMainWindow.Answer((f => f is VelsaVex.FrmChangeLanuage, f => StandIn.ChooseLanguage(f, other))))
                {
                    var tabs = Peek.Field<TabControl>(form, "tabControl1");
                    // Selecting tabPage2 brings up the language dialog, and the tab stays on
                    // another page, as the next assert checks.
                    tabs.SelectedTab = Peek.Field<TabPage>(form, "tabPage2");
                    Assert.NotEqual(Peek.Field<TabPage>(form, "tabPage2"), tabs.SelectedTab);
                    // Waits until the language has switched, the button has a new caption and
                    // _isChangingLanguage is cleared, so the captions checked below are final.
                    Assert.True(StandIn.WaitFor(() => LanguagePack.LanguageName == other && button.Text != before
                        && !Peek.Field<bool>(form, "_isChangingLanguage"), 10000));
                }
                // Both captions now match texts 1 and 612 in the new language.
                Assert.Equal(LanguagePack.GetLanguageText(1), button.Text);
                Assert.Equal(LanguagePack.GetLanguageText(612), Peek.Field<GroupBox>(form, "grpbxVol").Text);
            });
        }
    }
}
