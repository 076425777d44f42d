namespace ZenriRen
{
    public class EnumObj
    {
        public enum Command:byte
        { 
            GetPrCode = 0X00,
            GetVersionInfo = 0xC1,
            GetBarCode = 0xC2,
            GetPackCount = 0X90,
            GetAnalog = 0X42,
            GetAlarm = 0X44
        }

        public enum ListType
        { 
            Normal,
            Volt,
            Temp
        }

        public enum RequestResult
        {
            None,
            Reqesting,
            TimeOut,
            Success,
            RtnNot0,
            Error,
            ProtocolError,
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

        public enum UserType
        {
            None=0,
            SuperAdmin = 1,
            Customer = 2,
            /// <summary>
            /// 内部版本
            /// </summary>
            InternalVersion=3
        }

        public enum ImgType
        {
            None,
            Loading,
            Warning,
            Ok
        }
    }
}
