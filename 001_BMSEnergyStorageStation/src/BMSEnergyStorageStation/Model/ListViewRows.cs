using System.Collections.Generic;
using BMS_CANBUS;

namespace  BMSEnergyStorageStation.Model
{
    /// <summary>
    /// listview自定义结构体
    /// </summary>
    public class ListViewRows
    {
        /// <summary>
        /// 列表数据类型：实时数据、一般告警、重要告警、故障
        /// </summary>
        public  EnumObj.ListViewDataType DataType;
        /// <summary>
        /// 数据缓存
        /// </summary>
        public Queue<Dictionary<double, string>> _rowsQue = new Queue<Dictionary<double, string>>();
    }
}
