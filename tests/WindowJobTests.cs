using System;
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
                    Peek.Field<CheckBox>(form, "chk_DisPlayRealTimeData").Checked = true;
                    Peek.Field<CheckBox>(form, "chk_AutomaticStorage").Checked = true;
                    string saved = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RealTimeData");
                    if (Directory.Exists(saved)) Directory.Delete(saved, true);
                    Peek.Field<ComboBox>(form, "CmbxPackEnd").SelectedItem = "2";
                    Peek.Field<Button>(form, "btnListen").PerformClick();
                    Assert.True(StandIn.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["602"].Value + "").Distinct().Count() == 2, 30000));
                    Peek.Field<CheckBox>(form, "chk_DisPlayRealTimeData").Checked = false;
                    Assert.Single(Directory.GetFiles(saved, "*.xls"));
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True(DateTime.TryParse(r.Cells["601"].Value + "", out _)));

                    string file = Path.Combine(Path.GetTempPath(), "grid-test.xls");
                    CommonMethod.SaveGridToExcel(grid, file);
                    using (var fs = File.OpenRead(file))
                    {
                        var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                        Assert.Equal(grid.Columns[1].HeaderText, sheet.GetRow(0).GetCell(1).StringCellValue);
                        Assert.Equal(grid.Rows.Count, sheet.LastRowNum);
                        Assert.Equal(grid.Rows[0].Cells[5].Value + "", sheet.GetRow(1).GetCell(5).StringCellValue);
                        Assert.Equal(grid.Rows[0].Cells["601"].Value + "", sheet.GetRow(1).GetCell(grid.Columns["601"].Index).StringCellValue);
                    }
                    Peek.Call(form, "Btn_ClearRealTimeData_Click", null, EventArgs.Empty);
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
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var msg in Application.OpenForms.OfType<VelsaVex.FrmMsg>().ToList()) msg.Close();
            };
            timer.Start();
            return timer;
        }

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
                string key = Peek.Field<string>(form, "_encryptKey");
                Assert.True(Encryption.Instance.SavePwdConfig("first-pass", key));
                var pwd = Peek.Field<TextBox>(form, "txt_AdminPwd");
                var write = Peek.Field<Button>(form, "button8");
                pwd.Text = "first-pass";
                Assert.True(write.Enabled);
                pwd.Text = "wrong";
                Assert.False(write.Enabled);

                Assert.False(ChangePassword(key, "wrong", "second-pass", "second-pass"));
                Assert.False(ChangePassword(key, "first-pass", "second-pass", "other"));
                Assert.True(ChangePassword(key, "first-pass", "second-pass", "second-pass"));
                pwd.Text = "second-pass";
                Assert.True(write.Enabled);
                pwd.Text = "first-pass";
                Assert.False(write.Enabled);
            }
        }

        [Fact]
        public void OnAFreshInstallTheDefaultPasswordIsChanged()
        {
            string first = StandIn.FreshInstall();
            using (var form = new VelsaVex.Form1())
            using (CloseMessageBoxes())
            {
                string key = Peek.Field<string>(form, "_encryptKey");
                Assert.True(ChangePassword(key, first, "third-pass", "third-pass"));
            }
        }

        [Fact]
        public void ChoosingAnotherLanguageRecaptionsTheWindow()
        {
            using (var form = new VelsaVex.Form1())
            {
                form.Show();
                using (var dlg = new VelsaVex.FrmChangeLanuage { LanguageName = LanguagePack.LanguageName })
                {
                    Assert.Equal(new[] { "中文(简体)", "English" }, Peek.Field<ComboBox>(dlg, "cmbLanguage").Items.Cast<string>());
                }
                var button = Peek.Field<Button>(form, "btnOpenOrClose");
                Peek.Call(form, "LoadLanguage", "English");
                StandIn.WaitFor(() => false, 600);
                string english = button.Text;
                Peek.Call(form, "LoadLanguage", "中文(简体)");
                StandIn.WaitFor(() => false, 600);
                Assert.Equal(LanguagePack.GetLanguageText(1), button.Text);
                Assert.NotEqual(english, button.Text);
            }
        }
    }
}
