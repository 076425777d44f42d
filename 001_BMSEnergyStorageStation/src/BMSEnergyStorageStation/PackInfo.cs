using System;
using System.Collections.Generic;

namespace ZenriRen
{
    /// <summary>
    /// Parsed state of one pack. Analog values, alarm values and the Is*_Finished flags are filled
    /// in separately, so check the matching flag before relying on a group.
    /// </summary>
    public partial class PackInfo
    {
        /// <summary>
        /// Stays DateTime.MinValue until something assigns it.
        /// </summary>
        public DateTime LastTime { get; set; }
        /// <summary>
        /// 电池簇编号
        /// </summary>
        public int PackIndex { get; set; }

        /// <summary>
        /// bms命令
        /// </summary>
        public byte Command_analog { get; set; }

        #region Analog  analog gorup
        /// <summary>
        /// bms sn码
        /// </summary>
        public string BmsSn_analog { get; set; }

        /// <summary>
        /// Null until set. Only BmsSn_analog has a description.
        /// </summary>
        public string PackSn_analog { get; set; }

        /// <summary>
        /// SN解析是否完毕
        /// </summary>
        public bool IsSn_Finished { get; set; }
    

        /// <summary>
        /// 固件软件版本号
        /// </summary>
        public string BMS_soft_Version_analog { get; set; }
        /// <summary>
        /// 上位机软件的版本
        /// </summary>
        public string BMS_simple_Version_analog { get; set; }
        /// <summary>
        /// Version  Analysis is complete
        /// </summary>
        public bool IsVersion_Finished { get; set; }

        #region cell voltage  
        /// <summary>
        /// 总共节电池节数
        /// </summary>
        public int CellCount_analog { get; set; }
        /// <summary>
        /// <CellIndex,Value> 电池模拟量单体电压字典集合
        /// 因为有的电池节数，有的位置是空的，目前只看到 1，2 节的情况
        /// 所以不能采用数组来记录单体电压信息
        /// </summary>
        public Dictionary<int, double> CellVoltDic_analog { get; set; }

        /// <summary>
        /// 最高单体电压编号
        /// </summary>
        public int MaxCell_index { get; set; }

        /// <summary>
        /// 最高单体电压值
        /// </summary>
        public int MaxCell_value { get; set; }

        /// <summary>
        /// 最低单体电压编号
        /// </summary>
        public int MinCell_index { get; set; }

        /// <summary>
        /// 最低单体电压值
        /// </summary>
        public int MinCell_value { get; set; }
        #endregion

        /// <summary>
        /// 单体温度个数
        /// </summary>
        public int TempCount_analog { get; set; }
        /// <summary>
        /// <CellIndex,Value> 单体温度模拟量温度字典集合
        /// 因为有的电池节数，有的位置是空的，目前只看到 1，2 节的情况
        /// 所以不能采用数组来记录单体电压信息
        /// </summary>
        public Dictionary<int, double> CellTempDic_analog { get; set; }
        /// <summary>
        /// 总电流
        /// </summary>
        public double Current_analog { get; set; }
        /// <summary>
        /// 总电压
        /// </summary>
        public double TotalVolt_analog { get; set; }

        /// <summary>
        /// 电池剩余容量
        /// </summary>
        public double RemainingCapacity_analog { get; set; }
        /// <summary>
        /// 电池满充容量
        /// </summary>
        public double FullyCapacity_analog { get; set; }

        /// <summary>
        /// 解析模拟量，能看到的信息,内容可修改
        /// </summary>
        public string Msg_analog { get; set; }

        /// <summary>
        /// 电池组充电循环次数
        /// </summary>
        public int Cycle_analog { get; set; }

        /// <summary>
        /// 设计容量
        /// </summary>
        public double DesignCapacity_analog { get; set; }

        /// <summary>
        /// SOC
        /// </summary>
        public int Soc_analog { get; set; }

        /// <summary>
        /// SOH
        /// </summary>
        public int Soh_analog { get; set; }

        /// <summary>
        /// 正极端子温度
        /// </summary>
        public double PositiveTerminalT { get; set; }

        /// <summary>
        /// 负极端子温度
        /// </summary>
        public double NegativeTerminalT { get; set; }

        /// <summary>
        /// A count that is stored apart from Slave_TerminalTempDic, so it may differ from that
        /// dictionary's Count.
        /// </summary>
        public int Slave_terminal_temp_count { get; set; }
        /// <summary>
        /// Keyed by terminal index, not position, so keys may have gaps.
        /// </summary>
        public Dictionary<int, double> Slave_TerminalTempDic { get; set; }

