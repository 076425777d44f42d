/*
 * Holds application settings: main form name, protocol version, user type, default language,
 * serial-number switches and a maximum stored-row count. The yes/no options are plain ints, not
 * bools.
 */
namespace ZenriRen
{
    public class UpperSetting
    {
        public string MainFormName { set; get; }

        public string ProtocolVer { set; get; }

        /// <summary>
        /// An int here, unlike the string UserType stored in Mm rows.
        /// </summary>
        public int UserType { set; get; }

        public int NeedHandShake { set; get; }

        public int IsAutoConnected { get; set; }

        public int IsShowLogo { set; get; }

        public int IsSetDefaultShow { set; get; }

        public int IsCurrGroupShow { set; get; }

        public int IsVoltGroupShow { set; get; }

        public int IsIpShow { get; set; }

        public string DefaultLanguage { set; get; }

        /// <summary>
        /// 总BMS序列号是否启用
        /// 0 不启用 1 启用
        /// </summary>
        public int HasBmsSn { set; get; }

        /// <summary>
        /// pack序列号是否启用
        /// 0 不启用 1 启用
        /// </summary>
        public int HasPackSn { set; get; }

        /// <summary>
        /// 保存的数据表最大允许存储的数量
        /// </summary>
        public ushort StoreInfoMaxCount { set; get; }

    }
}
