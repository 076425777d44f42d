/*
 * Tracks one command exchange: its request states, message, command, address, INFO bytes and time.
 * SendBytes rebuilds the wire frame on every call from the current Adr, Cmd and InfoBytes.
 */
using System;

namespace ZenriRen
{
    public class FrameInfo
    {
        public EnumObj.RequestResult FirstByteRecStatus { set; get; }

        public bool IsMonitorBytesAllRec { get; set; }

        public EnumObj.RequestResult ReqestStatus { get; set; }

        public string Msg { get; set; }

        public Byte Cmd { set; get; }
        

        public EnumObj.CmdIndex CmdIndex { set; get; }

        public EnumObj.OperationType OperationType { set; get; }

        public EnumObj.PurposeType PurposeType { set; get; }

        public byte[] InfoBytes { set; get; }

        public Byte Adr { set; get; }

        public DateTime CmdTime { get; set; }

        public byte[] SendBytes()
        {
            // A null InfoBytes gives a frame with length "0000" and no INFO.
            return CommonMethod.GetData(InfoBytes, Adr, Cmd);
        }
    }
}
