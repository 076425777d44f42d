namespace VelsaVex
{
    /// <summary>
    /// 手动读写的数据项（发送时作为CID2）
    /// </summary>
    public enum DataItemType : byte
    {
        /// <summary>
        /// CAN协议设置：数据字节 = 此值 + 协议的BitIndex
        /// </summary>
        CanInverter_SetProtocol = 0x00,
        CanInverter_Get = 0x21,
        Inverter485_Get = 0x22,
        SetRelayLimitVoltage_Get = 0x60,
        SetRelayLimitVoltage_Set = 0x61,
        SocSet_Get = 0x62,
        SocSet_Set = 0x63,
        PowerManage_SupportGet = 0x90,
        PowerManage_Set = 0x91
    }

    public enum BmsCommandId : byte
    {
        SetCanProtocol = 0x23,
        Set485Protocol = 0x24
    }
}
