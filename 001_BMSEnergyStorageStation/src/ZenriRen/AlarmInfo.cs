/*
 * Holds one pack's decoded alarm data: per-cell voltages, per-index voltage and temperature alarm
 * bytes, counts, summary state strings and ten raw status bytes. PackInfo keeps one instance of it
 * as AlarmPackNinfo. The constructor creates the three dictionaries empty, so callers can add
 * entries at once; a setter can still replace them with null.
 */
using System.Collections.Generic;

namespace ZenriRen
{
    public class AlarmInfo
    {
        public AlarmInfo()
        {
            CellVoltDic = new Dictionary<int, double>();
            VoltAlarmDic = new Dictionary<int, byte>();
            TempAlarmDic = new Dictionary<int, byte>();
        }

        /// <summary>
        /// 0x44 is the value of EnumObj.Command.GetAlarm. The flag starts false.
        /// </summary>
        public bool Is_0x44_OK { get; set; }

        /// <summary>
        /// Set independently; nothing here keeps it equal to CellVoltDic.Count.
        /// </summary>
        public int CellCount { get; set; }
        public Dictionary<int, double> CellVoltDic { get; set; }
        public Dictionary<int, byte> VoltAlarmDic { get; set; }
        public Dictionary<int, byte> TempAlarmDic { get; set; }

        /// <summary>
        /// Likewise set independently of TempAlarmDic.Count.
        /// </summary>
        public int TempCount { get; set; }
        public byte MosT_status { get; set; }
        public byte EnvT_status { get; set; }

        public string ProtectStr { get; set; }
        public string FaultStr { get; set; }
        public string AlarmState { get; set; }


        public byte CharCurrState { get; set; }  
        public byte TotalVoltState { get; set; }  
        public byte DischarCurrState { get; set; }
        public byte Rtn { get; set; }
        public string RtnMsg { get; set; }


        public byte Status1_P1 { get; set; }        // Status1_P1
        public byte Status2_P2 { get; set; }        // Status2_P2
        public byte Status3_Instructions { get; set; }        // Status3_Instructions
        public byte Status4_Control { get; set; }        // Status4_Control
        public byte Status5_Fault { get; set; }        // Status5_Fault
        
        public byte Status6_Balance1 { get; set; }        // Status6_Balance1
        public byte Status7_Balance2 { get; set; }        // Status7_Balance2
        public byte Status8_Warning1 { get; set; }        // Status8_Warning1
        public byte Status9_Warning2 { get; set; }        // Status9_Warning2
        public byte Status10_Recognize { get; set; }        // Status10_Recognize

    }
}
