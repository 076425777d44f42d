/*
 * Peek reads, sets and calls instance members by name through reflection, letting the window tests
 * reach private controls and handlers; FormTests opens VelsaVex.Form1 and checks its first baud
 * rate, pack lists, open-port caption and cell boxes.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Private members of the main window, read the way the window itself holds them.
    /// </summary>
    internal static class Peek
    {
        /// <summary>
        /// Field also finds public fields; like Set and Call it searches only the object's runtime
        /// type, so a base class's private members are not found, and a wrong name throws
        /// NullReferenceException.
        /// </summary>
        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        public static void Set(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>
    /// xUnit runs the classes of the Form collection one after another, never in parallel with each
    /// other.
    /// </summary>
    [Collection("Form")]
    public class FormTests
    {
        [Fact]
        public void MainWindowOpensWithItsListsAndCaptions()
        {
            using (var form = new VelsaVex.Form1())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(Peek.Field<ComboBox>(form, "cmbBaudRate").Items.Count >= 4);
                Assert.Equal("9600", Peek.Field<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(15, Peek.Field<ComboBox>(form, "CmbxPackStart").Items.Count);
                Assert.Equal(15, Peek.Field<ComboBox>(form, "CmbxPackEnd").Items.Count);
                Assert.Equal("1", Peek.Field<ComboBox>(form, "CmbxPackDisplay").Text);
                Assert.Equal(MireRex.LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.NotEmpty(Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.Single(Peek.Field<Panel>(form, "panel1").Controls.Find("cell_TextBox16", false));
            }
        }
    }
}
