/*
 * Holds one numbered pack's readings: a command byte, voltages and temperatures keyed by index,
 * current, total voltage, capacities, cycle count, Soc, Soh and a message, with no parsing or
 * checks.
 */
using System.Collections.Generic;

namespace ZenriRen
{
    public class AnalogPackNinfo
    {
        /// <summary>
        /// Both dictionaries start empty so entries can be added at once, but the public setters
        /// can still replace them, even with null.
        /// </summary>
        public AnalogPackNinfo()
        {
            CellTempDic = new Dictionary<int, double>();
            CellVoltDic = new Dictionary<int, double>();
        }
        public ushort PackNo { get; set; }
        public byte Command { get; set; }
        /// <summary>
        /// CellCount and TempCount are set separately and are not kept equal to the dictionary
        /// entry counts.
        /// </summary>
        public int CellCount { get; set; }
        public Dictionary<int, double> CellVoltDic { get; set; }
        public int TempCount { get; set; }
        public Dictionary<int, double> CellTempDic { get; set; }
        public short ElectricCurrent { get; set; }
        public double TotaoVolt { get; set; }
        public int RemainingCapacity { get; set; }
        public int FullyCapacity { get; set; }
        public string Msg { get; set; }
        public int Cycle { get; set; }
        public double DesignCapacity { get; set; }
        public ushort Soc { get; set; }
        public ushort Soh { get; set; }
    }
}
