/*
 * Holds integer status flags for GPS, SIM card, network, server link and pack serial number. Each
 * flag has a _Str property that is computed on every read. It calls
 * MireRex.LanguagePack.GetLanguageText with a numeric text id and a Chinese default string. Each
 * property tests a single value, so values outside 0 and 1 fall into whichever branch is not
 * tested. Some ids, such as 666, are shared by several properties.
 */
namespace ZenriRen
{
    /// <summary>
    /// GPS数据定义类
    /// </summary>
    public class GpsData
    {
       /// <summary>
       /// 通讯质量，0~255，值越大表示通讯质量越好
       /// </summary>
        public int QOS { get; set; }

        /// <summary>
        /// GPS状态， 1：正常， 0：异常
        /// </summary>
        public int GpsStatus { get; set; }

        /// <summary>
        /// Only exactly 1 gives id 666. 0, and any other value such as 2, gives 667.
        /// </summary>
        public string GpsStatus_Str
        {
            get {
                if (GpsStatus == 1)
                    return MireRex.LanguagePack.GetLanguageText(666d, "正常", null);
                else return MireRex.LanguagePack.GetLanguageText(667d, "异常", null);
            }

        }

        /// <summary>
        /// Sim卡插入状态，1：已插卡， 0：未插卡
        /// </summary>
        public int SimCarStatus { get; set; }

        /// <summary>
        /// 1 gives id 651.17, and every other value gives 651.18.
        /// </summary>
        public string SimCarStatus_Str
        {
            get
            { return SimCarStatus == 1? MireRex.LanguagePack.GetLanguageText(651.17, "已插卡", null): MireRex.LanguagePack.GetLanguageText(651.18, "未插卡", null); }
        }

        /// <summary>
        /// 网络激活状态，1：已激活， 0：未激活
        /// </summary>
        public int NetworkActive { get; set; }
        /// <summary>
        /// 1 gives id 651.19, and every other value gives 651.21.
        /// </summary>
        public string NetworkActive_Str
        {
            get
            {
                return NetworkActive == 1 ? MireRex.LanguagePack.GetLanguageText(651.19, "已激活", null) : MireRex.LanguagePack.GetLanguageText(651.21, "未激活", null);
            }
        }

        /// <summary>
        /// 联网服务器连接状态，1：连接， 0：未连接
        /// </summary>
        public int TCPconnected { get; set; }

        /// <summary>
        /// 1 gives id 651.22, and every other value gives 651.23.
        /// </summary>
        public string TCPconnected_Str
        {
            get
            {
                return TCPconnected == 1 ? MireRex.LanguagePack.GetLanguageText(651.22, "已连接", null) : MireRex.LanguagePack.GetLanguageText(651.23, "未连接", null);
            }
        }

        /// <summary>
        /// 联网服务器连接是否超时， 1：超时 ， 0：未超时
        /// </summary>
        public int ServerConnectTimeout { get; set; }

        public string ServerConnectTimeout_Str
        {
            get
            {
                // Here 1 is the abnormal case and gives id 79. Any other value shows id 666, the
                // same text that GpsStatus uses for 1.
                if(ServerConnectTimeout == 1)
                return MireRex.LanguagePack.GetLanguageText(79d, "超时", null);
                else return MireRex.LanguagePack.GetLanguageText(666d, "正常", null);
            }
        }

        /// <summary>
        /// 异常pack SN， 1：序列号异常 ，0：正常
        /// </summary>
        public int PackSN_Abnormal { get; set; }

        public string PackSN_Abnormal_Str
        {
            get
            {
                // This test is on 0 rather than 1, so any nonzero value, not only 1, gives id 667.
                if(PackSN_Abnormal == 0)
                return MireRex.LanguagePack.GetLanguageText(666d, "正常", null);
                else return MireRex.LanguagePack.GetLanguageText(667d, "异常", null);
            }
        }

        /// <summary>
        /// 是否启用了网络传输功能， 1：开启 ， 0：未开启
        /// </summary>
        public int NetworkSatus { get; set; }

        public string NetworkSatus_Str
        {
            get
            {
                // Same pair as GpsStatus: 1 gives 666 and anything else gives 667.
                if (NetworkSatus == 1)
                    return MireRex.LanguagePack.GetLanguageText(666d, "正常", null);
                else return MireRex.LanguagePack.GetLanguageText(667d, "异常", null);
            }
        }

    }
}
