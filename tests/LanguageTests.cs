using System.Windows.Forms;
using MireRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MireRex.LanguagePack on the shipped sheet Config/Language/Language.xls.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void TextsComeFromTheChosenLanguageColumn()
        {
            LanguagePack.LoadLanguage("中文(简体)");
            Assert.Equal(new[] { "中文(简体)", "English" }, LanguagePack.LanguageNameList);
            Assert.Equal("通讯超时", LanguagePack.GetLanguageText(79));
            string chinese = LanguagePack.GetLanguageText(1);
            LanguagePack.LoadLanguage("English");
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
                var numbered = new Label { Name = "lblVoltCell3", Tag = "Form1.lblVoltCell|3" };
                var unknown = new Label { Text = "old", Tag = 999999.0 };
                form.Controls.AddRange(new Control[] { byName, numbered, unknown });
                LanguagePack.LanguageShowToUi(form, form.Controls, true);
                Assert.Equal(LanguagePack.GetLanguageText(3), byName.Text);
                Assert.Equal(3.0, byName.Tag);
                Assert.Equal(string.Format(LanguagePack.GetLanguageEntityBySearchName("Form1.lblVoltCell|N").Text, 3), numbered.Text);
                Assert.Contains("3", numbered.Text);
                Assert.Equal("", unknown.Text);
                Assert.Null(unknown.Tag);
            }
        }
    }
}
