namespace BMSEnergyStorageStation.EnumObj
{
    public enum Mode
    {
        Read,
        Write
    }

    public enum CmdType
    {
        Monitor,
        Manually
    }

    public enum CmdName
    {
        None,
        ShowDown
    }

    public enum AutoSaveFileType
    {
        Excel = 0,
        Xml
    }

    public enum RequestResult
    {
        None,
        Success,
        TimeOut,
        Error,
        Fail
    }

    public enum CommunicationStatus
    {
        Normal,
        Abnormal,
        Other
    }

    public enum ListViewDataType
    {
        RealTime,
        Store
    }

    /// <summary>
    /// Modbus RTU function codes; ErrorFlag is or-ed into the code of an exception reply.
    /// </summary>
    public enum FunctionCode : byte
    {
        读保持寄存器 = 0x03,
        预置多个寄存器 = 0x10,
        ErrorFlag = 0x80
    }
}
