using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MireRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The window's command buttons against the pack stand-in.
    /// </summary>
    public class CommandTests : IDisposable
    {
        private readonly VelsaVex.Form1 _form;

        public CommandTests()
        {
            StandIn.Start();
            _form = StandIn.OpenWindow();
        }

        public void Dispose()
        {
            StandIn.Stop();
            StandIn.CloseWindow(_form);
        }

        private T Get<T>(string name) => Peek.Field<T>(_form, name);

        /// <summary>
        /// The parameter read's "done n/total" text, finished.
        /// </summary>
        private static bool AllRead(string msg)
        {
            string done = LanguagePack.GetLanguageText(586);
            var counts = msg.StartsWith(done) ? msg.Substring(done.Length).Split('/') : new string[0];
            return counts.Length == 2 && counts[0] == counts[1];
        }

        /// <summary>
        /// Clicks a button the way its wiring does and waits until the window shows the command's
        /// result (the status line is set twice a command: "executing", then the result), or
        /// until done says so.
        /// </summary>
        private string Click(string handler, string button, Func<string, bool> done = null)
        {
            var status = Get<Label>("label181");
            int shown = Peek.Field<int>(_form, "_waitingShowId");
            Peek.Call(_form, handler, Get<Button>(button), EventArgs.Empty);
            Assert.True(StandIn.WaitFor(() => done == null ? Peek.Field<int>(_form, "_waitingShowId") >= shown + 2 : done(status.Text), 15000),
                handler + ": " + status.Text);
            return status.Text;
        }

        [Fact]
        public void ReadingAllParametersFillsEveryGroup()
        {
            string msg = Click("Button28_Click", "button28", AllRead);
            Assert.StartsWith(LanguagePack.GetLanguageText(586), msg);
            Assert.Equal("3.55", Get<TextBox>("parameterText_1").Text);
            Assert.True(Get<CheckBox>("checkBox1").Checked);
            Assert.All(Enumerable.Range(1, 53).Select(i => Get<TextBox>("parameterText_" + i)).Where(t => t.Visible), t => Assert.NotEmpty(t.Text));
        }

        [Fact]
        public void ExportedParametersImportBackAndOutOfRangeOnesAreMarked()
        {
            Click("Button28_Click", "button28", AllRead);
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabpgParamsSetting");
            string file = Path.GetTempFileName();
            Peek.Call(_form, "ExportXml", file);
            var box = Get<TextBox>("parameterText_1");
            box.Text = "";
            Peek.Call(_form, "ImportParams", file);
            Assert.Equal("3.55", box.Text);
            Assert.False(Get<Label>("lblParamRed1").Visible);
            File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "(<Param Index=\"1\"[^>]*>)[^<]*<", "${1}9.99<"));
            Peek.Call(_form, "ImportParams", file);
            Assert.Equal("9.99", box.Text);
            Assert.True(Get<Label>("lblParamRed1").Visible);
            Assert.False(Get<Label>("lblParamRed2").Visible);
        }

        [Fact]
        public void SwitchesFollowThePacksReply()
        {
            Click("BtnMultiOn_Click", "BtnMultiOn");
            Assert.False(Get<Button>("BtnMultiOn").Enabled);
            Assert.True(Get<Button>("BtnMultiOff").Enabled);
        }

        [Fact]
        public void EachSwitchIsTurnedOffByTheOtherButtonOfItsPair()
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabPage3");
            foreach (var pair in new[] { new[] { "button2", "button22" }, new[] { "button3", "button42" }, new[] { "button5", "button23" } })
            {
                Click("B" + pair[0].Substring(1) + "_Click", pair[0]);
                Assert.True(Get<Button>(pair[1]).Enabled);
                int shown = Peek.Field<int>(_form, "_waitingShowId");
                Get<Button>(pair[1]).PerformClick();
                Assert.True(StandIn.WaitFor(() => Peek.Field<int>(_form, "_waitingShowId") >= shown + 2, 15000), pair[1]);
                Assert.Equal(LanguagePack.GetLanguageText(1901), Get<Label>("label181").Text);
                Assert.True(Get<Button>(pair[0]).Enabled);
                Assert.False(Get<Button>(pair[1]).Enabled);
            }
        }

        [Fact]
        public void ClockAndLogTimesAreWrittenAndReadBack()
        {
            Click("Button12_Click", "button12");
            var label = Get<Label>("label182");
            label.Text = "";
            Click("Button4_Click", "button4");
            Assert.True(Math.Abs((DateTime.Parse(label.Text) - DateTime.Now).TotalSeconds) < 10);

            var box = Get<TextBox>("textBox11");
            box.Text = "2024-05-06 07:08:09";
            Assert.Equal(LanguagePack.GetLanguageText(559), Click("Button14_Click", "button14"));
            box.Text = "";
            Click("Button15_Click", "button15");
            Assert.Equal("2024-05-06 07:08:09", box.Text);

            var interval = Get<NumericUpDown>("numericUpDown1");
            interval.Value = 7;
            Click("Button18_Click", "button18");
            interval.Value = 1;
            Click("Button19_Click", "button19");
            Assert.Equal(7, interval.Value);
        }

        [Fact]
        public void RelayLimitAndSocThresholdsAreWrittenAndReadBack()
        {
            var relay = Get<TextBox>("textBox15");
            relay.Text = "48.5";
            Assert.Equal(LanguagePack.GetLanguageText(1905), Click("Button52_Click", "button52"));
            Click("Button51_Click", "button51");
            Assert.Equal("48.5", relay.Text);

            Click("Button53_Click", "button53");
            var soc = Get<TextBox>("TxtSOC_Set_2");
            soc.Text = "33";
            Assert.Equal(LanguagePack.GetLanguageText(1905), Click("Button54_Click", "button54"));
            Click("Button53_Click", "button53");
            Assert.Equal("33", soc.Text);
        }

        [Fact]
        public void CapacityAndVersionsAreRead()
        {
            Click("Btn_ReadBatteryCapacity_Click", "btn_ReadBatteryCapacity");
            Assert.NotEmpty(Get<TextBox>("textBox71").Text);
            Assert.NotEmpty(Get<TextBox>("textBox8").Text);
        }

        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            Get<ComboBox>("cmbxBattNum").SelectedItem = 15;
            Assert.Equal(LanguagePack.GetLanguageText(551), Click("Button10_Click", "button10"));
            Assert.Equal("", Get<TextBox>("txtPackCount").Text);

            var power = Get<TextBox>("textBox16");
            power.Text = "3";
            Click("Button11_Click_1", "btnPowerManageSet");
            power.Text = "";
            Click("Button6_Click_2", "btnPowerManageGet");
            Assert.Equal("3", power.Text);
        }

        [Fact]
        public void TheCanProtocolIsChosenFromWhatThePackSupports()
        {
            Peek.Set(_form, "BmsProtocolCode", "UN_V1.9");
            Click("Button6_Click_1", "btnCanInverterGet");
            var list = Get<ComboBox>("CmbxCanInverter_Suport");
            Assert.True(list.Items.Count > 1);
            string other = ((ZenriRen.InverterProtocol)list.Items[list.SelectedIndex == 0 ? 1 : 0]).FullName;
            list.SelectedIndex = list.SelectedIndex == 0 ? 1 : 0;
            Click("Button8_Click_1", "button8");
            Get<TextBox>("TxtCanInverter_FromBms").Text = "";
            Click("Button6_Click_1", "btnCanInverterGet");
            Assert.Equal(other, Get<TextBox>("TxtCanInverter_FromBms").Text);
        }

        [Fact]
        public void StoredRecordsAreReadUntilThereAreNoMore()
        {
            Click("Button13_Click", "button13", s => s == LanguagePack.GetLanguageText(593));
            Assert.True(Get<DataGridView>("dataGridView1").Rows.Count > 0);
            Assert.True(StandIn.WaitFor(() => Get<Button>("button13").Text == LanguagePack.GetLanguageText(597), 5000));
        }

        [Fact]
        public void RestoringThePackStopsMonitoring()
        {
            Get<Button>("btnListen").PerformClick();
            Assert.True(StandIn.WaitFor(() => Peek.Field<bool>(_form, "IsMonitorStarted"), 5000));
            Assert.Equal(LanguagePack.GetLanguageText(1901), Click("Button7_Click", "button7"));
            Assert.True(StandIn.WaitFor(() => !Peek.Field<bool>(_form, "IsMonitorStarted"), 5000));
        }

        [Fact]
        public void AnAbsentParameterGroupIsSkippedAndTheReadGoesOn()
        {
            Peek.Call(_form, "OpenOrClosePort");
            StandIn.Start("--packs 2 --absent E1");
            Peek.Call(_form, "OpenOrClosePort");
            Click("Button28_Click", "button28", AllRead);
            Assert.Equal("", Get<TextBox>("parameterText_44").Text);
            Assert.NotEmpty(Get<TextBox>("parameterText_47").Text);
        }

        [Fact]
        public void AnUnansweredCommandShowsTheTimeout()
        {
            StandIn.Pause(true);
            Assert.Equal(LanguagePack.GetLanguageText(79), Click("Button4_Click", "button4"));
            StandIn.Pause(false);
        }
    }
}
