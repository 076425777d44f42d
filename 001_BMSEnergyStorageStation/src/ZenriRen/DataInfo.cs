namespace ZenriRen
{
    /// <summary>
    /// Layout settings for the serial link and the realtime table.
    /// </summary>
    public class DataInfo
    {
        public EnumObj.ComType Com_Type { set; get; }
        /// <summary>
        /// 存储直列单体总数
        /// </summary>
        public int CellsCount { set; get; }

        /// <summary>
        /// 存储直列温度总数
        /// </summary>
        public int TempsCount { set; get; }

        /// <summary>
        /// 协议使用码号
        /// </summary>
        public string ProtocolCode { set; get; }

        /// <summary>
        /// 是否重构了实时数据表
        /// </summary>
        public bool IsReSaveRealtimeTable { set; get; }        
    }
}
