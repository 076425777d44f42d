/*
 * Builds and checks ASCII-framed command messages. GetData turns a version, an address, the fixed
 * "46" marker, a command code and a hex-encoded payload into a frame of 0x7E, that ASCII text, a
 * 4-character length field from InfoLength, a 4-character checksum from ChkSum and a final 0x0D.
 * ChkResponseData recomputes the same checksum over a received frame and compares it. WriteLogLock
 * is the lock LogHelper holds around its file writes.
 */
using System;
using System.Text;

namespace MireRex
{
    public static class CommonMethods
    {
        public static string ver = "00";
        public static Object WriteLogLock = new object();//定义一个线程锁

        #region 校验读到的数据（主要应用场景是电池的返回信息）
        /// <summary>
        /// 校验读到的数据
        /// </summary>
        /// <param name="data">返回的数据</param>
        /// <returns>校验是否成功</returns>
        public static bool ChkResponseData(byte[] data)
        {
            int len = 0;//DLENGTH,长度
            // Needs at least 5 bytes. The 4 checksum characters sit just before the final end
            // byte, and the comparison below is case-sensitive against uppercase hex.
            string str = System.Text.Encoding.ASCII.GetString(data, data.Length - 5, 4);//获取校验码
            for (int i = 1; i < data.Length - (1 + 4); i++)  //从返回数据第二个开始校验,到校验码前,不包括校验码(就是LENGTH加数据部分总数据的和)
            {
                len += data[i];//长度以及数据部分的和(转换成对应的ASC码)
            }
            // Same rule as ChkSum: the two's complement of the byte sum, so a sum of 0x0100 gives
            // "FF00".
            string adrStr = ((ushort)(~(len % 65536) + 1)).ToString("X4");//计算得到的校验码（16进制字符串）
            return adrStr == str;//验证两个校验码,返回结果
        }
        #endregion
        #region 获得要发送的数据
        /// <summary>
        /// 获得要发送的数据（取得要发送的byte[]）
        /// </summary>
        /// <param name="data">要发送的参数（可为空的byte[]）</param>
        /// <param name="adr">命令地址</param>
        /// <param name="cmd">命令编号</param>
        /// <returns>发送命令中的数据部分（包括长度）</returns>
        public static byte[] GetData(byte[] data, byte adr, byte cmd)
        {
            string strInfoLength = "0000";//要发送的数据为空的长度
            string strSendData = "";//取得要发送的字符串
            if ((data != null) && (data.Length > 0))
            {
                for (int i = 0; i < data.Length; i++)
                {
                    strSendData += data[i].ToString("X2");//转成16进制字符串的Byte[] 支持0-9 AF
                }
                byte[] temp = System.Text.Encoding.ASCII.GetBytes(strSendData);//将数据转化为ASCII码
                strInfoLength = InfoLength(temp.Length);//取得两位字节的数据长度
            }
            //版本,地址,标识符,命令
            string strTemp = ver + adr.ToString("X2") + "46" + cmd.ToString("X2");//两位字节的字符串
            byte[] temp1 = System.Text.Encoding.ASCII.GetBytes(strTemp + strInfoLength + strSendData);//将数据转化为ASCII码
            byte[] ChkSm = ChkSum(temp1, 0, temp1.Length);
            // Six extra bytes hold the start byte, 4 checksum characters and the end byte. For
            // example, payload {0x01} with adr 0x02 and cmd 0x42 gives the text "00024642E00201"
            // and a 20-byte frame.
            byte[] buffer = new byte[temp1.Length + 6];
            buffer[0] = 0x7E;//起始符
            buffer[buffer.Length - 1] = 0x0D;//结束符
            Array.Copy(temp1, 0, buffer, 1, temp1.Length);
            Array.Copy(ChkSm, 0, buffer, buffer.Length - 5, 4);
            return buffer;
        }
        /// <summary>
        /// 计算数据字节长度
        /// </summary>
        private static string InfoLength(int leng)
        {
            ///LENGHT 计算方法
            ///1.LENGTH-INFO域校验和：余数取反+1， 再取低四位
            ///2.长度： 作为校验和低12位：INFO域数据长度
            short leng1 = (short)((leng & 0x000f) + ((leng & 0x00f0) >> 4) + ((leng & 0xf00) >> 8));
            // The negated nibble sum mod 16 makes the high nibble plus the three length nibbles a
            // multiple of 16. For leng 2 this gives 0xFE, and the line below returns "E002".
            byte len = (byte)(~(leng1 % 16) + 1);
            return ((ushort)(leng | (len << 12))).ToString("X4");
        }
        /// <summary>
        /// 底层调试界面读取命令用的校验和计算
        /// </summary>
        public static byte[] ChkSum(byte[] chk, Int32 start, Int32 leng)
        {
            //CSUM
            int len = 0;
            for (int i = 0; i < leng; i++)
            {
                len += chk[i + start];
            }
            string str = ((ushort)(~(len % 65536) + 1)).ToString("X4");
            return System.Text.Encoding.ASCII.GetBytes(str);
        }
        #endregion
    }
}
