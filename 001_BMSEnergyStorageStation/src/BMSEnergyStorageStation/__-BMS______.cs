/*
 * Two plain data holders for battery packs: one for simulated BMS readings and one for alarm
 * information. Each pairs scalar auto-properties with dictionaries keyed by an int index. Neither
 * class has any logic that checks or links its values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;
using Microsoft.VisualBasic;

using System.Data.SqlClient;

//========导入的第三方控件
using DevComponents.DotNetBar;
//=======导入的第三方控件


namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 模拟BMS信息保存类
    /// </summary>
    public class AnalogPackNinfo
    {
        public ushort PackIndex { get; set; }//包索引
        public byte Command { get; set; }    //模拟BMS指令
        public int CellCount { get; set; }   //单体数量
        public int TempCount { get; set; }   //温度数量
        /// <summary>
        /// Public fields are created empty with each instance, so entries can be added right away;
        /// nothing keeps CellCount equal to this dictionary's Count.
        /// </summary>
        public Dictionary<int, double> CellVoltDic = new Dictionary<int, double>(); //单体电压
        public Dictionary<int, double> CellTempDic = new Dictionary<int, double>();//单体温度
        /// <summary>
        /// As a signed short this holds whole values from -32768 to 32767.
        /// </summary>
        public short ElectricCurrent { get; set; } //电流
        public Double TotaoVolt { get; set; }//总压
        public int RemainingCapacity { get; set; }//剩余电量
        public int FullyCapacity { get; set; }//满电电量
        public string Msg { get; set; }//消息
        public int Cycle { get; set; }//循环次数
        public Double DesignCapacity { get; set; }//设计容量
        /// <summary>
        /// A ushort holds only whole numbers from 0 to 65535, so keeping one decimal place means
        /// storing the value scaled by ten, for example 85.3 as 853.
        /// </summary>
        public ushort Soc { get; set; }//Soc,保留1位小数
        public ushort Soh { get; set; }//Soh，保留1位小数
    }
    /// <summary>
    /// 告警信息
    /// </summary>
    public class AlarmPackNinfo
    {
        public ushort PackIndex { get; set; }//包索引
        public byte Command { get; set; }    //模拟BMS指令
        public int CellCount { get; set; }   //单体数量
        public int TempCount { get; set; }   //温度数量
        public Dictionary<int, double> CellVoltDic = new Dictionary<int, double>(); //单体电压
        public Dictionary<int, double> CellTempDic = new Dictionary<int, double>();//单体温度
        /// <summary>
        /// Keyed by int like CellVoltDic, but nothing here requires the two dictionaries to share
        /// the same keys.
        /// </summary>
        public Dictionary<int, byte> VoltAlarmTypeDic = new Dictionary<int, byte>(); //单体电压告警类型
        public Dictionary<int, byte> TempAlarmTypeDic = new Dictionary<int, byte>();//单体温度告警类型

        public string ProtectState { get; set; }//保护状态
        public string FailureState { get; set; }//故障状态
        public string AlarmState { get; set; }  //报警状态
        public byte ChargingCurrent { get; set; } //充电电流
        /// <summary>
        /// A byte, so 0 to 255, unlike the double total voltage in AnalogPackNinfo.
        /// </summary>
        public byte TotalVolt { get; set; }//总压
        public byte DischargingCurrent { get; set; }//放电电流
        public string Msg { get; set; }//消息

        /// <summary>
        /// Nine separate status bytes, Status1 through Status9, with no meaning given to their bits
        /// in this class.
        /// </summary>
        public byte Status1 { get; set; }//状态字一
        public byte Status2 { get; set; }//状态字二
        public byte Status3 { get; set; }//状态字三
        public byte Status4 { get; set; }//状态字四
        public byte Status5 { get; set; }//状态字五
        public byte Status6 { get; set; }//状态字六
        public byte Status7 { get; set; }//状态字七
        public byte Status8 { get; set; }//状态字八
        public byte Status9 { get; set; }//状态字九
    }
}
