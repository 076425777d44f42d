/*
 * Collects the enums used in MireRex as nested types of EnumObj, so code names them as
 * EnumObj.Communication, EnumObj.Command and so on. The byte-backed enums can be cast straight to
 * byte wherever a command code is needed.
 */
namespace MireRex
{
    public class EnumObj
    {
        #region 通信状态
        /// <summary>
        /// An unassigned field of this type reads as None, the zero value. CommunitcationStatus
        /// below has the same first three states plus ProtocolError.
        /// </summary>
        public enum Communication
        {
            None,
            Normal,
            TimeOut
        }
        #endregion
        #region 端口操作状态
        /// <summary>
        /// Monitor is 0, so it is the value a fresh field of this type holds.
        /// </summary>
        public enum OperationType
        {
            /// <summary>
            /// 监视
            /// </summary>
            Monitor,
            /// <summary>
            /// 手动读取
            /// </summary>
            Manual,
            /// <summary>
            /// 尝试连接
            /// </summary>
            TryConnect
        }
        #endregion
        #region 用户端口使用目的
        public enum PurposeType
        {
            Read, 
            Write
        }
        #endregion
        #region 请求状态
        /// <summary>
        /// Values count up from None = 0 in declaration order, so inserting a member shifts every
        /// later number wherever these are stored or compared as integers.
        /// </summary>
        public enum RequestResult
        {
            /// <summary>
            /// 未请求
            /// </summary>
            None,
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
            /// 放弃请求
            /// </summary>
            GiveUp,
            /// <summary>
            /// 返回失败
            /// </summary>
            Fail,
            /// <summary>
            /// Error comes after None, Reqesting, TimeOut, Success, GiveUp and Fail, so its value
            /// is 6 and RtnNot0 is 7.
            /// </summary>
            Error,
            /// <summary>
            /// 返回码不为0
            /// </summary>
            RtnNot0,
            ProtocolError
        }
        #endregion
        #region 通讯状态
        public enum CommunitcationStatus
        {
            None,
            Normal,
            Timeout,
            ProtocolError
        }
        #endregion
        #region 用户类型
        /// <summary>
        /// Normal is 0 and InternalVersion is 3. Any ordering by these numbers follows the
        /// declaration order.
        /// </summary>
        public enum UserType
        {
            Normal,
            Admin,
            SuperAdmin,
            /// <summary>
            /// 内部版本
            /// </summary>
            InternalVersion
        }
        #endregion
        #region 提示图标
        public enum ImgType
        {
            None,
            Loading,
            Warning,
            Ok
        }
        #endregion
        #region 监控命令
        /// <summary>
        /// 监控轮询命令（同ZenriRen.EnumObj.Command）
        /// </summary>
        public enum RequestCmdNo : byte
        {
            /// <summary>
            /// This is the only member without a counterpart in Command. The other five codes match
            /// Command's values one for one.
            /// </summary>
            GetProtocolVersion = 0x00,
            GetPackTotalCount = 0x90,
            GetSoftwareVersion = 0xC1,
            GetSN = 0xC2,
            GetPackAnalog = 0x42,
            GetPackAlarm = 0x44
        }
        #endregion
        #region 日志写入方式
        public enum WriteMode
        {
            SYN,
            ASY
        }
        #endregion
        #region 自动保存数据文件格式
        public enum AutoSaveFileType
        {
            Excel,
            Xml
        }
        #endregion
        #region 命令
        /// <summary>
        /// 底层命令
        /// </summary>
        public enum Command:byte
        {
            /// <summary>
            /// 版本
            /// </summary>
            GetVersionInfo = 0xC1,
            /// <summary>
            /// 条码
            /// </summary>
            GetBarCode = 0xC2,
            /// <summary>
            /// 电池包数
            /// </summary>
            GetPackCount = 0x90,
            /// <summary>
            /// 采集
            /// </summary>
            GetAnalog = 0x42,
            /// <summary>
            /// 报警
            /// </summary>
            GetAlarm = 0x44
        }
        #endregion
        #region 命令定位
        /// <summary>
        /// 命令定位
        /// </summary>
        public enum CmdIndex
        {
            /// <summary>
            /// 仅有一条
            /// </summary>
            OnlyOne,
            /// <summary>
            /// 第一条
            /// </summary>
            FirstOne,
            /// <summary>
            /// 最后一条
            /// </summary>
            LastOne,
            /// <summary>
            /// 其他
            /// </summary>
            Other
        }
        #endregion
    }
}
