/*
 * Holds the monitoring state for one address: the pack count, an analysis-finished flag and the
 * PackInfo records kept in an int-keyed dictionary.
 */
using System.Collections.Generic;
using BMSEnergyStorageStation.Model;
using System.Windows.Forms;
using ZenriRen;

namespace BMSEnergyStorageStation
{
    public class MonitorInfo
    {
        public MonitorInfo()
        {
            // Created here so callers can add packs without a null check; the other properties
            // start at 0, null or false.
            PackDic = new Dictionary<int, PackInfo>();
        }

        /// <summary>
        /// 电池簇的个数
        /// 如果0x10返回的一个Ascii包中，有多簇idx，则无法该方法能批量获取
        /// 正常是bms一个Ascii包中返回一簇的信息
        /// </summary>
        public int PackCount { get; set; }
        /// <summary>
        /// 地址码，地址码是包号+设备ID
        /// </summary>
        public string Adr { get; set; }

        public Dictionary<int, PackInfo> PackDic { get; set; }

        /// <summary>
        /// 是否完成了f7 01，f7 02的解析
        /// </summary>
        public bool IsFinishAnalysis { get; set; }
    }
}
