/*
 * Holds one pack's decoded analog reading: cell voltages and temperatures keyed by index, extreme
 * cells, MOS and environment temperatures, current, voltages, capacities, cycle count, SOC and
 * SOH. Most scalar readings are nullable, so null means no value was assigned, as distinct from a
 * reading of zero. PackInfo keeps one instance as AnalogPackNinfo.
 */
using System;
using System.Collections.Generic;

namespace ZenriRen
{
    public class AnalogInfo
    {
        public AnalogInfo()
        {
            VoltDic = new Dictionary<int, double>();
            TempDic = new Dictionary<int, double>();
        }
        /// <summary>
        /// 0x42 is the value of EnumObj.Command.GetAnalog. The flag starts false.
        /// </summary>
        public bool Is_0x42_OK { get; set; }
        public ushort PackIndex { set; get; }
        public Byte Command { set; get; }

        public int CellCount { set; get; }
        public Dictionary<int, double> VoltDic { set; get; }
        /// <summary>
        /// Index and value are ints, unlike the double values held in VoltDic.
        /// </summary>
        public int? Max_cell_index { set; get; }
        public int? Max_cell_value { set; get; }
        public int? Min_cell_index { set; get; }
        public int? Min_cell_value { set; get; }

        /// <summary>
        /// Set independently; nothing here ties it to TempDic.Count.
        /// </summary>
        public int Cell_TempCount { set; get; }

        public Dictionary<int, double> TempDic { set; get; }

        /// <summary>
        /// A separate flag beside the nullable Mos_T, so both are needed to tell whether a MOS
        /// temperature applies.
        /// </summary>
        public bool HasMosT { set; get; }
        public Double? Mos_T { set; get; }

        public bool HasEnvT { set; get; }
        public Double? Env_T { set; get; }


        public Double? Current { set; get; }
        /// <summary>
        /// 总电压
        /// </summary>
        public Double? TotalVolt { set; get; }

        /// <summary>
        /// 剩余容量
        /// </summary>
        public int? RemainingCapacity { set; get; }

        /// <summary>
        /// 满充容量
        /// </summary>
        public int? FullyCapacity { set; get; }

        /// <summary>
        /// 单体总压（广州批次）
        /// </summary>
        public double TotalVolt_Individual { set; get; }

        /// <summary>
        /// 单体总流（广州批次）
        /// </summary>
        public double TotalCurr_Individual { set; get; }

        public Byte Rtn { set; get; }
        public string RtnMsg { set; get; }

        public int? Cycle { get; set; }

        public double? DesignCapacity { get; set; }

        public ushort? Soc { set; get; }

        public ushort? Soh { get; set; }
    }
}
