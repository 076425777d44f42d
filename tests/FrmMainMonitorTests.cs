/*
 * Runs FrmMain against StandIn in Modbus mode and compares what the window shows with the
 * registers StandIn logged in its replies. Cells reads the sixteen cell boxes, and the tests poll
 * with StandIn.WaitFor until one of the latest logged replies matches, because the view can lag a
 * poll behind. Other tests rewrite the monitoring read range in the loaded configuration, or turn
 * on automatic polling of two addresses and then stop StandIn to see the link status change.
 */
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BMSEnergyStorageStation;
using BMSEnergyStorageStation.Model;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FrmMain's monitoring over Modbus RTU against the stand-in's Modbus mode (start-pack.sh --modbus).
    /// </summary>
    public class FrmMainMonitorTests
    {
        /// <summary>
        /// Looks up the boxes cell_TextBox1 to cell_TextBox16 directly in tbpnVolt, without
        /// searching nested controls, and returns their texts in cell order.
        /// </summary>
        private static string[] Cells(FrmMain form) =>
            Enumerable.Range(1, 16).Select(i => Peek.Field<TableLayoutPanel>(form, "tbpnVolt").Controls.Find("cell_TextBox" + i, false)[0].Text).ToArray();

        [Fact]
        public void MonitoringShowsThePackAsTheStandInHoldsIt()
        {
            FrmMainWindow.Run("--modbus --packs 2", form =>
            {
                FrmMainWindow.Monitor(form);
                var volt = Peek.Field<TextBox>(form, "txtVolt");
                // The view is one of the stand-in's latest replies for address 1 (registers 0..43).
                Assert.True(StandIn.WaitFor(() => FrmMainWindow.Replies(1, "read 0 x44").Reverse().Take(3).Any(r =>
                    Cells(form).SequenceEqual(r.Skip(15).Take(16).Select(v => v + ""))
                    && volt.Text == (r[1] * 0.01).ToString("f3")
                    && Peek.Field<TextBox>(form, "txtSOC").Text == r[2] + ""
                    && Peek.Field<TextBox>(form, "temp_MOS").Text == (((short)r[35]) * 0.1).ToString("f1")), 15000));
                Assert.Equal(LanguagePack.GetLanguageText(666), Peek.Field<Label>(form, "lblcomm").Text);
                Assert.True(StandIn.WaitFor(() => Peek.Field<TextBox>(form, "txtFault").Text == LanguagePack.GetLanguageText(659), 3000));
                // Version and serial numbers come from the read of 150 x30 after each good poll.
                Assert.True(StandIn.WaitFor(() => Peek.Field<Label>(form, "lblVersion").Text.Trim().Length > 0, 5000));

                // Pack button 2 shows address 2, which the stand-in is then asked for.
                Peek.Field<Button>(form, "btnPack2").PerformClick();
                // Pack button 2 selects index 1 of the address list, the second address.
                Assert.Equal(1, Peek.Field<ComboBox>(form, "cmbxControllerAddress").SelectedIndex);
                Assert.True(StandIn.WaitFor(() => FrmMainWindow.Replies(2, "read 0 x44").Reverse().Take(3).Any(r =>
                    Cells(form).SequenceEqual(r.Skip(15).Take(16).Select(v => v + ""))), 15000));
            });
        }

        /// <summary>
        /// Sets an AppSettings value of the exe's config as the window reads it (FrmMainWindow.UseExeSettings).
        /// </summary>
        private static void Setting(string key, string value)
        {
            // Reaches ConfigurationManager's private configSystem and its cfg field, the
            // Configuration that UseExeSettings put there, so the change applies to what the
            // window reads next without any file being saved.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            config.AppSettings.Settings[key].Value = value;
        }

        [Fact]
        public void AMonitoringReadOfTheCellsAloneGivesNoTemperature()
        {
            FrmMainWindow.Run("--modbus --packs 1", form =>
            {
                // The config's monitoring read: registers 15..30, the cell voltages.
                Setting("start", "15");
                // A start of 15 with cNum 16 reads registers 15 to 30 (15 + 16 - 1 = 30).
                Setting("cNum", "16");
                FrmMainWindow.Monitor(form);
                var seen = Peek.Field<Dictionary<byte, CollectedInfo>>(form, "_collectedInfoDic");
                CollectedInfo pack = null;
                // Waits for cell 16 of pack 1 to be filled; the lambda also keeps the pack's
                // CollectedInfo in pack for the next assert.
                Assert.True(StandIn.WaitFor(() => (pack = seen[1]).CellsVoltDic[16] != null, 10000));
                // The temperatures lie outside registers 15..30, so every entry stays null.
                Assert.All(pack.CellsTemperatureDic.Values, t => Assert.Null(t));
            });
        }

        [Fact]
        public void AutoPollingAsksEveryAddressAndTheLinkTimesOutWhenThePackStops()
        {
            FrmMainWindow.Run("--modbus --packs 2", form =>
            {
                Peek.Field<CheckBox>(form, "chkAutopolling").Checked = true;
                // Index 1 of the polling count is used with --packs 2, and the wait below expects
                // data from both addresses.
                Peek.Field<ComboBox>(form, "cmbxPollingCount").SelectedIndex = 1;
                FrmMainWindow.Monitor(form);
                var seen = Peek.Field<Dictionary<byte, CollectedInfo>>(form, "_collectedInfoDic");
                // Ver is checked on address 2 so that the version read, which follows a good poll,
                // has also run for the second address.
                Assert.True(StandIn.WaitFor(() => seen[1].Voltage > 0 && seen[2].Voltage > 0 && seen[2].Ver != null, 15000));
                Assert.Equal(LanguagePack.GetLanguageText(666), Peek.Field<Label>(form, "lblcomm").Text);

                StandIn.Stop();
                // Once StandIn is stopped no replies come back, and within 20 seconds the link
                // label must change from text 666 to text 667.
                Assert.True(StandIn.WaitFor(() => Peek.Field<Label>(form, "lblcomm").Text == LanguagePack.GetLanguageText(667), 20000));
            });
        }
    }
}
