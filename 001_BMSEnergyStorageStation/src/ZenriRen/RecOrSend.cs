/*
 * Records one sent or received frame for display: its time, addresses, CID2, direction and full
 * byte array, shown as hex or ASCII.
 */
using System;

namespace ZenriRen
{
    public class RecOrSend
    {
        public string TimeStr { get; set; }
        public Byte PackIndex { set; get; }

        public Byte Adr { set; get; }

        public Byte Cid2 { set; get; }

        public byte[] AllSendBytes { get; set; }

        /// <summary>
        /// Bytes 7E 30 give "7E 30 " with a trailing space. A null array gives "".
        /// </summary>
        public string DataHexStr
        {
            get {
                var str = "";
                if (AllSendBytes != null)
                {
                    foreach (var item in AllSendBytes)
                    {
                        str += item.ToString("X2") + " ";
                    }
                }
                return str;
            }
        }


        /// <summary>
        /// Unlike DataHexStr, there is no null check here, so reading this while AllSendBytes is
        /// null throws ArgumentNullException from GetString.
        /// </summary>
        public string DataAsciiStr
        {
            get
            {
                return System.Text.Encoding.ASCII.GetString(AllSendBytes);
            }
        }

        public string Direction { get; set; }

        public EnumObj.OperationType OperationType { get; set; }

        public EnumObj.PurposeType PurposeType { set; get; }
    }
}