        /// <summary>
        /// A count that is stored apart from Main_TerminalTempDic, so it may differ from that
        /// dictionary's Count.
        /// </summary>
        public int Main_terminal_temp_count { get; set; }
        public Dictionary<int, double> Main_TerminalTempDic { get; set; }

        /// <summary>
        /// 模拟量解析完毕
        /// </summary>
        public bool IsAnalog_Finished { get; set; }
        #endregion

        #region Alarm  alarm gorup
        /// <summary>
        /// 单体电压个数
        /// </summary>
        public int CellCount_alarm { get; set; }
        /// <summary>
        /// CellIndex,Volatge 电池报警量单体电压字典集合
        /// 因为有的电池节数，有的位置是空的，目前只看到 1，2 节的情况
        /// 所以不能采用数组来记录单体电压信息
        /// </summary>
        public Dictionary<int, double> CellVoltDic_alarm { get; set; }
        /// <summary>
        /// 电池温度个数
        /// </summary>
        public int TempCount_alarm { get; set; }
        /// <summary>
        /// CellIndex,Volatge 单体温度报警量温度字典集合
        /// </summary>
        public Dictionary<int, double> CellTempDic_alarm { get; set; }

        /// <summary>
        /// CellIndex,Volatge 单体电压报警类型集合
        /// 电池报警量电压状态字节，02H值为过高，03H值为过低，
        /// </summary>
        public Dictionary<int, byte> VoltAlarmTypeDic_alarm { get; set; }
        /// <summary>
        /// CellIndex,Volatge 单体温度报警类型集合
        /// 电池报警量电压状态字节，02H值为过高，03H值为过低
        /// </summary>
        public Dictionary<int, byte> TempAlarmTypeDic_alarm { get; set; }


        /// <summary>
        /// 保护状态
        /// </summary>
        public string ProtectMsg{ get; set; }
        /// <summary>
        /// 失效状态 描述
        /// </summary>
        public string FailureState_alarm { get; set; }
        /// <summary>
        /// 报警状态 描述
        /// </summary>
        public string AlarmState_alarm { get; set; }
        /// <summary>
        /// 充电状态 电池报警量充电电流状态字节，02H值为过高，03H值为过低
        /// </summary>
        public byte ChargingCurrent_alarm { get; set; }
        /// <summary>
        /// 总电池状态 电池报警量总电池状态字节，02H值为过高，03H值为过低
        /// </summary>
        public byte TotalVolt_alarm { get; set; }
        /// <summary>
        /// 放电状态 电池报警量放电电流状态字节，02H值为过高，03H值为过低
        /// </summary>
        public byte DischargingCurrent_alarm { get; set; }

        /// <summary>
        /// 电池报警单体均衡
        /// </summary>
        public Dictionary<int,bool> BalanceStatusDic_alarm { get; set; }

        /// <summary>
        /// 解析模拟量，能看到的信息
        /// </summary>
        public string Msg_alarm { get; set; }

        /// <summary>
        /// 报警解析完毕
        /// </summary>
        public bool IsAlarm_Finished { get; set; }
        //遥测17状态
        public byte Status1_P1 { get; set; }
    
        /// <summary>
        /// Raw status bytes are stored unparsed. Any meaning of individual bits is left to the code
        /// that reads them.
        /// </summary>
        public byte Status2_P2{ get; set; }
      
        public byte Status3_Instructions{ get; set; }
      
        public byte Status4_Control{ get; set; }
        public byte Status5_Fault1 { get; set; }
    
        public byte Status6_Fault2 { get; set; }
      
        public byte Status7_W1 { get; set; }

        public byte Status8_W2 { get; set; }

        // 状态字节：按协议顺序 Status1~Status9
        public byte Status3_Zhishi { get; set; }
        public byte Status4_control { get; set; }
        public byte Status5_Fault { get; set; }
        public byte Status6 { get; set; }
        public byte Status7 { get; set; }
        public byte Status8_warning1 { get; set; }
        public byte Status9_warning2 { get; set; }

        /// <summary>
        /// 保护状态文本
        /// </summary>
        public string ProtectState_alarm { get; set; }

        public byte EnvT_alarm { get; set; }

        public byte MosT_alarm { get; set; }
        #endregion

        /// <summary>
        /// 从机地址
        /// </summary>
        public byte Addr { get; set; }

        public string Version_analog { get; set; }

        public double EnvT { get; set; }

        public double MosT { get; set; }

        public int MaxT_index { get; set; }

        public double MaxT_value { get; set; }

        public int MinT_index { get; set; }

        public double MinT_value { get; set; }

        public double Diff_T { get; set; }

        public double LOAD_TotalVolt_analog { get; set; }

        public ushort Positive_Insulation_Resistance { get; set; }

        public ushort Negative_Insulation_Resistance { get; set; }

    }
}
