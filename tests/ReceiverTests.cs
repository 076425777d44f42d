using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using MireRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The window's receive path as replies come over the link: a frame split across reads, a bad
    /// checksum, a non-zero RTN. The test answers on the pack's end of the link itself while the
    /// stand-in is frozen.
    /// </summary>
    public class ReceiverTests : IDisposable
    {
        private static readonly string PackEnd = Environment.GetEnvironmentVariable("BMSPACK_DEV_PORT") ?? "/dev/ttyUSB1";

        private readonly VelsaVex.Form1 _form;

        private readonly SerialPort _pack = new SerialPort(PackEnd, 9600);

        public ReceiverTests()
        {
            StandIn.Start();
            _form = StandIn.OpenWindow();
            StandIn.Pause(true);
            _pack.Open();
        }

        public void Dispose()
        {
            _pack.Close();
            StandIn.Pause(false);
            StandIn.CloseWindow(_form);
            StandIn.Stop();
        }

        /// <summary>
        /// A reply frame as a pack sends it: ~ VER ADR 46 RTN LENGTH INFO CHKSUM CR.
        /// </summary>
        private byte[] Reply(byte rtn, string info)
        {
            string body = "250146" + rtn.ToString("X2") + (info.Length == 0 ? "0000" : (string)Peek.Call(_form, "InfoLength", info.Length)) + info;
            byte[] ascii = Encoding.ASCII.GetBytes(body);
            return Encoding.ASCII.GetBytes("~" + body + Encoding.ASCII.GetString(_form.ChkSum(ascii, 0, ascii.Length)) + "\r");
        }

        /// <summary>
        /// Presses "read the BMS clock" and waits until its request has come over the link.
        /// </summary>
        private void AskClock()
        {
            string request = "";
            Peek.Call(_form, "Button4_Click", Peek.Field<Button>(_form, "button4"), EventArgs.Empty);
            Assert.True(StandIn.WaitFor(() => _pack.BytesToRead > 0 && (request += _pack.ReadExisting()).EndsWith("\r"), 5000));
        }

        [Fact]
        public void AFrameSplitAcrossReadsIsJoinedAndParsed()
        {
            AskClock();
            byte[] frame = Reply(0, "180C0D0E2A05");
            _pack.Write(frame, 0, 3);
            Assert.True(StandIn.WaitFor(() => Peek.Field<byte[]>(_form, "SurplusByte").Length == 3, 3000));
            _pack.Write(frame, 3, frame.Length - 3);
            var clock = Peek.Field<Label>(_form, "label182");
            Assert.True(StandIn.WaitFor(() => clock.Text == "2024-12-13 14:42:05", 5000), clock.Text);
        }

        [Fact]
        public void ABadChecksumOrANonZeroRtnFailsTheRequest()
        {
            var status = Peek.Field<Label>(_form, "label181");
            AskClock();
            byte[] frame = Reply(0, "180C0D0E2A05");
            frame[frame.Length - 2] ^= 1;
            _pack.Write(frame, 0, frame.Length);
            Assert.True(StandIn.WaitFor(() => status.Text == LanguagePack.GetLanguageText(16), 8000), status.Text);

            AskClock();
            frame = Reply(0x04, "");
            _pack.Write(frame, 0, frame.Length);
            // A reply with a non-zero RTN is the clock read's failure.
            Assert.True(StandIn.WaitFor(() => status.Text == LanguagePack.GetLanguageText(542), 8000), status.Text);
        }
    }
}
