using System;
using System.Linq;
using System.Windows.Forms;
using BMSEnergyStorageStation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The earlier Modbus RTU window BMSEnergyStorageStation.Form1 (the program does not open it).
    /// </summary>
    public class ModbusForm1Tests
    {
        [Fact]
        public void TheWindowOpensWithItsListsAndCaptions()
        {
            using (var form = new Form1())
            {
                form.Show();
                StandIn.WaitFor(() => false, 1500);
                Assert.Equal("9600", Peek.Field<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(15, Peek.Field<ComboBox>(form, "cmbxControllerAddress").Items.Count);
                Assert.Equal(LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                Assert.NotEmpty(Peek.Field<ComboBox>(form, "parameterText_1").Items.Cast<string>());
                Assert.False(Peek.Field<Button>(form, "btnWriteParams").Enabled);
            }
        }
    }
}
