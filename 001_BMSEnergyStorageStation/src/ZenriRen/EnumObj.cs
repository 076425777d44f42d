namespace ZenriRen
{
    public partial class EnumObj
    {
        public EnumObj()
        {

        }

        /// <summary>
        /// Stored by position, so reordering members changes the meaning of saved values.
        /// </summary>
        public enum ComType
        {
            RS485,
            RS232
        }

        /// <summary>
        /// 命令
        /// </summary>
        public enum Command : byte
        {
            GetPrCode = 0X00,

            /// <summary>
            ///读取软件版本号及厂商信息 
            /// </summary>
            GetVersionInfo = 0xC1,

            /// <summary>
            ///获取命令 
            /// </summary>
            GetBarCode = 0xC2,

            /// <summary>
            /// 读取PACK个数及地址
            /// </summary>
            GetPackCount = 0x90,

            /// <summary>
            /// 读取模拟量
            /// </summary>
            GetAnalog = 0x42,

            /// <summary>
            ///获取 
            /// </summary>
            GetAlarm = 0x44
        }

        /// <summary>
        /// Init means the pack has never communicated, which is distinct from a failure.
        /// </summary>
        public enum Communication
        {
            /// <summary>
            /// 初始值，表示从未通讯过
            /// </summary>
            Init,

            /// <summary>
            /// 通讯正常
            /// </summary>
            Normal,

            /// <summary>
            /// 通讯超时
            /// </summary>
            TimeOut,

            /// <summary>
            /// 未知原因通讯失败
            /// </summary>
            Fail,

            /// <summary>
            /// 通讯错误
            /// </summary>
            Error,

            /// <summary>
            /// 协议码错误
            /// </summary>
            ProtocolWrong
        }

        public enum PurposeType
        {
            /// <summary>
            /// 读取
            /// </summary>
            Read,

            /// <summary>
            /// 写入
            /// </summary>
            Write
        }

        /// <summary>
        /// The request states a FrameInfo moves through; TimeOut and GiveUp are separate so a retry
        /// can follow a timeout before the request is abandoned.
        /// </summary>
        public enum RequestResult
        {
            /// <summary>
            /// 初始化
            /// </summary>
            Init,

            /// <summary>
            /// 请求中
            /// </summary>
            Reqesting,

            /// <summary>
            /// 请求超时
            /// </summary>
            TimeOut,

            /// <summary>
            /// 请求成功
            /// </summary>
            Success,

            /// <summary>
            /// 失败，放弃
            /// </summary>
            GiveUp,

            /// <summary>
            /// 返回错误
            /// </summary>
            RtnWrong,

            /// <summary>
            /// 错误
            /// </summary>
            Error,

            /// <summary>
            /// 协议码错误
            /// </summary>
            ProtocolCodeWrong,

            None,
            RtnNot0,
            ProtocolError,

            /// <summary>
            /// 失败
            /// </summary>
            Failed,
        }

        /// <summary>
        /// Where a command sits in a multi-command sequence, so the first and last commands can be
        /// handled specially.
        /// </summary>
        public enum CmdIndex
        {
            /// <summary>
            /// 仅一条
            /// </summary>
            OnlyOne,

            /// <summary>
            /// 第一道命令
            /// </summary>
            FirstOne,

            /// <summary>
            /// 最后一条命令
            /// </summary>
            LastOne,

            /// <summary>
            /// 其它（非第一条也非最后一条）
            /// </summary>
            Other,
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public enum OperationType
        {
            None,
            /// <summary>
            /// 单台监控
            /// </summary>
            Monitor,

            /// <summary>
            /// 手动操作
            /// </summary>
            Manual
        }

        public enum ParamsType
        {
            /// <summary>
            /// 参数设置
            /// </summary>
            ParamsSetting,

            /// <summary>
            /// 系统参数
            /// </summary>
            SystemParams
        }

        public enum StartingActionType
        {
            /// <summary>
            /// 无动作
            /// </summary>
            None,

            /// <summary>
            /// 加载动画窗体
            /// </summary>
            LoadingStartFrm,

            /// <summary>
            /// 关闭启动窗体
            /// </summary>
            CloseStartFrm,

            /// <summary>
            ///激活主窗体 
            /// </summary>
            ActiveMainFrm
        }

        public enum StorageTableNames
        {
            /// <summary>
            /// 表（PackStorage）
            /// </summary>
            Storage,

            /// <summary>
            /// 表名（IndexAddress）
            /// </summary>
            SDcarDb
        }

        public enum StoreAnalysisResult
        {
            None,

            /// <summary>
            /// 解析成功
            /// </summary>
            Success,

            /// <summary>
            /// 解析失败(返回数据有错误，可能丢失)
            /// </summary>
            Faild,

            /// <summary>
            /// 没有数据可取了
            /// </summary>
            Nomore
        }

        public enum ImgType
        {
            None,
            /// <summary>
            /// 正在加载
            /// </summary>
            Loading,

            /// <summary>
            /// 警告
            /// </summary>
            Warning,

            /// <summary>
            /// 正常
            /// </summary>
            Ok
        }

        public enum SN_Type
        {
            BMS,
            PACK
        }

        public enum AutoSaveFileType
        {
            Excel,
            Xml
        }

        /// <summary>
        /// Mm.UserType stores these names as text, and MmDal matches the literal 'User2', so
        /// renaming a member breaks that match.
        /// </summary>
        public enum UserType
        {
            User1,
            User2,
            None,
            SuperAdmin,
            Customer,
            /// <summary>
            /// 内部版本
            /// </summary>
            InternalVersion
        }

        public enum DataBaseType
        {
            /// <summary>
            /// 固件升级数据库
            /// </summary>
            UpperSetting,
        }
    }
}
