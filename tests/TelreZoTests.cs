/*
 * Drives telreZo.FrmMain through its own controls against the pack that StandIn serves on
 * StandIn.Port, reading the window's private controls and state through Peek.Field. The monitoring
 * tests start StandIn, open the window with OpenWindow, and close it in an inner finally before
 * StandIn.Stop runs in the outer one, so the window closes before StandIn stops even when an
 * assertion fails. Replies arrive after the port opens, so LinkIs and StandIn.WaitFor poll until
 * the window's texts settle instead of checking once.
 */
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
        /// <summary>
        /// Two packs on TZ_V1.0; the first test sets the pack range end to 2 to match and expects
        /// pack 2 to reach Normal.
        /// </summary>
        public const string Protocol = "--packs 2 --protocol TZ_V1.0";

        /// <summary>
        /// The window as a user leaves it after choosing the stand-in's port and the pack range and
        /// opening the port (which starts monitoring).
        /// </summary>
        public static telreZo.FrmMain OpenWindow(string packEnd = "1")
        {
            var form = new telreZo.FrmMain();
            form.Show();
            // Lets the messages queued by Show run, so the lists the next lines select from are
            // filled.
            Application.DoEvents();
            Peek.Field<ComboBox>(form, "cmbPort").SelectedItem = StandIn.Port;
            Peek.Field<ComboBox>(form, "CmbxAddrMonitor_End").SelectedItem = packEnd;
            // PerformClick runs the click handler, which opens the port and starts monitoring.
            Peek.Field<Button>(form, "btnOpenOrClose").PerformClick();
            Assert.True(Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen);
            return form;
        }

        /// <summary>
        /// Closes the port (which stops monitoring) before the window goes, as a user does.
        /// </summary>
        public static void CloseWindow(telreZo.FrmMain form)
        {
            // The button toggles the port, so it is pressed only while the port is open; pressing
            // it otherwise would open the port again.
            if (Peek.Field<SerialPort>(form, "bms_SerialPort").IsOpen) Peek.Field<Button>(form, "btnOpenOrClose").PerformClick();
            form.Close();
            form.Dispose();
        }

        public static T Get<T>(telreZo.FrmMain form, string name) => Peek.Field<T>(form, name);

        /// <summary>
        /// Polls for up to ms milliseconds, 20 s by default, until the progress bar's text equals
        /// language text textId.
        /// </summary>
        public static bool LinkIs(telreZo.FrmMain form, double textId, int ms = 20000) =>
            StandIn.WaitFor(() => Get<ProgressBarX>(form, "prBar").Text == LanguagePack.GetLanguageText(textId), ms);

        [Fact]
        public void MonitoringShowsThePacksAndTheTimeoutWhenTheStandInStops()
        {
            StandIn.Start(Protocol);
            try
            {
                var form = OpenWindow("2");
                try
                {
                    var cells = Get<TextBox>(form, "txtCellVolts");
                    // The cell box must fill to 16 lines, each holding a value after a colon,
                    // which the sum below relies on.
                    Assert.True(LinkIs(form, 666) && StandIn.WaitFor(() => cells.Lines.Length == 16, 5000));
                    Assert.True(StandIn.WaitFor(() => Get<TextBox>(form, "TxtProtocolCode").Text == "TZ_V1.0", 3000));
                    Assert.True(StandIn.WaitFor(() => Get<Label>(form, "lblVersion").Text == "P16S100A-V2.05"
                        && Get<TextBox>(form, "txtBmsSn").Text == "BMS20240101A01" && Get<TextBox>(form, "txtPackSn").Text == "PK16S100AH05001", 3000));
                    // The total voltage (mV in the reply) is the sum of the cells shown beside it.
                    double sum = cells.Lines.Sum(l => double.Parse(l.Split(':')[1])) / 1000;
                    // The cell values are divided by 1000, so 16 cells of 3300 give 52.8, and the
                    // shown total must lie within 0.02 of that.
                    Assert.True(StandIn.WaitFor(() => Math.Abs(double.Parse(Get<TextBox>(form, "txtTotalVolt").Text) - sum) < 0.02, 3000));
                    // Current must parse and lie from -12.5 to 10.5, the temperature box must hold
                    // 4 lines and SOC must be an integer from 1 to 100.
                    Assert.True(StandIn.WaitFor(() => double.TryParse(Get<TextBox>(form, "txtCurrent").Text, out var current) && current >= -12.5 && current <= 10.5
                        && Get<TextBox>(form, "txtCellTemps").Lines.Length == 4
                        && int.TryParse(Get<TextBox>(form, "txtSoc").Text, out var soc) && soc >= 1 && soc <= 100, 3000));
                    // Indexing [2] needs an entry for pack 2, the range end chosen by
                    // OpenWindow("2").
                    var packs = Get<System.Collections.Generic.Dictionary<int, ZenriRen.PackInfo>>(form, "UiPacksInfoDic");
                    Assert.True(StandIn.WaitFor(() => packs[2].Communication_Status == ZenriRen.EnumObj.Communication.Normal, 5000));

                    // Pausing StandIn stops its replies; the bar must then show text 79, and text
                    // 666 again once replies resume.
                    StandIn.Pause(true);
                    Assert.True(LinkIs(form, 79));
                    StandIn.Pause(false);
                    Assert.True(LinkIs(form, 666));

                    Get<Button>(form, "btnOpenOrClose").PerformClick();
                    Assert.False(Get<SerialPort>(form, "bms_SerialPort").IsOpen);
                    // Checked without waiting, so closing the port is expected to set the bar's
                    // text at once.
                    Assert.Equal(LanguagePack.GetLanguageText(2.1), Get<ProgressBarX>(form, "prBar").Text);
                }
                finally
                {
                    CloseWindow(form);
                }
            }
            finally
            {
                StandIn.Stop();
            }
        }

        [Fact]
        public void AProtocolCodeTheWindowDoesNotKnowDisablesItAndGpsShowsWhereTheProtocolHasIt()
        {
            StandIn.Start();
            try
            {
                var form = OpenWindow();
                try
                {
                    Assert.True(LinkIs(form, 651.5));
                    Assert.True(StandIn.WaitFor(() => Get<TextBox>(form, "TxtProtocolCode").Text == "UN_V1.9", 3000));
                    // The left panel turns disabled only after the code arrives, so it is polled.
                    Assert.True(StandIn.WaitFor(() => !Get<TableLayoutPanel>(form, "tableLayoutPanelLeft").Enabled, 3000));
                    Assert.Equal("", Get<TextBox>(form, "txtGps").Text);
                }
                finally
                {
                    // This window must close before StandIn.Start is called again without a Stop,
                    // on the same port.
                    CloseWindow(form);
                }
                StandIn.Start("--packs 1 --protocol TZ_V3.0");
                form = OpenWindow();
                try
                {
                    Assert.True(LinkIs(form, 666));
                    // Under TZ_V3.0 the GPS box shows the same text as the link state.
                    Assert.True(StandIn.WaitFor(() => Get<TextBox>(form, "txtGps").Text == LanguagePack.GetLanguageText(666), 5000));
                    Assert.True(StandIn.WaitFor(() => Get<TableLayoutPanel>(form, "tableLayoutPanelLeft").Enabled, 3000));
                }
                finally
                {
                    CloseWindow(form);
                }
            }
            finally
            {
                StandIn.Stop();
            }
        }
        [Fact]
        public void TheWindowOpensWithCaptionsAndPortsAndCloses()
        {
            StandIn.Start();
            try
            {
                // Built directly rather than through OpenWindow, so the port never opens and no
                // CloseWindow is needed; using disposes the window after Close.
                using (var form = new telreZo.FrmMain())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(LanguagePack.GetLanguageText(1), Peek.Field<Button>(form, "btnOpenOrClose").Text);
                    Assert.Equal(LanguagePack.GetLanguageText(1316), Peek.Field<TabPage>(form, "tabpgParamsSetting").Text);
                    Assert.NotEmpty(Peek.Field<Label>(form, "label93").Text);
                    // StandIn runs before Show, so its port is among the names listed at load.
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
