/*
 * Declares nested enums for list kinds, communication states from none to protocol error, and
 * synchronous or asynchronous writes.
 */
namespace ZenriRen
{
    public partial class EnumObj
    {

        public enum ListType
        { 
            Normal,
            Volt,
            Temp
        }


        public enum CommunitcationStatus
        {
            None,
            Normal,
            Timeout,
            ProtocolError
        }

        public enum WriteMode
        {
            SYN,
            ASYN,
        }


    }
}
