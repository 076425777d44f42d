/*
 * Gathers what is known about one battery pack: communication status, the latest analog and alarm
 * objects, GPS and network status, serial numbers, version and reply flags. The constructor
 * creates every nested object and dictionary, so readers meet no null until a setter assigns one.
 */
using System;
using System.Collections.Generic;

namespace ZenriRen
{
    public partial class PackInfo
    {
        public PackInfo()
        {
            AnalogPackNinfo = new AnalogInfo();
            AlarmPackNinfo = new AlarmInfo();
            this.GpsData_monitoring = new GpsData();
            CellVoltDic_analog = new Dictionary<int, double>();
            CellTempDic_analog = new Dictionary<int, double>();
            VoltAlarmTypeDic_alarm = new Dictionary<int, byte>();
            TempAlarmTypeDic_alarm = new Dictionary<int, byte>();
            BalanceStatusDic_alarm = new Dictionary<int, bool>();
            Slave_TerminalTempDic = new Dictionary<int, double>();
            Main_TerminalTempDic = new Dictionary<int, double>();
        }
        public int TimeoutTime { set; get; }

        /// <summary>
        /// Starts at Init, the enum's first value, until communication status is set.
        /// </summary>
        public EnumObj.Communication Communication_Status { get; set; }

        public AnalogInfo AnalogPackNinfo { set; get; }

        public AlarmInfo AlarmPackNinfo { set; get; }

        public string Msg { get; set; }

        public string LanguageName
        {
            get;
            set;
        }

        /// <summary>
        /// 传入协议中的地址，Adr=PackIndex - 1,如果非空则表示允许通讯
        /// </summary>
        public Int32? Adr { set; get; }

        public int Pack_Key { get; set; }

        public string ProtocolCode { set; get; }

        public string BmsSn { set; get; }

        public string PackSn { set; get; }

        public string Version { set; get; }

        /// <summary>
        /// 0xC2 is the value of EnumObj.Command.GetBarCode.
        /// </summary>
        public bool Is_0xc2_OK { set; get; }

        /// <summary>
        /// 0xC1 is the value of EnumObj.Command.GetVersionInfo.
        /// </summary>
        public bool Is_0xc1_OK { set; get; }

        public GpsData GpsData_monitoring { get; set; }

    }
}
