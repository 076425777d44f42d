/*
 * Drives the main VelsaVex window against the StandIn pack over the socat link and checks what the
 * window shows. OpenAndMonitor opens the port and starts monitoring packs 1 to 2, then waits until
 * the first cell box holds a value, so every test begins with live data. Pack1AnalogReplies and
 * WithStatus6 read the StandIn log and rebuild reply frames from it: INFO starts 13 characters
 * into a logged frame, after "~" and the 12 header characters. One test freezes the StandIn and
 * answers the requests itself from the logged pairs, with one status bit changed. Each test stops
 * monitoring, closes the port and stops the StandIn in finally blocks, so a failed assert does not
 * leave the port open for the next test.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using MireRex;
using Xunit;

namespace Tests
{
    public class MonitorTests
    {
        /// <summary>
        /// Pack end "2" matches the two packs StandIn.Start runs by default; the wait needs both
        /// the bar text id 594 and a first cell box that is neither empty nor "--", which allows up
        /// to 30 s.
        /// </summary>
        private static VelsaVex.Form1 OpenAndMonitor()
        {
            var form = StandIn.OpenWindow();
            Peek.Field<ComboBox>(form, "CmbxPackEnd").SelectedItem = "2";
            Peek.Field<Button>(form, "btnListen").PerformClick();
            var bar = Peek.Field<ProgressBarX>(form, "progressBarAndMsg");
            var cell1 = Peek.Field<Panel>(form, "panel1").Controls.Find("cell_TextBox1", false)[0];
            Assert.True(StandIn.WaitFor(() => bar.Text == LanguagePack.GetLanguageText(594) && cell1.Text.Length > 0 && cell1.Text != "--", 30000));
            return form;
        }

        /// <summary>
        /// INFO of the stand-in's analog replies for pack 1, as it sent them (newest last).
        /// </summary>
        private static string[] Pack1AnalogReplies() =>
            File.ReadAllLines(StandIn.Log).Select(l => l.Trim())
                .Where(l => l.StartsWith("TX ~") && l.Contains("GetPackAnalog"))
                .Select(l => l.Substring(3).Split(' ')[0].Substring(13))
                .Where(info => info.StartsWith("0001")).ToArray();

        [Fact]
        public void MonitoringShowsThePackAsTheStandInHoldsIt()
        {
            StandIn.Start();
            try
            {
                var form = OpenAndMonitor();
                try
                {
                    var panel = Peek.Field<Panel>(form, "panel1");
                    var remaining = Peek.Field<TextBox>(form, "textBox5");
                    // The window shows pack 1 as one of the stand-in's latest replies for it.
                    Assert.True(StandIn.WaitFor(() => Pack1AnalogReplies().Reverse().Take(3).Any(info =>
                    {
                        // Cell voltages start at INFO character 6, after the flag, pack and count
                        // bytes, four hex characters each; the window shows them as decimal
                        // integers.
                        var cells = Enumerable.Range(0, 16).Select(i => System.Convert.ToInt32(info.Substring(6 + 4 * i, 4), 16) + "");
                        // INFO character 70 holds the temperature count T; the temperatures begin
                        // at 72, four characters each, and eight more characters are skipped. With
                        // T = 4 this gives 72 + 16 + 8 = 96, and the four characters there, times
                        // 10, must equal textBox5.
                        int at = 72 + 4 * System.Convert.ToInt32(info.Substring(70, 2), 16) + 8;
                        // Any of the last three pack 1 replies may match, because the window can
                        // show one reply while the StandIn has already sent the next.
                        return cells.SequenceEqual(Enumerable.Range(1, 16).Select(i => panel.Controls.Find("cell_TextBox" + i, false)[0].Text))
                            && System.Convert.ToInt32(info.Substring(at, 4), 16) * 10 + "" == remaining.Text;
                    }), 15000));
                    // A second press of btnListen stops monitoring; the port is closed only after
                    // IsMonitorStarted reads false.
                    Peek.Field<Button>(form, "btnListen").PerformClick();
                    Assert.True(StandIn.WaitFor(() => !Peek.Field<bool>(form, "IsMonitorStarted"), 5000));
                    Peek.Call(form, "OpenOrClosePort");
                    Assert.False(Peek.Field<SerialPort>(form, "Bms_SerialPort").IsOpen);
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
        /// An alarm reply (0x44) as the stand-in sent it, with status byte 6 set to the given value:
        /// INFO is flag, pack, N, N cell bytes, T, T temperature bytes, three bytes, status 1..9.
        /// </summary>
        private static string WithStatus6(VelsaVex.Form1 form, string reply, byte status6)
        {
            // N is INFO byte 2, found at character 17 of the reply with its "~"; T is INFO byte 3
            // + N.
            int n = System.Convert.ToInt32(reply.Substring(13 + 4, 2), 16);
            int t = System.Convert.ToInt32(reply.Substring(13 + 2 * (3 + n), 2), 16);
            // Body drops "~" and the four checksum characters. Status byte 6 is INFO byte N + T +
            // 12, that is flag, pack, N, the cells, T, the temperatures, three bytes and status 1
            // to 5; INFO begins at body character 12. With N = 16 and T = 4 the two characters
            // replaced start at 12 + 64 = 76.
            string body = reply.Substring(1, reply.Length - 5).Remove(12 + 2 * (n + t + 12), 2).Insert(12 + 2 * (n + t + 12), status6.ToString("X2"));
            byte[] ascii = Encoding.ASCII.GetBytes(body);
            // The checksum is made again with the window's own ChkSum, so the changed frame still
            // passes the window's check.
            return "~" + body + Encoding.ASCII.GetString(form.ChkSum(ascii, 0, ascii.Length)) + "\r";
        }

        [Fact]
        public void AVoltageSensorFailureInTheAlarmReplyShowsAsAFault()
        {
            StandIn.Start();
            try
            {
                var form = OpenAndMonitor();
                try
                {
                    // The pack goes on answering as the stand-in did, now with the voltage sensor
                    // failure bit (status byte 6, 0x40) in its alarm replies.
                    var lines = File.ReadAllLines(StandIn.Log);
                    var replies = new Dictionary<string, string>();
                    // Pairs each logged request with the TX line right after it, keyed by the
                    // request from "~", so the test can replay the answer the StandIn gave.
                    for (int i = 1; i < lines.Length; i++)
                        if (lines[i - 1].Contains(" RX ~") && lines[i].Trim().StartsWith("TX ~"))
                            replies[lines[i - 1].Substring(lines[i - 1].IndexOf('~'))] = lines[i].Trim().Substring(3).Split(' ')[0];
                    // Frozen, the StandIn keeps its end of the link but answers nothing, so only
                    // this test's replies reach the window.
                    StandIn.Pause(true);
                    using (var pack = new SerialPort(System.Environment.GetEnvironmentVariable("BMSPACK_DEV_PORT") ?? "/dev/ttyUSB1", 9600))
                    {
                        pack.Open();
                        var fault = Peek.Field<TextBox>(form, "txtFault");
                        string read = "";
                        Assert.True(StandIn.WaitFor(() =>
                        {
                            read += pack.ReadExisting();
                            // Takes each complete CR-ended request off the front of the buffer and
                            // keeps any partial tail for the next read.
                            for (int end; (end = read.IndexOf('\r')) >= 0; read = read.Substring(end + 1))
                            {
                                string request = read.Substring(0, end);
                                // A request with no logged answer gets no reply.
                                if (!replies.TryGetValue(request, out string reply)) continue;
                                // Characters 7 and 8 of the request are its command code; only
                                // 0x44 alarm replies get status byte 6 set to 0x40, and every
                                // other reply is replayed with its CR.
                                pack.Write(request.Substring(7, 2) == "44" ? WithStatus6(form, reply, 0x40) : reply + "\r");
                            }
                            return fault.Text == LanguagePack.GetLanguageText(176.6);
                        }, 20000), fault.Text);
                    }
                }
                finally
                {
                    StandIn.Pause(false);
                    StandIn.CloseWindow(form);
                }
            }
            finally
            {
                StandIn.Stop();
            }
        }

        [Fact]
        public void LinkTimesOutWhenThePackStopsAnswering()
        {
            StandIn.Start();
            try
            {
                var form = OpenAndMonitor();
                try
                {
                    // Stopping the StandIn during monitoring leaves the window's requests
                    // unanswered until it shows text id 79.
                    StandIn.Stop();
                    var bar = Peek.Field<ProgressBarX>(form, "progressBarAndMsg");
                    Assert.True(StandIn.WaitFor(() => bar.Text == LanguagePack.GetLanguageText(79), 15000));
                    Peek.Call(form, "OpenOrClosePort");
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

        [Fact]
        public void OpeningAMissingPortGivesTheErrorAndKeepsItClosed()
        {
            using (var form = new VelsaVex.Form1())
            {
                var port = Peek.Field<ComboBox>(form, "cmbPort");
                // The added name is selected, so the window tries to open a port that does not
                // exist.
                port.SelectedIndex = port.Items.Add("/dev/ttyNONE9");
                var args = new object[] { "" };
                // The error message comes back in args[0], so the same array is read after the
                // call.
                Assert.False((bool)Peek.Call(form, "SerialPortOpen", args));
                Assert.NotEmpty((string)args[0]);
                Assert.False(Peek.Field<bool>(form, "IsPortOpened"));
            }
        }
    }
}
