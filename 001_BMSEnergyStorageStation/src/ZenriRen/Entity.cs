/*
 * Groups an address, command and CID2 byte, a data payload and an operation type.
 */
namespace ZenriRen
{
    public class Entity
    {
        public byte CmdAdr { get; set; }
        public byte Cmd { get; set; }
        public byte Cid2 { get; set; }
        public byte[] Data { get; set; }
        public EnumObj.OperationType OperationType { get; set; }
    }
}
