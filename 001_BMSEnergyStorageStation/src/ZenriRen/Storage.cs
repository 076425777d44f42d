using System.Collections.Generic;

namespace ZenriRen
{
    public class Storage
    {
        /// <summary>
        /// 时间
        /// </summary>
        public string TimeStr
        {
            get;
            set;
        }

        /// <summary>
        /// 最大电压  mV    用户单位V
        /// </summary>
        public ushort MaxVolt
        {
            get;
            set;
        }

        /// <summary>
        /// 最小电压  mV    用户单位V
        /// </summary>
        public ushort MinVolt
        {
            get;
            set;
        }

        /// <summary>
        /// 最高温度  0.1℃        用户单位℃
        /// </summary>
        public double MaxTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 最低温度  0.1℃      用户单位℃
        /// </summary>
        public double MinTemp
        {
            get;
            set;
        }

        /// <summary>
        /// Mos（模块）温度 0.1℃     用户单位℃
        /// </summary>
        public double MosTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 环境(采样1）温度    0.1℃
        /// </summary>
        public double EnvTemp
        {
            get;
            set;
        }

        /// <summary>
        /// 充放电电流  0.1A
        /// </summary>
        public double Curr
        {
            get;
            set;
        }

        /// <summary>
        /// 总压 10mV    用户单位V
        /// </summary>
        public double TotalVolt
        {
            get;
            set;
        }

        /// <summary>
        /// 剩余容量 10mAH
        /// </summary>
        public double RemainCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// 满容量 10mAH
        /// </summary>
        public double FullCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// 电池串数
        /// </summary>
        public int PackCount
        {
            get;
            set;
        }

        /// <summary>
        /// 保护状态
        /// </summary>
        public string ProtectStr
        {
            get;
            set;
        }

        /// <summary>
        /// 故障状态
        /// </summary>
        public string FaultStr
        {
            get;
            set;
        }

        /// <summary>
        /// 预警状态
        /// </summary>
        public string AlarmStr
        {
            get;
            set;
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string StatusStr
        {
            get;
            set;
        }

        /// <summary>
        /// 剩余循环次数
        /// </summary>
        public int CyclesCount
        {
            get;
            set;
        }

        /// <summary>
        /// 压差最高串位置
        /// </summary>
        public int MaxCellIndex
        {
            // Position of the cell with the highest voltage within Cells.
            get;
            set;
        }

        /// <summary>
        /// 压差最低串位置
        /// </summary>
        public int MinCellIndex
        {
            // Position of the cell with the lowest voltage within Cells.
            get;
            set;
        }

        /// <summary>
        /// 温差最高温度位置
        /// </summary>
        public int MaxTempIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 温差最低温度位置
        /// </summary>
        public int MinTempIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 电芯数量
        /// </summary>
        public int CellCount
        {
            get;
            set;
        }

        /// <summary>
        /// 温度数量
        /// </summary>
        public int TempCount
        {
            get;
            set;
        }

        /// <summary>
        /// 单串电压
        /// </summary>
        public List<int> Cells = new List<int>();

        /// <summary>
        /// 环境温度、电池温度
        /// </summary>
        public List<double> Temps = new List<double>();
    }

}
