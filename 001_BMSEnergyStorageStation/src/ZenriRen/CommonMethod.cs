/*
 * Builds and checks ASCII-hex frames laid out as ~ VER ADR CID1 CID2 LENGTH INFO CHKSUM CR.
 * GetData hex-encodes the INFO bytes and prefixes a length word that carries its own 4-bit check.
 * It then appends a 16-bit checksum over every ASCII character between the 0x7E start byte and the
 * checksum, and ends the frame with 0x0D. ChkResponseData recomputes that checksum over a received
 * frame and compares it with the four checksum characters.
 */
using System;
using System.Text;

namespace ZenriRen
{
    public static class CommonMethod
    {
        /// <summary>
        /// Read on every GetData call, so changing it affects every frame built afterwards.
        /// </summary>
        public static string ver = "00";

        public static object RunningLogLock = new object();

        public static object DatabaseLock = new object();

        public static object RecStatusLock = new object();

        public static bool ChkResponseData(byte[] data) //CHKSUM 校验和为一个4字符ASCII可显示十六进制的值，是VER， ADR， CID1，CID2，LENGTH， INFO区域的所有ASCII的累加和取反加1后所得。 例如若ASCII码为"25H, 30H, 30H"， 则SUM=25H+30H+30H=7FH, 取反后加1=81H。 
        {
            int sum = 0;

            // Takes the four characters just before the trailing CR. A frame shorter than five
            // bytes makes GetString throw.
            string chkSum1 = System.Text.Encoding.ASCII.GetString(data, data.Length - 5, 4);
            string CHKSUM = "";

            //  校验： VER， ADR， CID1， CID2， LENGTH， INFO

            for (int i = 1; i < data.Length - 5; i++)
            {
                sum = (UInt16)((UInt16)(data[i])  + sum);
                
            }
            // The comparison is case-sensitive against uppercase hex, so lowercase checksum digits
            // in a reply fail.
            CHKSUM = ((UInt16)(~(sum % 65536) + 1)).ToString("X2").PadLeft(4, '0');//取反后加1的值
            return CHKSUM == chkSum1;
        }

        // ~  VER  ADR  CID1  CID2  LENGTH  INFO  CHKSUM  CR
        public static byte[] GetData(byte[] data, Byte adr, Byte cmd)
        {
            // Null or empty data keeps length "0000", and the frame then carries no INFO.
            string mm = "0000";
            string strData = "";
            if (data != null && data.Length != 0)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    strData += data[i].ToString("X2");
                }

                byte[] lendata = Encoding.ASCII.GetBytes(strData);
                mm = InfoLength(lendata.Length);
            }

            string tem = ver;
            // CID1 is always the characters "46".
            string same = tem + adr.ToString("X2") + "46" + cmd.ToString("X2");
            byte[] ss = Encoding.ASCII.GetBytes(same + mm + strData);
            byte[] mark = ChkSum(ss, 0, ss.Length);
            // The six extra bytes are the start byte, four checksum characters and the CR.
            byte[] kk = new byte[ss.Length + 6];
            kk[0] = 0x7e;
            kk[kk.Length - 1] = 0x0d;
            Array.Copy(ss, 0, kk, 1, ss.Length);
            Array.Copy(mark, 0, kk, kk.Length - 5, 4);
            return kk;
        }

        private static string InfoLength(int leng)
        {
            // Sums the three low hex digits of the length. For example, leng 4 sums to 4 and crc4
            // becomes 0xFC. The UInt16 cast keeps only the nibble C, which gives "C004".
            short section = (short)((leng & 0x000F) + ((leng & 0x00F0) >> 4) + ((leng & 0x0F00) >> 8));
            Byte crc4 = (Byte)(~(section % 16) + 1);
            string strLengthCheckSum = ((UInt16)(leng | ((UInt16)crc4 << 12))).ToString("X4");
            return strLengthCheckSum;
        }

        public static byte[] ChkSum(byte[] chk, int start, int leng)
        {
            int sum = 0;

            for (int i = 0; i < leng; i++)
            {
                sum = (UInt16)((UInt16)(chk[i + start]) + sum);
            }
          
            // For example, ASCII "20" (0x32 + 0x30 = 0x62) negates to 0xFF9E, which gives "FF9E".
            string Mark = ((UInt16)(~(sum % 65536) + 1)).ToString("X4");
            return Encoding.ASCII.GetBytes(Mark);
        }
    }
}
