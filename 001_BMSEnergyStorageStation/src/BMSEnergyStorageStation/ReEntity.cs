using System;

namespace  BMSEnergyStorageStation
{
    /// <summary>
    /// Being Serializable requires every field type here to be serializable as well.
    /// </summary>
    [Serializable]
    public class ReEntity
    {
        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public UInt16 RegisterStartAddress { set; get; }
        /// <summary>
        /// 命令字
        /// </summary>
        public Byte Cmd { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public Byte[] Datas { get; set; }
        /// <summary>
        /// 命令模式只读只写
        /// </summary>
        public EnumObj.Mode CmdModeWriteOrRead = EnumObj.Mode.Read;
        /// <summary>
        /// 命令类型
        /// </summary>
        public EnumObj.CmdType CmdType;
        /// <summary>
        /// 是否只读设备信息
        /// </summary>
        public bool IsOnlyVerAndSn = false;
    }
}
