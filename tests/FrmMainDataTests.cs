/*
 * Drives FrmMain through its Modbus monitoring with automatic storage on, then checks the
 * real-time list, its clear button and two Excel exports read back with NPOI. Record turns storage
 * on, starts monitoring, waits for the saved-row count the window shows, and then turns storage
 * off and stops monitoring. Each test compares that count, read by Saved, with the data rows that
 * Sheet finds in the exported workbook. FrmMainWindow.SaveData answers the save dialogs while an
 * export button runs, so every export press sits inside its using block.
 */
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
    /// FrmMain's real-time list, its automatic storage to SQLite and the exports to Excel through FrmSaveData.
    /// </summary>
    public class FrmMainDataTests
    {
        /// <summary>
        /// Monitors with automatic storage on until the window counts this many saved rows, then turns
        /// storage off and stops, as a user does.
        /// </summary>
        private static void Record(FrmMain form, int rows)
        {
            Peek.Field<CheckBox>(form, "chk_AutoSave").Checked = true;
            FrmMainWindow.Monitor(form);
            // Waits up to 20 seconds for the window's saved-row label to reach rows; if it
            // doesn't, the assert fails.
            Assert.True(StandIn.WaitFor(() => Saved(form) >= rows, 20000));
            // Storage is turned off before btnListen is pressed a second time, which stops the
            // monitoring that Monitor started.
            Peek.Field<CheckBox>(form, "chk_AutoSave").Checked = false;
            FrmMainWindow.Press(form, "btnListen");
        }

        /// <summary>The count of stored rows the window shows, e.g. "(12)".</summary>
        private static int Saved(FrmMain form)
        {
            // Trim removes both parentheses, so "(12)" gives 12; text that still doesn't parse
            // leaves n at 0.
            int.TryParse(Peek.Field<Label>(form, "lblHasRecordCount").Text.Trim('(', ')'), out int n);
            return n;
        }

        /// <summary>Rows of sheet "address1" of an exported workbook, header first.</summary>
        private static string[][] Sheet(string file)
        {
            using (var fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheet("address1");
                // LastRowNum is zero-based, so a header plus 3 data rows gives LastRowNum 3, and
                // Range(0, 4) reads all four rows.
                return Enumerable.Range(0, sheet.LastRowNum + 1)
                    .Select(i => sheet.GetRow(i).Cells.Select(c => c.StringCellValue).ToArray()).ToArray();
            }
        }

        [Fact]
        public void RealTimeRowsShowClearAndAreStoredAndSavedToExcel()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                var list = Peek.Field<ListViewNf>(form, "lstVwRealDatas");
                Peek.Field<CheckBox>(form, "chk_DisPlayRealTimeData").Checked = true;
                Record(form, 3);
                // Real-time display was checked before recording, so the list fills while
                // monitoring runs; two rows are enough to check the column caption and a sub-item.
                Assert.True(StandIn.WaitFor(() => list.Items.Count >= 2, 10000));
                Assert.Equal(LanguagePack.GetLanguageText(601), list.Columns[0].Text);
                Assert.Equal("1", list.Items[0].SubItems[1].Text);
                FrmMainWindow.Press(form, "btn_ClearRealTimeData");
                // Clearing empties only the on-screen list: the export below still holds every
                // saved row, since its row count must equal Saved.
                Assert.Empty(list.Items);

                string file = Path.Combine(Path.GetTempPath(), "frmmain-realtime.xls");
                using (FrmMainWindow.SaveData(file))
                {
                    FrmMainWindow.Press(form, "btn_SaveRealTimeData");
                }
                var rows = Sheet(file);
                Assert.Equal(LanguagePack.GetLanguageText(601), rows[0][0]);
                // Only one header row sits on top, so a sheet of 4 rows matches a saved count of
                // 3.
                Assert.Equal(Saved(form), rows.Length - 1);
                Assert.All(rows.Skip(1), r => Assert.Equal("1", r[1]));
            });
        }

        [Fact]
        public void HistoryListsTheStoredTablesAndExportsOne()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                Record(form, 2);
                var tabs = Peek.Field<TabControl>(form, "tabControl1");
                var names = Peek.Field<ListBox>(form, "lstTableNames");
                tabs.SelectedTab = Peek.Field<TabPage>(form, "tbPageExportHistory");
                // The table that automatic storage wrote to must come to appear in the history
                // list before it can be selected and exported.
                string table = Peek.Field<string>(form, "_atuoSaveTableName");
                Assert.True(StandIn.WaitFor(() => names.Items.Contains(table), 5000));
                names.SelectedItem = table;
                string file = Path.Combine(Path.GetTempPath(), "frmmain-history.xls");
                using (FrmMainWindow.SaveData(file))
                {
                    FrmMainWindow.Press(form, "btnExportHistory");
                }
                Assert.Equal(Saved(form), Sheet(file).Length - 1);

                // Saved again over that file (the file dialog asks before replacing it), it holds the rows once.
                using (FrmMainWindow.Answer((f => f is FrmSaveData, f => Peek.Field<Button>(f, "btnOK").PerformClick()), FrmMainWindow.FileDialog(file),
                    (f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick())))
                {
                    // The second export over the same file goes through the replace confirmation;
                    // the row count still equal to Saved shows the rows were written once and not
                    // appended.
                    FrmMainWindow.Press(form, "btnExportHistory");
                }
                Assert.Equal(Saved(form), Sheet(file).Length - 1);
            });
        }
    }
}
