using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BMSEnergyStorageStation.Model
{
    /// <summary>
    /// 保存监控信息的实体
    /// </summary>
    public class Store
    {
        public Store() 
        {
            // The dictionaries are prefilled so keys 1 to 16 and 1 to 4 always exist, even before
            // any reading arrives.
            SetCellsVoltAndTempDefaultVal();       
        }
        public UInt16 Index{get;set;}

        #region //系统时间
        /// <summary>
        /// 年
        /// </summary>
        public int Year { get; set; }
        /// <summary>
        /// 月
        /// </summary>
        public byte Month { get; set; }
        /// <summary>
        /// 日
        /// </summary>
        public byte Day { get; set; }
        /// <summary>
        /// 时
        /// </summary>
        public byte Hour { get; set; }
        /// <summary>
        /// 分
        /// </summary>
        public byte Minute { get; set; }
        /// <summary>
        /// 秒
        /// </summary>
        public byte Second { get; set; }
        /// <summary>
        /// 日期字符窜
        /// </summary>
        public string Date { get { return string.Format("{0}-{1}-{2} {3}:{4}:{5}", Year, Month>9?""+Month:"0"+Month, Day > 9 ? "" + Day : "0" + Day, Hour > 9 ? "" + Hour : "0" + Hour, Minute > 9 ? "" + Minute : "0" + Minute, Second > 9 ? "" + Second : "0" + Second); } }
        #endregion

        #region //电池簇数据
        /// <summary>
        /// 包电流
        /// </summary>
        public double PackCurrent { get; set; }
        /// <summary>
        /// 包电压
        /// </summary>
        public double PackVotage { get; set; }
        /// <summary>
        /// 剩余容量
        /// </summary>
        public double RemainCapacity { get; set; }
        /// <summary>
        /// 满充容量
        /// </summary>
        public double FullCapacity { get; set; }
        /// <summary>
        /// Mos板温
        /// </summary>
        public double? Mos { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public double? EnvTemp { get; set; }
        /// <summary>
        /// 单体电压(1-16,节点对应的值)
        /// </summary>
        public Dictionary<int, double?> CellVoltDic =new Dictionary<int, double?> ();
        /// <summary>
        /// 温度(1-4，节点对应的值)
        /// </summary>
        public Dictionary<int, double?> CellTempDic=new Dictionary<int, double?> ();

        /// <summary>
        /// 循环次数
        /// </summary>
        public UInt16 cycleCount { get; set; }
        /// <summary>
        /// 告警
        /// </summary>
        public string Warning { get; set; }
        /// <summary>
        /// 保护
        /// </summary>
        public string Protect { get; set; }
        /// <summary>
        /// 状态字
        /// </summary>
        public byte StausByte { get; set; }
        /// <summary>
        /// 故障描述
        /// </summary>
        public string Fault { get; set; }

        /// <summary>
        /// 检测值默认值
        /// </summary>
        private void SetCellsVoltAndTempDefaultVal()
        {
            // Cell voltages use keys 1 to 16 and temperatures keys 1 to 4. A null value means no
            // reading yet.
            for (int i = 1; i <=16; i++)
            {
                if (!CellVoltDic.ContainsKey(i))
                    CellVoltDic.Add(i, null);
                if (i<=4&&!CellTempDic.ContainsKey(i))
                    CellTempDic.Add(i, null);
            }
        }
        #endregion
    }
}
