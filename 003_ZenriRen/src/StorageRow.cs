/*
 * Holds one row of readings: a time string, error flag, cell and temperature lists, current, pack
 * voltage, capacities and three status strings.
 */
using System.Collections.Generic;

namespace ZenriRen
{
    public partial class StorageRow
    {
        public bool IsError { get; set; }
        public string time { get; set; }
        public List<ushort> cells { get; set; }
        /// <summary>
        /// maxCell and minCell are stored as given, not computed from cells.
        /// </summary>
        public ushort maxCell { get; set; }
        public ushort minCell { get; set; }
        public List<ushort> temps { get; set; }
        public int current { get; set; }
        public ushort packVoltage { get; set; }
        public uint spareCapacity { get; set; }
        public uint fullCapacity { get; set; }
        public string aegis { get; set; }
        public string fault { get; set; }
        public string alarm { get; set; }
    }
}
