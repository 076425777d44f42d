/*
 * Describes one command to a controller and builds its Modbus RTU frame on demand from the
 * address, function code, start register and register count. SendDatas is rebuilt on every read,
 * so these properties must be set first, and for function 0x10 WriteRegisterBytes must be set too.
 * ResponseErrorCmd adds 0x80 to Cmd, so Cmd 0x03 expects 0x83 in an error reply.
 */
using System;

namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 发送的指令
    /// </summary>
    public class SenderInfo
    {
        /// <summary>
        /// 指令类型
        /// </summary>
        public EnumObj.CmdType CmdType;
        /// <summary>
        /// 是否只检查通讯和软件版本
        /// </summary>
        public bool IsOnlyVerAndSn = false;
        /// <summary>
        /// 指令(2(0x02)查询类，4(0x04)更改类)
        /// </summary>
        public byte Cmd { get; set; }
        /// <summary>
        /// 发送的指令
        /// </summary>
        public byte[] SendDatas 
        {
            get 
            {
                // Function 0x10 frames add a byte count of 2 × RegisterNum followed by the data
                // bytes, so WriteRegisterBytes should hold exactly that many bytes.
                if (Cmd==0x10)
                {                    
                    // The start address goes high byte first. A start address of 0x1234 with
                    // RegisterNum 2 gives 12 34 00 02 and then the count 04. RegisterNum is a
                    // byte, so its high byte is always 0.
                    System.Collections.Generic.List<byte> listBytes = new System.Collections.Generic.List<byte>() { ControllerAddress, Cmd, (byte)((RegisterStartAddress >> 8) & 0xFF), (byte)(RegisterStartAddress & 0xFF), (byte)(RegisterNum >> 8 & 0xFF), (byte)(RegisterNum & 0xFF), (byte)(2 * RegisterNum) };
                    listBytes.AddRange(WriteRegisterBytes);

                    // The CRC covers every byte added so far and is appended low byte first.
                    uint cryc = CommonMethod.GetCRC16_Calc(listBytes.ToArray(), (ushort)listBytes.Count);
                    listBytes.Add((byte)(cryc & 0xFF));
                    listBytes.Add((byte)((cryc >> 8) & 0xFF));

                    return listBytes.ToArray();
                }
                else
                {
                    // Read frames are always 8 bytes long; the last two bytes hold the CRC of the
                    // first six.
                    byte[] datas = new byte[8] 
                {
                   ControllerAddress,
                   Cmd,
                   (byte)((RegisterStartAddress >> 8) & 0xFF),
                   (byte)(RegisterStartAddress & 0xFF),
                   (byte)(RegisterNum >> 8 & 0xFF),
                   (byte)(RegisterNum  & 0xFF),
                   0X00,0X00
                };
                    var crcl = CommonMethod.GetCRC16_Calc(datas, 6);
                    datas[6] = (byte)(crcl & 0xFF);
                    datas[7] = (byte)((crcl >> 8) & 0xFF);
                    return datas;
                }
            }
        }
        /// <summary>
        /// 如果发送的命令有异常对应异常的响应指令
        /// </summary>
        public byte ResponseErrorCmd { get { return (byte)((2 * 0x40) + Cmd); } }
        /// <summary>
        /// 要写入寄存器的值
        /// </summary>
        public byte[] WriteRegisterBytes { get; set; }
        /// <summary>
        /// 要读、写指令的寄存器起始地址
        /// </summary>
        public UInt16 RegisterStartAddress { get; set; }
        /// <summary>
        /// 要读取或写入的起始寄存器的数量
        /// </summary>
        public byte RegisterNum { get; set; }
        /// <summary>
        /// 下位机的地址
        /// </summary>
        public byte ControllerAddress { get; set; }
        /// <summary>
        /// 监控模拟量中要修改至该地址，就为该地址，否则默认为0
        /// </summary>
        public byte MonitorChangeToAddr { get; set; }
        /// <summary>
        /// 发送的指令是读或写指令
        /// </summary>
        public EnumObj.Mode CmdModeWriteOrRead = EnumObj.Mode.Read;
        /// <summary>
        /// 指令名称（关机指令成功后停止监控）
        /// </summary>
        public EnumObj.CmdName CmdName = EnumObj.CmdName.None;
    }
}
