using System.Collections.Generic;

namespace ZenriRen
{
    /// <summary>
    /// 事件信息实体类
    /// </summary>
    public class AddressN_info
    {
        /// <summary>
        /// 获取或设置所属包号
        /// </summary>
        public ushort PackNo { get; set; }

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
        /// 获取或设置1C（2个字节）：充放电电流（高位在前、有符号整数，单位：0.1A/bit）
        /// </summary>
        public short ElectricCurrent { get; set; }

        /// <summary>
        /// 获取或设置2C（2个字节）：总电压（高位在前、单位：0.1V/bit）
        /// </summary>
        public double TotaoVolt { get; set; }

        /// <summary>
        /// 获取或设置3C（2个字节）：剩余容量（高位在前、有符号整数，单位：1Ah/bit）
        /// </summary>
        public int RemainingCapacity { get; set; }

        /// <summary>
        /// 获取或设置4C（2个字节）：满充容量（高位在前、有符号整数，单位：1Ah/bit）
        /// </summary>
        public int FullyCapacity { get; set; }

        /// <summary>
        /// 获取或设置报警信息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 8.7 保护板循环次数、设计容量
        /// 循环次数（2 个字节）：无符号整数，单位：1 次。
        /// </summary>
        public int Cycle { get; set; }

        /// <summary>
        /// 设计容量（2 个字节）：
        /// 无符号整数，单位：0.001Ah/bit 。
        /// </summary>
        public double DesignCapacity { get; set; }

        /// <summary>
        /// 电量百分比
        /// </summary>
        public ushort Soc { get; set; }

        /// <summary>
        /// 健康状态百分比
        /// </summary>
        public ushort Soh { get; set; }

        /// <summary>
        /// Only the two dictionaries are created here, so they are never null on a fresh object and
        /// callers can add entries without a check. Msg and the other reference-type members start
        /// as null. CellCount and TempCount are separate fields that nothing here keeps in step
        /// with the dictionary sizes. Keys are the indexes the filler chooses, and adding an index
        /// that is already present throws.
        /// </summary>
        public AddressN_info()
        {
            // The temperature and voltage dictionaries are separate instances, so filling one
            // never changes the other.
            CellTempDic = new Dictionary<int, double>();
            CellVoltDic = new Dictionary<int, double>();
        }
    }
}
