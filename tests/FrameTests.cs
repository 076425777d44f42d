using System.Linq;
using System.Text;
using Xunit;

namespace Tests
{
    public class FrameTests
    {
        [Fact]
        public void GetData_BuildsFrameWithLengthAndChecksum()
        {
            // No INFO: LENGTH "0000"; checksum = ~(sum of "000146900000") + 1 = FDAC.
            Assert.Equal("~000146900000FDAC\r", Encoding.ASCII.GetString(ZenriRen.CommonMethod.GetData(null, 1, 0x90)));
            // Two INFO bytes give four characters: length 4, check nibble C.
            string frame = Encoding.ASCII.GetString(ZenriRen.CommonMethod.GetData(new byte[] { 0x01, 0xAB }, 2, 0x42));
            Assert.StartsWith("~00024642C00401AB", frame);
            Assert.True(ZenriRen.CommonMethod.ChkResponseData(Encoding.ASCII.GetBytes(frame)));
        }

        [Fact]
        public void LengthAndChecksumKeepTheirLeadingZeros()
        {
            // 23 INFO bytes are 46 characters (0x02E), whose check nibble is 0.
            Assert.StartsWith("~00014642002E", Encoding.ASCII.GetString(ZenriRen.CommonMethod.GetData(new byte[23], 1, 0x42)));
            Assert.StartsWith("~00014642002E", Encoding.ASCII.GetString(MireRex.CommonMethods.GetData(new byte[23], 1, 0x42)));
            // 435 bytes of FF give a checksum below 0x1000: four characters, and the frame checks.
            byte[] info = Enumerable.Repeat((byte)0xFF, 435).ToArray();
            byte[] frame = ZenriRen.CommonMethod.GetData(info, 1, 0x42);
            Assert.Equal("0FBB", Encoding.ASCII.GetString(frame, frame.Length - 5, 4));
            Assert.Equal(frame, MireRex.CommonMethods.GetData(info, 1, 0x42));
            Assert.True(MireRex.CommonMethods.ChkResponseData(frame));
        }

        [Fact]
        public void ChkResponseData_RejectsAChangedFrame()
        {
            byte[] frame = ZenriRen.CommonMethod.GetData(new byte[] { 0x10, 0x20 }, 1, 0x42);
            frame[9] = (byte)'7';
            Assert.False(ZenriRen.CommonMethod.ChkResponseData(frame));
        }
    }
}
