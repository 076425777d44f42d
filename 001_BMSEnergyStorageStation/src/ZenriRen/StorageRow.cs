/*
 * Holds one stored record: time text, cell and temperature readings, extreme cells, current, pack
 * voltage, capacities, SOC and protect, fault and alarm text.
 */
namespace ZenriRen
{
    using System.Collections.Generic;

    public partial class StorageRow
    {
        public string TimeStr { set; get; }

        /// <summary>
        /// No constructor creates this list or Temps, so both are null until assigned.
        /// </summary>
        public List<ushort> Cells { set; get; }

        public int MaxCell_Index { set; get; }

        public int MaxCell_Value { set; get; }

        public int MinCell_Index { set; get; }

        public int MinCell_Value { set; get; }

        public List<ushort> Temps { set; get; }

        public int Current { set; get; }

        public ushort PackVoltage { set; get; }

        public uint RemainCapacity { set; get; }

        public uint FullCapacity { set; get; }

        public double Soc { set; get; }

        public string Protect { set; get; }

        public string Fault { set; get; }

        public string Alarm { set; get; }
    }

}
