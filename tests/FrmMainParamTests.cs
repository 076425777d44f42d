using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BMSEnergyStorageStation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FrmMain's parameter page: read and write of registers 60..114, the range check from
    /// Config/XML/ParamSetting.xml, and the XML export and import.
    /// </summary>
    public class FrmMainParamTests
    {
        private static ComboBox Box(FrmMain form, int n) => Peek.Field<ComboBox>(form, "parameterText_" + n);

        /// <summary>Waits until the boxes show the values (box number, text).</summary>
        private static bool Shows(FrmMain form, params (int box, string text)[] values) =>
            StandIn.WaitFor(() => values.All(v => Box(form, v.box).Text == v.text), 10000);

        /// <summary>The window's waiting and result line (FrmBase).</summary>
        private static Label Waiting(FrmMain form) =>
            (Label)typeof(FrmBase).GetField("_lblWaiting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

        [Fact]
        public void ParametersAreReadAndWrittenBackWithTheRangeCheck()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                FrmMainWindow.Login(form);
                FrmMainWindow.Press(form, "btnReadParams");
                Assert.True(Shows(form, (5, "50.00"), (1, "3.55"), (55, "1150")));

                // Typed text that no value of the box's range begins with is cut back to nothing,
                // and an empty box stops the write with the required-value message.
                Box(form, 2).Text = "9";
                Assert.True(StandIn.WaitFor(() => Box(form, 2).Text == "", 3000));
                var messages = new List<string>();
                int writes = FrmMainWindow.Count("write 60 x55");
                using (FrmMainWindow.Answer(FrmMainWindow.Message(messages)))
                {
                    FrmMainWindow.Press(form, "btnWriteParams");
                }
                Assert.StartsWith("(*)" + LanguagePack.GetLanguageText(504), messages.Single());
                Assert.True(Peek.Field<Label>(form, "lblParamRed2").Visible);
                Assert.False(Peek.Field<Label>(form, "lblParamRed1").Visible);
                Assert.Equal(writes, FrmMainWindow.Count("write 60 x55"));

                Box(form, 1).SelectedItem = "3.60";
                Box(form, 2).SelectedItem = "3.70";
                FrmMainWindow.Press(form, "btnWriteParams");
                FrmMainWindow.WaitForReplies("write 60 x55", writes);
                Box(form, 1).SelectedIndex = -1;
                Box(form, 2).SelectedIndex = -1;
                FrmMainWindow.Press(form, "btnReadParams");
                Assert.True(Shows(form, (1, "3.60"), (2, "3.70"), (5, "50.00")));
            });
        }

        [Fact]
        public void ParametersAreExportedToXmlAndImportedBack()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                // Box 1 shows its default (3.55) from the start; it is cleared so the wait is for the read.
                Box(form, 1).SelectedIndex = -1;
                FrmMainWindow.Press(form, "btnReadParams");
                Assert.True(Shows(form, (1, "3.55")));
                string file = Path.Combine(Path.GetTempPath(), "frmmain-params.xml");
                if (File.Exists(file)) File.Delete(file);
                using (FrmMainWindow.Answer(FrmMainWindow.FileDialog(file)))
                {
                    FrmMainWindow.Press(form, "btnExportParams");
                }
                var doc = new XmlDocument();
                doc.Load(file);
                var nodes = doc.SelectNodes("//Param").Cast<XmlElement>().ToList();
                Assert.Equal(55, nodes.Count);
                Assert.Equal("3.55", nodes.Single(n => n.GetAttribute("Index") == "1").InnerText);
                Assert.Equal(Peek.Field<Label>(form, "label93").Text, nodes.Single(n => n.GetAttribute("Index") == "1").GetAttribute("Name"));

                Box(form, 1).SelectedItem = "3.60";
                using (FrmMainWindow.Answer(FrmMainWindow.FileDialog(file)))
                {
                    FrmMainWindow.Press(form, "btnImportParams");
                }
                Assert.Equal("3.55", Box(form, 1).Text);
                Assert.True(Box(form, 1).Font.Bold);

                // A Param without its Index attribute ends the import with the failure message.
                File.WriteAllText(file, "<DocumentElement><Param Name=\"x\">3.60</Param></DocumentElement>");
                using (FrmMainWindow.Answer(FrmMainWindow.FileDialog(file)))
                {
                    FrmMainWindow.Press(form, "btnImportParams");
                }
                Assert.True(StandIn.WaitFor(() => Waiting(form).Text == LanguagePack.GetLanguageText(65), 5000));
                Assert.Equal("3.55", Box(form, 1).Text);
            });
        }
    }
}
