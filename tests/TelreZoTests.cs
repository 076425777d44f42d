using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using MireRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// telreZo.FrmMain, another version's main window that the program does not open: the tests
    /// create it, open the stand-in's port in it and use it as a user does.
    /// </summary>
    public class TelreZoTests
    {
        [Fact]
        public void TheWindowOpensWithCaptionsAndPortsAndCloses()
        {
            StandIn.Start();
            try
            {
                using (var form = new telreZo.FrmMain())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                    Assert.Equal(LanguagePack.GetLanguageText(1316), Peek.Field<TabPage>(form, "tabpgParamsSetting").Text);
                    Assert.NotEmpty(Peek.Field<Label>(form, "label93").Text);
                    Assert.Contains(StandIn.Port, Peek.Field<ComboBox>(form, "cmbPort").Items.Cast<string>());
                    Assert.Equal("9600", Peek.Field<ComboBox>(form, "cmbBaudRate").Text);
                    form.Close();
                }
            }
            finally
            {
                StandIn.Stop();
            }
        }
    }
}
