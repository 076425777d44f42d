using System.Collections.Generic;

namespace ZenriRen
{
    /// <summary>
    /// 单个电池包告警
    /// </summary>
    public class AlarmPackNinfo
    {
        /// <summary>
        /// 获取或设置第N簇
        /// </summary>
        public ushort PackIndex { get; set; }

        /// <summary>
        /// 获取或设置命令
        /// </summary>
        public byte Command { get; set; }

        /// <summary>
        /// 获取或设置电芯计数
        /// </summary>
        public int CellCount { get; set; }


        /// <summary>
        /// 获取或设置电芯电压字典{index,voltage}
        /// </summary>
        public Dictionary<int, double> CellVoltDic { get; set; }

        /// <summary>
        /// 获取或设置温度计数
        /// </summary>
        public int TempCount { get; set; }

        /// <summary>
        /// 获取或设置电芯温度字典{index,temp}
        /// </summary>
        public Dictionary<int, double> CellTempDic { get; set; }

        /// <summary>
        /// 获取或设置电压警告类型字典{index,type}
        /// </summary>
        public Dictionary<int, byte> VoltAlarmTypeDic { get; set; }

        /// <summary>
        /// 获取或设置温度警告类型字典{index,type}
        /// </summary>
        public Dictionary<int, byte> TempAlarmTypeDic { get; set; }
        
        /// <summary>
        /// 获取或设置保护状态
        /// </summary>
        public string ProtectState { get; set; }

        /// <summary>
        /// 获取或设置故障状态
        /// </summary>
        public string FailureState { get; set; }

        /// <summary>
        /// 获取或设置警告状态
        /// </summary>
        public string AlarmState { get; set; }

      
        /// <summary>
        /// 获取或设置：充电电流（无符号整型，单位：0.1A/bit）
        /// </summary>
        public byte ChargingCurrent { get; set; }

        /// <summary>
        /// 获取或设置：总电压（无符号整型，单位：0.1V/bit）
        /// </summary>
        public byte TotalVolt { get; set; }

        /// <summary>
        /// 获取或设置:放电电流（无符号整型，单位：0.1A/bit）
        /// </summary>
        public byte DischargingCurrent { get; set; }

        /// <summary>
        /// 获取或设置报警信息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 获取或设置报警字节1
        /// </summary>
        public byte Status1 { get; set; }

        /// <summary>
        /// 获取或设置报警字节2
        /// </summary>
        public byte Status2 { get; set; }

        /// <summary>
        /// 获取或设置报警字节3
        /// </summary>
        public byte Status3 { get; set; }

        /// <summary>
        /// 获取或设置报警字节4
        /// </summary>
        public byte Status4 { get; set; }

        /// <summary>
        /// 获取或设置报警字节5
        /// </summary>
        public byte Status5 { get; set; }

        /// <summary>
        /// 获取或设置报警字节6
        /// </summary>
        public byte Status6 { get; set; }

        /// <summary>
        /// 获取或设置报警字节7
        /// </summary>
        public byte Status7 { get; set; }

        /// <summary>
        /// 获取或设置报警字节8
        /// </summary>
        public byte Status8 { get; set; }

        /// <summary>
        /// 获取或设置报警字节9
        /// </summary>
        public byte Status9 { get; set; }
        
        /// <summary>
        /// All four dictionaries are created up front, so code reading a fresh pack can enumerate
        /// them empty rather than hit null. The three state strings, Msg, and the nine status bytes
        /// are not set here. They start as null or zero, so an unfilled alarm record shows zero for
        /// every status byte. Zero status bytes alone therefore do not prove that the pack was
        /// read.
        /// </summary>
        public AlarmPackNinfo()
        {
            // The voltage and temperature value dictionaries use the same int-key pattern as the
            // alarm-type dictionaries below. A caller pairing a value with its alarm type must use
            // the same index in both.
            CellVoltDic = new Dictionary<int, double>();
            CellTempDic = new Dictionary<int, double>();
            // The alarm-type dictionaries get their own instances, separate from the value
            // dictionaries. A cell can have a voltage entry with no type entry, and code that
            // looks up a type by a voltage key must handle a missing key. The dictionary indexer
            // throws KeyNotFoundException in that case, while TryGetValue does not.
            VoltAlarmTypeDic = new Dictionary<int, byte>();
            TempAlarmTypeDic = new Dictionary<int, byte>();
        }
    }
}
