using System;
using System.Text;
using System.Windows.Forms;
using MireRex;
using ZenriRen;
using Xunit;
using RequestResult = MireRex.EnumObj.RequestResult;

namespace Tests
{
    /// <summary>
    /// The window's receive path: reply bytes in, frames out to the parsers, the request's result set.
    /// </summary>
    public class ReceiverTests
    {
        /// <summary>
        /// A reply frame as a pack sends it: ~ VER ADR 46 RTN LENGTH INFO CHKSUM CR.
        /// </summary>
        private static byte[] Reply(VelsaVex.Form1 form, byte rtn, string info)
        {
            string body = "250146" + rtn.ToString("X2") + (info.Length == 0 ? "0000" : (string)Peek.Call(form, "InfoLength", info.Length)) + info;
            byte[] ascii = Encoding.ASCII.GetBytes(body);
            return Encoding.ASCII.GetBytes("~" + body + Encoding.ASCII.GetString(form.ChkSum(ascii, 0, ascii.Length)) + "\r");
        }

        private static ResponseInfo Request(VelsaVex.Form1 form, byte cid2, int type)
        {
            var response = new ResponseInfo { Cid2 = cid2, Cid2_Type = type, FirstByteRecieved = RequestResult.Reqesting, ResponseResult = RequestResult.Reqesting };
            Peek.Set(form, "Response", response);
            return response;
        }

        private static void Receive(VelsaVex.Form1 form, byte[] bytes, int from, int count)
        {
            var part = new byte[count];
            Array.Copy(bytes, from, part, 0, count);
            Peek.Call(form, "ReceiveBytes", part, count);
        }

        [Fact]
        public void AFrameSplitAcrossReadsIsJoinedAndParsed()
        {
            using (var form = new VelsaVex.Form1())
            {
                var response = Request(form, 0xB1, 0);
                byte[] frame = Reply(form, 0, "180C0D0E2A05");
                Receive(form, frame, 0, 3);
                Assert.Equal(RequestResult.Success, response.FirstByteRecieved);
                Assert.Equal(RequestResult.Reqesting, response.ResponseResult);
                Receive(form, frame, 3, frame.Length - 3);
                Assert.True(StandIn.WaitFor(() => response.ResponseResult != RequestResult.Reqesting, 3000));
                Assert.Equal(RequestResult.Success, response.ResponseResult);
                Assert.Equal("2024-12-13 14:42:05", Peek.Field<Label>(form, "label182").Text);
            }
        }

        [Fact]
        public void ABadChecksumOrANonZeroRtnFailsTheRequest()
        {
            using (var form = new VelsaVex.Form1())
            {
                var response = Request(form, 0x42, 1);
                byte[] frame = Reply(form, 0, "0001");
                frame[frame.Length - 2] ^= 1;
                Receive(form, frame, 0, frame.Length);
                Assert.Equal(RequestResult.Error, response.ResponseResult);
                Assert.Equal(LanguagePack.GetLanguageText(16), response.Msg);

                response = Request(form, 0x42, 1);
                frame = Reply(form, 0x04, "");
                Receive(form, frame, 0, frame.Length);
                Assert.True(StandIn.WaitFor(() => response.ResponseResult != RequestResult.Reqesting, 3000));
                Assert.Equal(RequestResult.RtnNot0, response.ResponseResult);
                Assert.Equal(LanguagePack.GetLanguageText(18), response.Msg);
            }
        }

        [Fact]
        public void ARequestWithNoAnswerTimesOut()
        {
            using (var form = new VelsaVex.Form1())
            {
                Request(form, 0xB1, 0);
                var result = (ResponseInfo)Peek.Call(form, "RequestingUntillTimeOut", 300);
                Assert.Equal(RequestResult.TimeOut, result.ResponseResult);
                Assert.Equal(LanguagePack.GetLanguageText(79), result.Msg);
            }
        }
    }
}
