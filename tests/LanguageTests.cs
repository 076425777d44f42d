/*
 * Checks the static LanguagePack classes against the shipped language sheet: loading a language
 * picks its column, and one pass over a form's controls sets each caption by the control's tag id,
 * by form-and-control name, or by a numbered name pattern. Every test calls LoadLanguage first
 * because the pack is static and shared between tests, which run one after another with no fixed
 * order. Two tests add a row by hand and run two passes, to show that the id tagged on the first
 * pass finds the same row on the second.
 */
using System.Windows.Forms;
using MireRex;
using ZenriRen;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MireRex.LanguagePack (and BMSEnergyStorageStation.LanguagePack, which FrmMain and Form1 load)
    /// on the shipped sheet Config/Language/Language.xls.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void TextsComeFromTheChosenLanguageColumn()
        {
            // Both sheet columns are listed in sheet order whichever one is loaded; the loaded one
            // only decides which texts GetLanguageText returns.
            LanguagePack.LoadLanguage("中文(简体)");
            Assert.Equal(new[] { "中文(简体)", "English" }, LanguagePack.LanguageNameList);
            Assert.Equal("通讯超时", LanguagePack.GetLanguageText(79));
            string chinese = LanguagePack.GetLanguageText(1);
            LanguagePack.LoadLanguage("English");
            // Ids stay the same across languages, so the same id 1 giving a different text shows
            // the column really changed.
            Assert.NotEqual(chinese, LanguagePack.GetLanguageText(1));
            Assert.Equal("English", LanguagePack.LanguageName);
        }

        [Fact]
        public void ControlsAreCaptionedByIdByNameAndByNumberedPattern()
        {
            LanguagePack.LoadLanguage("中文(简体)");
            using (var form = new Form { Name = "Form1" })
            {
                var byName = new Button { Name = "btnListen" };
                // The tag "Form1.lblVoltCell|3" is looked up as the row "Form1.lblVoltCell|N", and
                // that row's text is formatted with 3 as its argument.
                var numbered = new Label { Name = "lblVoltCell3", Tag = "Form1.lblVoltCell|3" };
                // An id the sheet has no row for empties the text and drops the tag, rather than
                // leaving "old" in place.
                var unknown = new Label { Text = "old", Tag = 999999.0 };
                form.Controls.AddRange(new Control[] { byName, numbered, unknown });
                LanguagePack.LanguageShowToUi(form, form.Controls, true);
                Assert.Equal(LanguagePack.GetLanguageText(3), byName.Text);
                // A control found by name is tagged with its row id, stored as a double (3.0), so
                // later passes can find it by id.
                Assert.Equal(3.0, byName.Tag);
                Assert.Equal(string.Format(LanguagePack.GetLanguageEntityBySearchName("Form1.lblVoltCell|N").Text, 3), numbered.Text);
                Assert.Contains("3", numbered.Text);
                Assert.Equal("", unknown.Text);
                Assert.Null(unknown.Tag);
            }
        }

        [Fact]
        public void AGridWithACheckBoxColumnGetsItsHeaders()
        {
            LanguagePack.LoadLanguage("English");
            using (var form = new Form { Name = "Form1" })
            {
                var grid = new DataGridView();
                // The check box column comes first, so the pass must carry on past it to reach the
                // tagged text column after it.
                grid.Columns.Add(new DataGridViewCheckBoxColumn());
                grid.Columns.Add(new DataGridViewTextBoxColumn { Tag = 79.0 });
                form.Controls.Add(grid);
                LanguagePack.LanguageShowToUi(form, form.Controls, true);
                Assert.Equal(LanguagePack.GetLanguageText(79), grid.Columns[1].HeaderText);
            }
        }

        /// <summary>
        /// A control-text row with an id tags the control it captions with that id; the next pass
        /// (as after a change of language) finds the row again by that id.
        /// </summary>
        [Fact]
        public void AControlCaptionedByAControlTextRowWithAnIdKeepsItsCaptionOnTheNextPass()
        {
            LanguagePack.LoadLanguage("English");
            // The row is added straight into the loaded pack, so the second pass can only find it
            // by the id the first pass tagged on the label.
            LanguagePack.ControlLanguagePack.Add(new TextLanguageEntity { Id = 999998, TextType = "ControlText", ControlName = "Form1.lblRow", Text = "Row" });
            using (var form = new Form { Name = "Form1" })
            {
                var label = new Label { Name = "lblRow" };
                form.Controls.Add(label);
                LanguagePack.LanguageShowToUi(form, form.Controls, true);
                LanguagePack.LanguageShowToUi(form, form.Controls, true);
                Assert.Equal("Row", label.Text);
            }
        }

        [Fact]
        public void FrmMainsPackKeepsTheCaptionOfAControlTextRowWithAnIdOnTheNextPass()
        {
            // The same check against the second LanguagePack class, with the form named FrmMain to
            // match the row's ControlName.
            BMSEnergyStorageStation.LanguagePack.LoadLanguage("English");
            BMSEnergyStorageStation.LanguagePack.ControlLanguagePack.Add(new BMSEnergyStorageStation.TextLanguageEntity { Id = 999998, TextType = "ControlText", ControlName = "FrmMain.lblRow", Text = "Row" });
            using (var form = new Form { Name = "FrmMain" })
            {
                var label = new Label { Name = "lblRow" };
                form.Controls.Add(label);
                BMSEnergyStorageStation.LanguagePack.LanguageShowToUi(form, form.Controls, true);
                BMSEnergyStorageStation.LanguagePack.LanguageShowToUi(form, form.Controls, true);
                Assert.Equal("Row", label.Text);
            }
        }
    }
}
