using System;
using System.Collections.Generic;

namespace BMSEnergyStorageStation.Model
{
    /// <summary>
    /// 收集的BMS信息
    /// </summary>
    public class CollectedInfo
    {
        /// <summary>
        /// 通讯状态
        /// </summary>
        public EnumObj.CommunicationStatus CommStatus;

        /// <summary>
        /// 失败次数
        /// </summary>
        public int FailuresNum;

        /// <summary>
        /// 记录的时间
        /// </summary>
        public DateTime RecTime = DateTime.Now;

        /// <summary>
        /// 记录的时间字符串
        /// </summary>
        public string RecTimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// Pre-fills voltage slots 1 to 16 and temperature slots 1 to 4 with null. Keys are
        /// 1-based, and null means no reading yet.
        /// </summary>
        public CollectedInfo()
        {
            SetCellsVoltAndTempDefaultVal();
        }

        /// <summary>
        /// 数据是不是最新的 ，为4秒内接收到的数据
        /// </summary>
        public bool IsLatest
        {
            get
            {
                // Counts as fresh only within 4000 ms of RecTime. RecTime is set at construction
                // and keeps that value unless it is assigned again.
                var mill = (DateTime.Now - RecTime).TotalMilliseconds;
                return mill < 4000 ? true : false;
            }
        }
        /// <summary>
        /// 收集的信息中的通讯地址
        /// </summary>
        public Byte Address { get; set; }
        /// <summary>
        /// 电压V
        /// </summary>
        public double Voltage { get; set; }
        /// <summary>
        /// 收集的信息中的电流
        /// </summary>
        public double Current { get; set; }
        /// <summary>
        /// 剩余容量
        /// </summary>
        public double RemainingCapacity { get; set; }
        /// <summary>
        /// 均分温度
        /// </summary>
        public double AverageTemperature { get; set; }
        /// <summary>
        /// MOS温度
        /// </summary>
        public double? MosTemperature { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public double? EnvironmentTemperature { get; set; }

        /// <summary>
        /// 警告状态
        /// </summary>
        public string WarningFlag { get; set; }
        /// <summary>
        /// 保护状态2
        /// </summary>
        public Byte ProtectionByte_Hig { get; set; }
        /// <summary>
        /// 保护状态1
        /// </summary>
        public Byte ProtectionByte_Low { get; set; }
        /// <summary>
        /// 保护状态
        /// </summary>
        public string ProtectionFlag { get; set; }
        /// <summary>
        /// 系统状态
        /// </summary>
        public Byte SystemStatusByte { get; set; }
        /// <summary>
        /// 平衡状态2
        /// </summary>
        public Byte Balance_Hig { get; set; }
        /// <summary>
        /// 平衡状态1
        /// </summary>
        public Byte Balance_Low { get; set; }
        /// <summary>
        /// 故障状态 一级故障
        /// </summary>
        public string FaultFlag { get; set; }

        /// <summary>
        /// 状态栏次一级
        /// </summary>
        public string StatusFlag { get; set; }

        /// <summary>
        /// 电池剩余百分比
        /// </summary> 
        public double Soc { get; set; }
        /// <summary>
        /// 电池的健康状态S 可用百分比
        /// </summary> 
        public double Soh { get; set; }

        /// <summary>
        /// 满充容量
        /// </summary>
        public double FullChargedCapacity { get; set; }


        /// <summary>
        /// 仅获取和保存版本号和序列号
        /// </summary>
        public bool IsOnlyGetVerAndSn { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>

        public string Ver { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string Sn { get; set; }
        /// <summary>
        /// 模组序列号
        /// </summary>
        public string PackSn { get; set; }


        #region 单体电池限值、温度限值

        private void SetCellsVoltAndTempDefaultVal()
        {
            for (int i = 1; i <= 16; i++)
            {
                if (!CellsVoltDic.ContainsKey(i))
                {
                    CellsVoltDic.Add(i, null);
                }

                if (i <= 4 && !CellsTemperatureDic.ContainsKey(i))
                {
                    CellsTemperatureDic.Add(i, null);
                }
            }
        }

        /// <summary>
        /// Key is the 1-based cell number and value is the voltage. Null or values of 65535 and
        /// above are skipped by MaxVolt and MinVolt.
        /// </summary>
        public Dictionary<int, double?> CellsVoltDic = new Dictionary<int, double?>();

        /// <summary>
        /// 最高单体电压
        /// </summary>
        public KeyValuePair<int, double?> MaxVolt
        {
            get
            {
                // If no cell holds a usable value, this returns the default pair (key 0, value
                // null).
                var maxObj = new KeyValuePair<int, double?>();

                // Seeded with the first usable value so that negative or zero values still compare
                // correctly.
                double tempMax = 0;
                foreach (var valueDic in CellsVoltDic)
                {
                    if (valueDic.Value < 65535 && valueDic.Value != null)
                    {
                        if (valueDic.Value != null)
                        {
                            tempMax = (double)valueDic.Value;
                            break;
                        }
                    }
                }
                foreach (var valueDic in CellsVoltDic)
                {
                    if (valueDic.Value != null)
                    {
                        if (valueDic.Value < 65535 && valueDic.Value != null)
                        {
                            // Because the test is >=, ties go to the cell enumerated last.
                            if (valueDic.Value >= tempMax && valueDic.Value != null)
                            {
                                tempMax = (double)valueDic.Value.Value;
                                maxObj = valueDic;
                            }
                        }
                    }

                }

                return maxObj;
            }
        }
        /// <summary>
        /// 最低单体电压
        /// </summary>
        public KeyValuePair<int, double?> MinVolt
        {
            get
            {
                // If no cell holds a usable value, this returns the default pair (key 0, value
                // null).
                var minObj = new KeyValuePair<int, double?>();
                double tempMin = 0;
                foreach (var valueDic in CellsVoltDic)
                {
                    if (valueDic.Value != null)
                    {

                        if (valueDic.Value < 65535 && valueDic.Value != null)
                        {

                            if (valueDic.Value != null)
                            {
                                tempMin = (double)valueDic.Value.Value;
                                break;
                            }
                        }
                    }
                }

                foreach (var valueDic in CellsVoltDic)
                {
                    if (valueDic.Value != null)
                    {

                        if (valueDic.Value < 65535 && valueDic.Value != null)
                        {
                            // Because the test is <=, ties go to the cell enumerated last.
                            if (valueDic.Value <= tempMin && valueDic.Value != null)
                            {
                                tempMin = (double)valueDic.Value.Value;

                                minObj = valueDic;
                            }
                        }
                    }
                }

                return minObj;
            }
        }
        /// <summary>
        /// Key is the 1-based temperature channel (1 to 4), filled with null by the constructor.
        /// </summary>
        public Dictionary<int, double?> CellsTemperatureDic = new Dictionary<int, double?>();

        // <summary>
        // 最大温度,key为通道，以1开始，value为温度值
        // </summary> 
        public KeyValuePair<int, double?> MaxTemp
        {
            get
            {
                var maxObj = new KeyValuePair<int, double?>();
                // Requires channel 1 to exist, which the constructor guarantees. The first
                // enumerated entry is returned unless a later one is strictly greater (or holds a
                // value while no value was found yet), so ties keep the earlier channel.
                var tempMax = CellsTemperatureDic[1];
                int index = 0;
                foreach (var valueDic in CellsTemperatureDic)
                {
                    if (index == 0)
                    {
                        maxObj = valueDic;
                    }
                    index++;
                    if ((tempMax == null || valueDic.Value > tempMax) && valueDic.Value != null)
                    {
                        tempMax = valueDic.Value;
                        maxObj = valueDic;
                    }
                }

                return maxObj;
            }
        }
        // <summary>
        // 最小温度,key为通道，以1开始，value为温度值
        // </summary> 
        public KeyValuePair<int, double?> MinTemp
        {
            get
            {
                var minObj = new KeyValuePair<int, double?>();
                // Requires channel 1 to exist. The first enumerated entry is returned unless a
                // later one is strictly smaller (or holds a value while no value was found yet),
                // so ties keep the earlier channel.
                double? tempMin = CellsTemperatureDic[1];
                int index = 0;
                foreach (var valueDic in CellsTemperatureDic)
                {
                    if (index == 0)
                    {
                        minObj = valueDic;
                    }
                    index++;
                    if ((tempMin == null || valueDic.Value < tempMin) && valueDic.Value != null)
                    {
                        tempMin = valueDic.Value;
                        minObj = valueDic;
                    }
                }

                return minObj;
            }
        }

        #endregion

        /// <summary>
        /// 循环次数
        /// </summary>
        public int CycleCount
        {
            get; set;
        }
        ///<summary>
        /// 充电电流数（占位）
        ///</summary>
        public double MaxChargingCurrent
        {
            get; set;
        }

        ///<summary>
        /// 电池单体最高温度
        ///</summary>
        public double MaxCellTemperature
        {
            get; set;
        }
        ///<summary>
        /// 电池单体最低温度
        ///</summary>
        public double MinCellTemperature
        {
            get; set;
        }

        ///<summary>
        /// FET温度
        ///</summary>
        public double FetTemperature
        {
            get; set;
        }

        ///<summary>
        /// 设计容量
        ///</summary>
        public double DesignCapacity
        {
            get; set;
        }
        ///<summary>
        /// 最大放电电流
        ///</summary>
        public double MaxDischargeCurrent
        {
            get; set;
        }

        ///<summary>
        /// 放电湿量
        ///</summary>
        public double DischargeKwh
        {
            get; set;
        }
        ///<summary>
        /// 累计充电湿量
        ///</summary>
        public double CumulativeChargeKwh
        {
            get; set;
        }
        ///<summary>
        /// 放电容量
        ///</summary>
        public double DischargeAh
        {
            get; set;
        }
        ///<summary>
        /// 累计充电容量
        ///</summary>
        public double CumulativeChargeAh
        {
            get; set;
        }
    }
}
