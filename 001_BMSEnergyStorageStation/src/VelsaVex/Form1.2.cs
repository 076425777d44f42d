/*
 * Decodes one BMS reply frame, held as ASCII hex text inside an Entity, into form fields, a
 * per-pack cache and the shared Response status. Analysis_Monitor reads the return code and
 * address from fixed character positions and turns the payload's hex pairs into bytes. It then
 * branches on the frame's Cid2 command number, and each case acts only while Response still waits
 * for that same command. Protocol, version and SN replies fill form fields. A later analog reply
 * copies those fields into a fresh PackInfo in MonitorPack_Cache_Dic, and the following alarm
 * reply completes that entry. Once the version, SN, analog and alarm flags are all set, a copy is
 * written to MonitorData_Ui under UiLock and handed to RealTimeDataFormat, so for each pack the
 * analog reply has to arrive before the alarm reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MireRex;
using ZenriRen;
using CommonMethod = MireRex.CommonMethod;
using EnumObj = MireRex.EnumObj;
using ObjectCopy = MireRex.ObjectCopy;


namespace VelsaVex
{
    public partial class Form1 : Form
    {
        #region 解析报文
        /// <summary>
        /// Reports its outcome only through Response.Msg and Response.ResponseResult and returns
        /// nothing. Every exception ends in one of its catch blocks, so nothing reaches the caller.
        /// Before the reply arrives, the caller is expected to have set Response.Cid2 to the
        /// command it sent and ResponseResult to Reqesting, because every success branch checks
        /// both before it stores anything. BmsProtocolCode, Version, BmsSn_fromBMS and
        /// PackSn_fromBMS carry state from one call to the next.
        /// </summary>
        private void Analysis_Monitor(Entity entity)
        {
            // The outer try turns any failure during decoding into an Error result, but only while
            // the request is still pending. Such failures include a non-hex header pair, an index
            // past the end of info in one of the fixed layouts, or a missing dictionary key.
            try
            {
                // Characters 7 and 8 of the frame text are parsed as one hex byte, the return
                // code. For example, "00" yields 0 and "04" yields 4. If either character is not a
                // hex digit, byte.Parse throws a FormatException, and the outer catch handles it.
                byte Rtn = byte.Parse(System.Text.Encoding.ASCII.GetString(entity.Data, 7,2),System.Globalization.NumberStyles.HexNumber);
                // Characters 3 and 4 hold the responding device address as a hex pair, so "0A"
                // parses to 10. The byte is kept both as text in Adr_fromBMS and as the Addr
                // written into every analog cache entry below.
                byte Adr = byte.Parse(System.Text.Encoding.ASCII.GetString(entity.Data, 3, 2), System.Globalization.NumberStyles.HexNumber);

                // byte.ToString never returns null, so this always stores the decimal form of the
                // address, for example "10" for the hex text "0A". The fallback to "" has no
                // effect.
                this.Adr_fromBMS =Adr.ToString() ?? "";


                // Empty placeholder. The decoded payload replaces it below, and it stays empty
                // only on the early-return path for a non-zero return code.
                byte[] info = new byte[] { };
                // A non-zero return code ends decoding here. Msg and ResponseResult are written
                // without checking Response.Cid2 or whether the request is still pending, unlike
                // the success cases further down, so any error reply overwrites the current
                // Response state.
                if (Rtn != 0)//返回码不为0，返回出错信息
                {
                    // GetMsgByRTN maps the return code to the message text the caller shows. It is
                    // set for every command before the command-specific handling below.
                    Response.Msg = GetMsgByRTN(Rtn);
                    // A failed protocol-version request clears BmsProtocolCode, so no earlier
                    // protocol text stays selected for later analog and alarm replies. It reports
                    // ProtocolError instead of the generic RtnNot0.
                    if (entity.Cid2 == (byte)EnumObj.RequestCmdNo.GetProtocolVersion)
                    {
                        BmsProtocolCode = "";
                        Response.ResponseResult = EnumObj.RequestResult.ProtocolError;
                    }               
                    else if (entity.Cid2 == (byte)EnumObj.RequestCmdNo.GetPackTotalCount)//读取从机数量出错，则设置系统从机数量为1并修改系统选择设备下拉框选项
                    {
                        // The pack count falls back to 1, and the combo box is touched only when
                        // the stored count differs. A repeated failure therefore leaves the
                        // selection alone once it already shows "1". As in the success case, the
                        // selection is cleared to index -1 before the item "1" is chosen.
                        if (this.PackTotalCount_fromBMS != 1)
                        {
                            this.PackTotalCount_fromBMS = 1;
                            CommonMethod.SetComboBoxSelectedIndex(this.CmbxPackEnd, -1);
                            CommonMethod.SetComboBoxSelectedItem(this.CmbxPackEnd,"1");
                        }                        
                        // Even though a fallback count of 1 was applied, the request is still
                        // reported as RtnNot0, so callers see a failed read.
                        Response.ResponseResult = EnumObj.RequestResult.RtnNot0;
                    }
                    else
                    {
                        Response.ResponseResult = EnumObj.RequestResult.RtnNot0;
                    }
                    // Returning here skips payload decoding, so an error reply changes no cache
                    // entry and no form field apart from those set above.
                    return;
                }
                //读取数据时已经删除ff并且转为了16进制字符串
                string _info = System.Text.Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length-18);
                // The payload text starts at character 13 and leaves out the last 5 characters of
                // the frame, and every two characters then form one byte. For a 30-character frame
                // that is characters 13 to 24: 12 characters giving 6 bytes. With an odd number of
                // payload characters, the integer division drops the last one.
                info = new byte[_info.Length / 2];
                for (int i = 0; i < _info.Length / 2; i++)
                {
                    try
                    {
                        // Pairs are read in order, so info[i] comes from characters 2i and 2i+1 of
                        // the payload text. For example, a payload beginning "1F" gives info[0] =
                        // 31. Bytes are unsigned, so "FF" gives 255.
                        info[i] = byte.Parse(_info.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (Exception err)
                    {
                        // A bad pair sets Error and stops at once. Unlike the outer catch, this
                        // path does not check whether the request is still pending, so it can
                        // overwrite a result that was already set.
                        Response.Msg = err.Message;
                        Response.ResponseResult = EnumObj.RequestResult.Error;
                        return  ;
                    }
            
                }
            

        // The switch uses the command number carried in the frame, but each case also requires
        // Response.Cid2 to match and the request to still be pending. A reply for any other
        // command is therefore parsed and then discarded, leaving Response untouched. A Cid2 that
        // matches no case is ignored in the same way.
        switch (entity.Cid2)
        {

            case (byte)EnumObj.RequestCmdNo.GetPackTotalCount://读取系统从机数量
                // Byte 0 of the payload is taken as the number of packs, from 0 to 255. An empty
                // payload makes info[0] throw, and the outer catch turns that into Error.
                if (Response.Cid2 ==(int)EnumObj.RequestCmdNo.GetPackTotalCount && Response.ResponseResult == EnumObj.RequestResult.Reqesting)
                {
                    int _pack_total_count = (int)info[0];
                    // As in the error path, the combo box changes only when the count differs from
                    // the stored one. The selection is cleared first and then set to the item
                    // whose text is the new count, for example "3".
                    if(this.PackTotalCount_fromBMS!= _pack_total_count)//读取后的值不同，则修改
                    {
                        this.PackTotalCount_fromBMS = _pack_total_count;
                        CommonMethod.SetComboBoxSelectedIndex(this.CmbxPackEnd, -1);
                        CommonMethod.SetComboBoxSelectedItem(this.CmbxPackEnd, _pack_total_count.ToString()??"");

                    }                  
                    // Success is reported whether or not the count changed.
                    Response.ResponseResult = EnumObj.RequestResult.Success;

                }

             
                break;
            case (byte)EnumObj.RequestCmdNo.GetProtocolVersion://读协议
                if (Response.Cid2 == (int)EnumObj.RequestCmdNo.GetProtocolVersion && Response.ResponseResult == EnumObj.RequestResult.Reqesting)
                {
                    //转换字符串
                    string _protocol = System.Text.Encoding.ASCII.GetString(info).Replace("\0", "").Replace(" ","");       
                    // The payload bytes are read as ASCII, and NUL and space characters are
                    // removed everywhere, not only at the ends. The cleaned text is stored even
                    // when it turns out to be unsupported.
                    this.BmsProtocolCode = _protocol;


                    // Only an exact, case-sensitive match in SurportProtocol_list counts as
                    // supported, and anything else gives ProtocolError. BmsProtocolCode keeps the
                    // received text in both cases and chooses the byte layout for later analog and
                    // alarm replies.
                    if (SurportProtocol_list.Contains(_protocol))
                    {
                        Response.ResponseResult = EnumObj.RequestResult.Success;
                    }
                    else
                    {
                        Response.ResponseResult = EnumObj.RequestResult.ProtocolError;
                    }

                }

                    break;
            case (byte)EnumObj.RequestCmdNo.GetSoftwareVersion://读取软件版本信息
                if (Response.Cid2 == (int)EnumObj.RequestCmdNo.GetSoftwareVersion && Response.ResponseResult == EnumObj.RequestResult.Reqesting)
                {
                    //转换字符串
                    string _version = System.Text.Encoding.ASCII.GetString(info).Replace("\0", "").Replace(" ", "").TrimStart('0');          
                    // The stored version has had NUL and space characters removed and then any
                    // leading '0' characters stripped. For example, "00V1.2" becomes "V1.2", and a
                    // field of only zeros becomes an empty string. The analog branch later copies
                    // this value into each pack entry.
                    this.Version = _version;
                    Response.ResponseResult = EnumObj.RequestResult.Success;

                }

                break;
            case (byte)EnumObj.RequestCmdNo.GetSN://读取SN

                if (Response.Cid2 == (int)EnumObj.RequestCmdNo.GetSN && Response.ResponseResult == EnumObj.RequestResult.Reqesting)
                {
                    // The first 20 payload bytes are the BMS serial number. If the payload is
                    // shorter than 20 bytes, GetString throws, and the outer catch reports Error
                    // before any SN field changes.
                    string bms_sn = System.Text.Encoding.ASCII.GetString(info, 0, 20).Replace("\0", "").Replace(" ", "");
                    // An empty BMS serial number, for example a field of NUL or space bytes only,
                    // does not overwrite a value read earlier.
                    if (!string.IsNullOrEmpty(bms_sn))
                    {
                        this.BmsSn_fromBMS = bms_sn;
                    }

                    // The pack SN length is whatever follows the first 20 bytes, so a 36-byte
                    // payload gives 16. PackSnLeng is updated whenever the two lengths differ,
                    // including to 0 when nothing follows.
                    int pacl_sn_leng = info.Length - 20;
                    if (this.PackSnLeng != pacl_sn_leng)//读取后的长度与设置的长度不一样，则修改
                        this.PackSnLeng = pacl_sn_leng;

                    string pack_sn = "";
                    // When no bytes follow the first 20, the pack SN becomes empty. Unlike the BMS
                    // SN, it replaces any earlier value even when empty.
                    if (info.Length > 20)
                    {
                        pack_sn = System.Text.Encoding.ASCII.GetString(info, 20, info.Length - 20).Replace("\0", "").Replace(" ", "");

                    }

                    this.PackSn_fromBMS = pack_sn;



                    Response.ResponseResult = EnumObj.RequestResult.Success;

                }

                break;
            case (byte)EnumObj.RequestCmdNo.GetPackAnalog://读取模拟量

                // The analog branch builds the entry that the alarm branch later completes. It
                // copies Version, BmsSn_fromBMS and PackSn_fromBMS from form fields and marks
                // their flags as done whether or not those replies ever succeeded, so stale or
                // empty values can appear in a published pack.
                if (Response.Cid2 == (int)EnumObj.RequestCmdNo.GetPackAnalog && Response.ResponseResult == EnumObj.RequestResult.Reqesting)
                {
                    string ProtocolCode = BmsProtocolCode;
                    // The protocol code read earlier chooses one of four decoding branches. In C#
                    // the order of case labels does not matter, so the default branch placed
                    // before the LG cases still runs only when no other label matches.
                    switch (ProtocolCode)//根据协议解析数据
                    {
                        case SurportProtocol_SP_V1_0:
                        case SurportProtocol_XZ_V1_0:
                        case SurportProtocol_SP_V1_1:
                            {
                                // Decoding starts at byte 2. Byte 1 is the pack index used as the
                                // cache key, and this parser does not read byte 0. From here, each
                                // value is read at a running index, so every field's position
                                // depends on the counts read before it.
                                int index = 2;
                                int addr = -1;
                                addr = (int)info[1];
                                // Each analog reply replaces the pack's entry with a new PackInfo.
                                // Everything an earlier alarm reply stored for this pack,
                                // including status bytes, balance map and alarm texts, is dropped
                                // and must be filled again by the next alarm reply before the pack
                                // is published.
                                if (MonitorPack_Cache_Dic.ContainsKey(addr))
                                    MonitorPack_Cache_Dic[addr] = new PackInfo();
                                else
                                    MonitorPack_Cache_Dic.Add(addr, new PackInfo());
                                // Addr comes from the frame header and PackIndex from the payload,
                                // so the two can be compared when one device reports several
                                // packs.
                                MonitorPack_Cache_Dic[addr].Addr = Adr;                     //从机地址
                                MonitorPack_Cache_Dic[addr].PackIndex = addr;               //从机index
                                MonitorPack_Cache_Dic[addr].Version_analog = Version;       //软件版本
                                MonitorPack_Cache_Dic[addr].IsVersion_Finished = true;      //版本读取标志
                                MonitorPack_Cache_Dic[addr].BmsSn_analog = BmsSn_fromBMS;
                                MonitorPack_Cache_Dic[addr].PackSn_analog = PackSn_fromBMS; //包SN码
                                MonitorPack_Cache_Dic[addr].IsSn_Finished = true;           //sn读取标志
                                // One byte gives the cell count, 0 to 255, followed by two bytes
                                // per cell. A count larger than the payload allows makes the loop
                                // read past the end of info and throw, which the outer catch
                                // reports as Error.
                                int cell_count = info[index++];//pack端cell数量
                                MonitorPack_Cache_Dic[addr].CellCount_analog = cell_count;

                                int max_cell_id_pack = 0;
                                int min_cell_id_pack = 0;
                                int max_v_pack = 0;
                                int min_v_pack = 0;
                                //字节解析为电芯循环电压
                                for (int num = 1; num <= cell_count; num++)//pack端cell顺序为 1 2 3 4 5
                                {
                                    // C# evaluates operands left to right, so the first byte read
                                    // becomes the high byte: 0x0C then 0xE4 gives 3300. The raw
                                    // value is stored unscaled, and the cell number starts at 1.
                                    ushort v_cell = (ushort)((info[index++] << 8) + info[index++]);
                                    // Overwriting an existing key avoids the exception
                                    // Dictionary.Add would throw if the key were already present.
                                    if (MonitorPack_Cache_Dic[addr].CellVoltDic_analog.ContainsKey(num))
                                    {
                                        MonitorPack_Cache_Dic[addr].CellVoltDic_analog[num] = v_cell;
                                    }
                                    else
                                    {
                                        MonitorPack_Cache_Dic[addr].CellVoltDic_analog.Add(num, v_cell);

                                    }
                                    // The first cell seeds both extremes. Because the comparisons
                                    // below are strict, ties keep the lowest cell number: voltages
                                    // 3300, 3310 and 3310 give max cell 2. With a count of 0 the
                                    // loop never runs, and all four results stay 0.
                                    if (num == 1)//第一次循环要进行初始化
                                    {
                                        max_cell_id_pack = num;
                                        max_v_pack = v_cell;
                                        min_cell_id_pack = num;
                                        min_v_pack = v_cell;
                                    }

                                    if (v_cell > max_v_pack)
                                    {
                                        max_cell_id_pack = num;
                                        max_v_pack = v_cell;
                                    }
                                    if (v_cell < min_v_pack)
                                    {
                                        min_cell_id_pack = num;
                                        min_v_pack = v_cell;
                                    }
                                }
                                // Indexes are 1-based cell numbers and values are raw, matching
                                // the keys and values of CellVoltDic_analog.
                                MonitorPack_Cache_Dic[addr].MaxCell_index = max_cell_id_pack;
                                MonitorPack_Cache_Dic[addr].MaxCell_value = max_v_pack;
                                MonitorPack_Cache_Dic[addr].MinCell_index = min_cell_id_pack;
                                MonitorPack_Cache_Dic[addr].MinCell_value = min_v_pack;

                                int min_T_index = 0;//最小温度ID
                                double min_T = 0;//最小温度值
                                int max_T_index = 0;//最大温度ID
                                double max_T = 0;//最大温度值

                                // One byte gives the number n of temperature readings. The last
                                // reading is the environment temperature, the one before it is the
                                // MOS temperature, and the rest are cell temperatures numbered
                                // from 1.
                                int n = (int)info[index++];//一般为n+2个温度数组，info[index++]为温度数据数量=n+2
                                // For n = 6 this records 4 cell temperatures. A count below 2
                                // gives a negative number here.
                                MonitorPack_Cache_Dic[addr].TempCount_analog = n - 2;//n+2个温度数据,n为采集线温度数量
                                for (int num = 1; num <= n; num++)
                                {

                                    // Raw temperatures are also big-endian and are converted by
                                    // (raw - 2730) * 0.1, rounded to one decimal. For example,
                                    // 2980 gives 25.0, and 2700 gives -3.0 because the subtraction
                                    // is done in int.
                                    ushort temp_ = (ushort)((info[index++] << 8) + info[index++]);

                                    //获取温度值
                                    double Temp = Math.Round((temp_ - 2730) * 0.1, 1);
                                    // The checks run in this order, so with n = 1 the only reading
                                    // becomes EnvT and no MOS or cell temperature is set. With n =
                                    // 2 the readings are MOS then environment.
                                    if (num == n)
                                    {
                                        MonitorPack_Cache_Dic[addr].EnvT = Temp;

                                    }
                                    else if (num == n - 1)
                                    {
                                        MonitorPack_Cache_Dic[addr].MosT = Temp;
                                    }
                                    else
                                    {
                                        if (MonitorPack_Cache_Dic[addr].CellTempDic_analog.ContainsKey(num))
                                        {
                                            MonitorPack_Cache_Dic[addr].CellTempDic_analog[num] = Temp;
                                        }
                                        else
                                        {
                                            MonitorPack_Cache_Dic[addr].CellTempDic_analog.Add(num, Temp);

                                        }

                                        // Only cell readings take part in the minimum and maximum.
                                        // The seed at num 1 is a cell reading only when n is at
                                        // least 3; with n of 2 or less, the extremes and Diff_T
                                        // stay 0.
                                        if (num == 1)//第一次循环要进行初始化
                                        {
                                            min_T_index = 1;
                                            min_T = Temp;
                                            max_T_index = 1;
                                            max_T = Temp;
                                        }

                                        // Strict comparisons again keep the lowest-numbered sensor
                                        // on ties, so two equal highest readings report the
                                        // earlier index.
                                        if (Temp < min_T)
                                        {
                                            min_T_index = num;
                                            min_T = Temp;
                                        }
                                        if (Temp > max_T)
                                        {
                                            max_T_index = num;
                                            max_T = Temp;
                                        }
                                    }

                                }
                                MonitorPack_Cache_Dic[addr].MinT_index = min_T_index;
                                MonitorPack_Cache_Dic[addr].MinT_value = min_T;
                                MonitorPack_Cache_Dic[addr].MaxT_index = max_T_index;
                                MonitorPack_Cache_Dic[addr].MaxT_value = max_T;
                                // Example: cell readings 24.5, 26.1 and 25.0 give max 26.1 at
                                // index 2, min 24.5 at index 1, and Diff_T 1.6. The difference is
                                // rounded to one decimal to remove floating-point noise from the
                                // subtraction.
                                MonitorPack_Cache_Dic[addr].Diff_T = Math.Round(max_T - min_T, 1);



                                // Casting to short makes the current signed. Bytes 0xFF 0x9C give
                                // -100, stored as -10.0, while 0x00 0x64 gives 10.0.
                                short _current = (short)((info[index++] << 8) + info[index++]);
                                MonitorPack_Cache_Dic[addr].Current_analog = Math.Round(_current * 0.1, 1);

                                ushort _totalvolt = (ushort)((info[index++] << 8) + info[index++]);
                                // Total voltage is unsigned and in tenths. For example, 0x02 0x1C
                                // = 540 gives 54.0.
                                MonitorPack_Cache_Dic[addr].TotalVolt_analog = Math.Round(_totalvolt * 0.1,2);

                                // Remaining capacity is the big-endian value times 10, so 0x03
                                // 0xE8 = 1000 gives 10000.
                                double _remain = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                                MonitorPack_Cache_Dic[addr].RemainingCapacity_analog =_remain;
                                // The single byte after remaining capacity is skipped and never
                                // stored. Removing this step would shift every following field by
                                // one byte.
                                index++;

                                // Full-charge capacity and, further on, design capacity use the
                                // same times-10 scale, so the ratios used for SOC and SOH do not
                                // depend on that scale.
                                double _fcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                                MonitorPack_Cache_Dic[addr].FullyCapacity_analog = _fcc;


                                ushort _cycle = (ushort)((info[index++] << 8) + info[index++]);
                                // The cycle count is stored and also decides below whether SOH is
                                // computed or forced to 100.
                                MonitorPack_Cache_Dic[addr].Cycle_analog = _cycle;

                                double _dcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                                MonitorPack_Cache_Dic[addr].DesignCapacity_analog = _dcc;

                                // SOC is remaining over full capacity as a percentage, capped at
                                // 100 and rounded by Math.Round's default to-even rule. For
                                // example, 9000 over 10000 gives 90, and an exact 92.5 gives 92. A
                                // full capacity of 0 with some charge left gives infinity, which
                                // the cap turns into 100.
                                double _soc = _remain / _fcc * 100;
                                if (_soc > 100) _soc = 100;
                                ushort soc = (ushort)Math.Round(_soc,0);
                                MonitorPack_Cache_Dic[addr].Soc_analog = soc;


                                // SOH is full over design capacity as a percentage. Below 10
                                // cycles it is forced to 100; otherwise it is kept between 0 and
                                // 100 and rounded. Example: 9500 over 10000 at 200 cycles gives
                                // 95, and 10200 over 10000 at 300 cycles is capped at 100.
                                double _soh = _fcc / _dcc * 100.0;

                                if (_cycle < 10) _soh = 100;
                                if (_soh < 0) _soh = 0;
                                if (_soh > 100) _soh = 100;

                                ushort __soh = (ushort)Math.Round(_soh, 0);

                                MonitorPack_Cache_Dic[addr].Soh_analog = __soh;

                                // Only this branch reads the two insulation resistance values,
                                // each a big-endian 16-bit number stored raw without scaling. They
                                // come right after design capacity.
                                MonitorPack_Cache_Dic[addr].Positive_Insulation_Resistance = (ushort)((info[index++] << 8) + info[index++]);
                                MonitorPack_Cache_Dic[addr].Negative_Insulation_Resistance = (ushort)((info[index++] << 8) + info[index++]);

                                //analog读取完成标志
                                MonitorPack_Cache_Dic[addr].IsAnalog_Finished = true;
                                // The analog flag set just before this line is one of the four
                                // flags the alarm branch checks before it publishes the pack. The
                                // UI copy is not refreshed by this reply alone.
                                Response.ResponseResult = EnumObj.RequestResult.Success;
                            }
                            break;
                        // The UN_V1_6 to UN_V1_9 branch reads the same fields as the one above up
                        // to design capacity. It then reads a load-side total voltage instead of
                        // the two insulation resistances.
                        case SurportProtocol_UN_V1_6:
                        case SurportProtocol_UN_V1_7:
                        case SurportProtocol_UN_V1_8:
                        case SurportProtocol_UN_V1_9:
                        {
                            int index = 2;
                            int addr = -1;
                            // Byte 1 is again the cache key. The entry is rebuilt from scratch, so
                            // alarm data from an earlier round is gone until the next alarm reply.
                            addr = (int)info[1];
                            if (MonitorPack_Cache_Dic.ContainsKey(addr))
                                MonitorPack_Cache_Dic[addr] = new PackInfo();
                            else
                                MonitorPack_Cache_Dic.Add(addr, new PackInfo());
                            // Version and SN values come from the form fields filled by earlier
                            // replies. They are copied here even if those replies failed.
                            MonitorPack_Cache_Dic[addr].Addr = Adr;                     //从机地址
                            MonitorPack_Cache_Dic[addr].PackIndex = addr;               //从机index
                            MonitorPack_Cache_Dic[addr].Version_analog = Version;       //软件版本
                            MonitorPack_Cache_Dic[addr].IsVersion_Finished = true;      //版本读取标志
                            MonitorPack_Cache_Dic[addr].BmsSn_analog = BmsSn_fromBMS;
                            MonitorPack_Cache_Dic[addr].PackSn_analog = PackSn_fromBMS; //包SN码
                            MonitorPack_Cache_Dic[addr].IsSn_Finished = true;           //sn读取标志

                            // The cell count byte sets how many two-byte voltages follow. A count
                            // the payload cannot hold throws and is reported as Error by the outer
                            // catch.
                            int cell_count = info[index++];//pack端cell数量
                            MonitorPack_Cache_Dic[addr].CellCount_analog = cell_count;

                            int max_cell_id_pack = 0;
                            int min_cell_id_pack = 0;
                            int max_v_pack = 0;
                            int min_v_pack = 0;


                            for (int num = 1; num <= cell_count; num++)//pack端cell顺序为 1 2 3 4 5
                            {
                                // High byte first: 0x0D then 0x05 gives 3333.
                                ushort v_cell = (ushort)((info[index++] << 8) + info[index++]);


                                if (MonitorPack_Cache_Dic[addr].CellVoltDic_analog.ContainsKey(num))
                                {
                                    MonitorPack_Cache_Dic[addr].CellVoltDic_analog[num] = v_cell;
                                }
                                else
                                {
                                    MonitorPack_Cache_Dic[addr].CellVoltDic_analog.Add(num, v_cell);
                                }
                                // The first cell seeds maximum and minimum, and strict comparisons
                                // keep the earliest cell on ties. With no cells, both stay 0 at
                                // index 0.
                                if (num == 1)//第一次循环要进行初始化
                                {
                                    max_cell_id_pack = num;
                                    max_v_pack = v_cell;
                                    min_cell_id_pack = num;
                                    min_v_pack = v_cell;
                                }

                                if (v_cell > max_v_pack)
                                {
                                    max_cell_id_pack = num;
                                    max_v_pack = v_cell;
                                }
                                if (v_cell < min_v_pack)
                                {
                                    min_cell_id_pack = num;
                                    min_v_pack = v_cell;
                                }
                            }
                            MonitorPack_Cache_Dic[addr].MaxCell_index = max_cell_id_pack;
                            MonitorPack_Cache_Dic[addr].MaxCell_value = max_v_pack;
                            MonitorPack_Cache_Dic[addr].MinCell_index = min_cell_id_pack;
                            MonitorPack_Cache_Dic[addr].MinCell_value = min_v_pack;

                            int min_T_index = 0;//最小温度ID
                            double min_T = 0;//最小温度值
                            int max_T_index = 0;//最大温度ID
                            double max_T = 0;//最大温度值

                            // As above, the last reading is the environment temperature, the one
                            // before it the MOS temperature, and the others cell temperatures
                            // keyed from 1.
                            int n = (int)info[index++];//一般为n+2个温度数组，info[index++]为温度数据数量=n+2

                            MonitorPack_Cache_Dic[addr].TempCount_analog = n - 2;//n+2个温度数据,n为采集线温度数量
                            for (int num = 1; num <= n; num++)
                            {

                                ushort temp_ = (ushort)((info[index++] << 8) + info[index++]);

                                //获取温度值
                                double Temp = Math.Round((temp_ - 2730) * 0.1, 1);
                                // Order of checks matters: testing num == n first makes a lone
                                // reading the environment temperature.
                                if (num == n)
                                {
                                    MonitorPack_Cache_Dic[addr].EnvT = Temp;

                                }
                                else if (num == n - 1)
                                {
                                    MonitorPack_Cache_Dic[addr].MosT = Temp;
                                }
                                else
                                {
                                    if (MonitorPack_Cache_Dic[addr].CellTempDic_analog.ContainsKey(num))
                                    {
                                        MonitorPack_Cache_Dic[addr].CellTempDic_analog[num] = Temp;
                                    }
                                    else
                                    {
                                        MonitorPack_Cache_Dic[addr].CellTempDic_analog.Add(num, Temp);
                                    }
                                    // Extremes are seeded only by cell reading 1, so MOS and
                                    // environment temperatures never become the minimum or
                                    // maximum.
                                    if (num == 1)//第一次循环要进行初始化
                                    {
                                        min_T_index = 1;
                                        min_T = Temp;
                                        max_T_index = 1;
                                        max_T = Temp;
                                    }

                                    if (Temp < min_T)
                                    {
                                        min_T_index = num;
                                        min_T = Temp;
                                    }
                                    if (Temp > max_T)
                                    {
                                        max_T_index = num;
                                        max_T = Temp;
                                    }
                                }


                            }

                            MonitorPack_Cache_Dic[addr].MinT_index = min_T_index;
                            MonitorPack_Cache_Dic[addr].MinT_value = min_T;
                            MonitorPack_Cache_Dic[addr].MaxT_index = max_T_index;
                            MonitorPack_Cache_Dic[addr].MaxT_value = max_T;
                            // Diff_T is max minus min rounded to one decimal, for example 30.2 -
                            // 24.9 = 5.3.
                            MonitorPack_Cache_Dic[addr].Diff_T = Math.Round(max_T - min_T, 1);



                            // Signed current in tenths, for example 0xFF 0xCE = -50 giving -5.0.
                            short _current = (short)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].Current_analog = Math.Round(_current * 0.1, 1);

                            ushort _totalvolt = (ushort)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].TotalVolt_analog = Math.Round(_totalvolt * 0.1, 2);

                            // Remaining capacity times 10. The next byte is skipped, exactly as in
                            // the other branches.
                            double _remain = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                            MonitorPack_Cache_Dic[addr].RemainingCapacity_analog = _remain;
                            index++;

                            double _fcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                            MonitorPack_Cache_Dic[addr].FullyCapacity_analog = _fcc;


                            ushort _cycle = (ushort)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].Cycle_analog = _cycle;

                            double _dcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);

                            MonitorPack_Cache_Dic[addr].DesignCapacity_analog = _dcc;
                            // The load-side voltage is read from the two bytes after design
                            // capacity, in tenths: 0x02 0x26 = 550 gives about 55.0. Unlike the
                            // total voltage, it is not passed through Math.Round.
                            double LOAD_TotalVolt = (double)(((info[index++] << 8) + info[index++]) * 0.1);

                            MonitorPack_Cache_Dic[addr].LOAD_TotalVolt_analog = LOAD_TotalVolt;

                            // SOC and SOH follow the same rules as the first branch: SOC is capped
                            // at 100 and rounded to even, and SOH is forced to 100 below 10 cycles
                            // and then clamped to 0–100.
                            double _soc = _remain / _fcc * 100;
                            if (_soc > 100) _soc = 100;

                            ushort soc = (ushort)Math.Round(_soc, 0);

                            MonitorPack_Cache_Dic[addr].Soc_analog = soc;

                            double _soh = _fcc / _dcc * 100.0;

                            if (_cycle < 10) _soh = 100;
                            if (_soh < 0) _soh = 0;
                            if (_soh > 100) _soh = 100;

                            ushort __soh = (ushort)Math.Round(_soh, 0);
                            MonitorPack_Cache_Dic[addr].Soh_analog = __soh;
                            //analog读取完成标志
                            MonitorPack_Cache_Dic[addr].IsAnalog_Finished = true;
                            Response.ResponseResult = EnumObj.RequestResult.Success;
                        }
                            break;
                        // The default branch handles any protocol text that matches no label,
                        // including codes rejected as unsupported. It stops after design capacity
                        // with no extra fields.
                        default:
                        {
                            int index = 2;

                            int addr = -1;
                            // Byte 1 is the pack index and cache key, and the entry is replaced by
                            // a new PackInfo as in the other branches.
                            addr = (int)info[1];
                            if (MonitorPack_Cache_Dic.ContainsKey(addr))
                                MonitorPack_Cache_Dic[addr] = new PackInfo();
                            else
                                MonitorPack_Cache_Dic.Add(addr, new PackInfo());
                            MonitorPack_Cache_Dic[addr].Addr = Adr;                     //从机地址
                            MonitorPack_Cache_Dic[addr].PackIndex = addr;               //从机index
                            MonitorPack_Cache_Dic[addr].Version_analog = Version;       //软件版本
                            MonitorPack_Cache_Dic[addr].IsVersion_Finished = true;      //版本读取标志
                            MonitorPack_Cache_Dic[addr].BmsSn_analog = BmsSn_fromBMS;
                            MonitorPack_Cache_Dic[addr].PackSn_analog = PackSn_fromBMS; //包SN码
                            MonitorPack_Cache_Dic[addr].IsSn_Finished = true;           //sn读取标志

                            // Cell voltages follow the count byte as big-endian pairs, stored raw
                            // with keys from 1.
                            int cell_count = info[index++];//pack端cell数量
                            MonitorPack_Cache_Dic[addr].CellCount_analog = cell_count;

                            int max_cell_id_pack = 0;
                            int min_cell_id_pack = 0;
                            int max_v_pack = 0;
                            int min_v_pack = 0;


                            for (int num = 1; num <= cell_count; num++)//pack端cell顺序为 1 2 3 4 5
                            {
                                ushort v_cell = (ushort)((info[index++] << 8) + info[index++]);


                                if (MonitorPack_Cache_Dic[addr].CellVoltDic_analog.ContainsKey(num))
                                {
                                    MonitorPack_Cache_Dic[addr].CellVoltDic_analog[num] = v_cell;
                                }
                                else
                                {
                                    MonitorPack_Cache_Dic[addr].CellVoltDic_analog.Add(num, v_cell);
                                }
                                // Ties keep the lowest cell number because the comparisons below
                                // are strict.
                                if (num == 1)//第一次循环要进行初始化
                                {
                                    max_cell_id_pack = num;
                                    max_v_pack = v_cell;
                                    min_cell_id_pack = num;
                                    min_v_pack = v_cell;
                                }

                                if (v_cell > max_v_pack)
                                {
                                    max_cell_id_pack = num;
                                    max_v_pack = v_cell;
                                }
                                if (v_cell < min_v_pack)
                                {
                                    min_cell_id_pack = num;
                                    min_v_pack = v_cell;
                                }
                            }
                            MonitorPack_Cache_Dic[addr].MaxCell_index = max_cell_id_pack;
                            MonitorPack_Cache_Dic[addr].MaxCell_value = max_v_pack;
                            MonitorPack_Cache_Dic[addr].MinCell_index = min_cell_id_pack;
                            MonitorPack_Cache_Dic[addr].MinCell_value = min_v_pack;

                            int min_T_index = 0;//最小温度ID
                            double min_T = 0;//最小温度值
                            int max_T_index = 0;//最大温度ID
                            double max_T = 0;//最大温度值

                            // The temperature count includes the trailing MOS and environment
                            // readings, so n = 5 gives 3 cell temperatures.
                            int n = (int)info[index++];//一般为n+2个温度数组，info[index++]为温度数据数量=n+2

                            MonitorPack_Cache_Dic[addr].TempCount_analog = n - 2;//n+2个温度数据,n为采集线温度数量
                            for (int num = 1; num <= n; num++)
                            {

                                ushort temp_ = (ushort)((info[index++] << 8) + info[index++]);

                                //获取温度值
                                double Temp = Math.Round((temp_ - 2730) * 0.1, 1);
                                // The last reading is the environment temperature, the
                                // second-to-last the MOS temperature.
                                if (num == n)
                                {
                                    MonitorPack_Cache_Dic[addr].EnvT = Temp;

                                }
                                else if (num == n - 1)
                                {
                                    MonitorPack_Cache_Dic[addr].MosT = Temp;
                                }
                                else
                                {
                                    if (MonitorPack_Cache_Dic[addr].CellTempDic_analog.ContainsKey(num))
                                    {
                                        MonitorPack_Cache_Dic[addr].CellTempDic_analog[num] = Temp;
                                    }
                                    else
                                    {
                                        MonitorPack_Cache_Dic[addr].CellTempDic_analog.Add(num, Temp);
                                    }
                                    if (num == 1)//第一次循环要进行初始化
                                    {
                                        min_T_index = 1;
                                        min_T = Temp;
                                        max_T_index = 1;
                                        max_T = Temp;
                                    }

                                    if (Temp < min_T)
                                    {
                                        min_T_index = num;
                                        min_T = Temp;
                                    }
                                    if (Temp > max_T)
                                    {
                                        max_T_index = num;
                                        max_T = Temp;
                                    }
                                }


                            }

                            MonitorPack_Cache_Dic[addr].MinT_index = min_T_index;
                            MonitorPack_Cache_Dic[addr].MinT_value = min_T;
                            MonitorPack_Cache_Dic[addr].MaxT_index = max_T_index;
                            MonitorPack_Cache_Dic[addr].MaxT_value = max_T;
                            MonitorPack_Cache_Dic[addr].Diff_T = Math.Round(max_T - min_T, 1);



                            // Signed 16-bit current in tenths, then rounded to one decimal.
                            short _current = (short)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].Current_analog = Math.Round(_current * 0.1, 1);

                            ushort _totalvolt = (ushort)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].TotalVolt_analog = Math.Round(_totalvolt * 0.1, 2);

                            double _remain = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                            MonitorPack_Cache_Dic[addr].RemainingCapacity_analog = _remain;
                            // One byte after remaining capacity is skipped in every branch.
                            index++;

                            double _fcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                            MonitorPack_Cache_Dic[addr].FullyCapacity_analog = _fcc;


                            ushort _cycle = (ushort)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].Cycle_analog = _cycle;

                            double _dcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);

                            MonitorPack_Cache_Dic[addr].DesignCapacity_analog = _dcc;

                            // SOC is capped at 100 and rounded with Math.Round's to-even rule.
                            double _soc = _remain / _fcc * 100;
                            if (_soc > 100) _soc = 100;

                            ushort soc = (ushort)Math.Round(_soc, 0);

                            MonitorPack_Cache_Dic[addr].Soc_analog = soc;

                            double _soh = _fcc / _dcc * 100.0;

                            // Forcing 100 below 10 cycles overrides whatever the capacity ratio
                            // gave, for example 8000 over 10000 at 5 cycles still gives 100.
                            if (_cycle < 10) _soh = 100;
                            if (_soh < 0) _soh = 0;
                            if (_soh > 100) _soh = 100;

                            ushort __soh = (ushort)Math.Round(_soh, 0);

                            MonitorPack_Cache_Dic[addr].Soh_analog = __soh;
                            //analog读取完成标志
                            MonitorPack_Cache_Dic[addr].IsAnalog_Finished = true;
                            Response.ResponseResult = EnumObj.RequestResult.Success;
                        }
                            break;
                        // LG_V1_0 and LG_V1_1 read the same bytes as the default branch but
                        // compute SOC and SOH with their own rules below.
                        case SurportProtocol_LG_V1_0:
                        case SurportProtocol_LG_V1_1:
                        {

                            int index = 2;
                            int addr = -1;
                            // Byte 1 again selects the cache entry, which is rebuilt and filled
                            // from form fields before the measurements are parsed.
                            addr = (int)info[1];
                            if (MonitorPack_Cache_Dic.ContainsKey(addr))
                                MonitorPack_Cache_Dic[addr] = new PackInfo();
                            else
                                MonitorPack_Cache_Dic.Add(addr, new PackInfo());
                            MonitorPack_Cache_Dic[addr].Addr = Adr;                     //从机地址
                            MonitorPack_Cache_Dic[addr].PackIndex = addr;               //从机index
                            MonitorPack_Cache_Dic[addr].Version_analog = Version;       //软件版本
                            MonitorPack_Cache_Dic[addr].IsVersion_Finished = true;      //版本读取标志
                            MonitorPack_Cache_Dic[addr].BmsSn_analog = BmsSn_fromBMS;
                            MonitorPack_Cache_Dic[addr].PackSn_analog = PackSn_fromBMS; //包SN码
                            MonitorPack_Cache_Dic[addr].IsSn_Finished = true;           //sn读取标志

                            // Count byte, then two bytes per cell, as in the other branches.
                            int cell_count = info[index++];//pack端cell数量
                            MonitorPack_Cache_Dic[addr].CellCount_analog = cell_count;

                            int max_cell_id_pack = 0;
                            int min_cell_id_pack = 0;
                            int max_v_pack = 0;
                            int min_v_pack = 0;


                            for (int num = 1; num <= cell_count; num++)//pack端cell顺序为 1 2 3 4 5
                            {
                                ushort v_cell = (ushort)((info[index++] << 8) + info[index++]);


                                if (MonitorPack_Cache_Dic[addr].CellVoltDic_analog.ContainsKey(num))
                                {
                                    MonitorPack_Cache_Dic[addr].CellVoltDic_analog[num] = v_cell;
                                }
                                else
                                {
                                    MonitorPack_Cache_Dic[addr].CellVoltDic_analog.Add(num, v_cell);
                                }
                                if (num == 1)//第一次循环要进行初始化
                                {
                                    max_cell_id_pack = num;
                                    max_v_pack = v_cell;
                                    min_cell_id_pack = num;
                                    min_v_pack = v_cell;
                                }

                                if (v_cell > max_v_pack)
                                {
                                    max_cell_id_pack = num;
                                    max_v_pack = v_cell;
                                }
                                if (v_cell < min_v_pack)
                                {
                                    min_cell_id_pack = num;
                                    min_v_pack = v_cell;
                                }
                            }
                            MonitorPack_Cache_Dic[addr].MaxCell_index = max_cell_id_pack;
                            MonitorPack_Cache_Dic[addr].MaxCell_value = max_v_pack;
                            MonitorPack_Cache_Dic[addr].MinCell_index = min_cell_id_pack;
                            MonitorPack_Cache_Dic[addr].MinCell_value = min_v_pack;

                            int min_T_index = 0;//最小温度ID
                            double min_T = 0;//最小温度值
                            int max_T_index = 0;//最大温度ID
                            double max_T = 0;//最大温度值

                            // Temperature readings use the same tail convention: environment last,
                            // MOS second-to-last.
                            int n = (int)info[index++];//一般为n+2个温度数组，info[index++]为温度数据数量=n+2

                            MonitorPack_Cache_Dic[addr].TempCount_analog = n - 2;//n+2个温度数据,n为采集线温度数量
                            for (int num = 1; num <= n; num++)
                            {

                                ushort temp_ = (ushort)((info[index++] << 8) + info[index++]);

                                //获取温度值
                                double Temp = Math.Round((temp_ - 2730) * 0.1, 1);
                                if (num == n)
                                {
                                    MonitorPack_Cache_Dic[addr].EnvT = Temp;

                                }
                                else if (num == n - 1)
                                {
                                    MonitorPack_Cache_Dic[addr].MosT = Temp;
                                }
                                else
                                {
                                    if (MonitorPack_Cache_Dic[addr].CellTempDic_analog.ContainsKey(num))
                                    {
                                        MonitorPack_Cache_Dic[addr].CellTempDic_analog[num] = Temp;
                                    }
                                    else
                                    {
                                        MonitorPack_Cache_Dic[addr].CellTempDic_analog.Add(num, Temp);

                                    }

                                    if (num == 1)//第一次循环要进行初始化
                                    {
                                        min_T_index = 1;
                                        min_T = Temp;
                                        max_T_index = 1;
                                        max_T = Temp;
                                    }

                                    if (Temp < min_T)
                                    {
                                        min_T_index = num;
                                        min_T = Temp;
                                    }
                                    if (Temp > max_T)
                                    {
                                        max_T_index = num;
                                        max_T = Temp;
                                    }
                                }

                            }

                            MonitorPack_Cache_Dic[addr].MinT_index = min_T_index;
                            MonitorPack_Cache_Dic[addr].MinT_value = min_T;
                            MonitorPack_Cache_Dic[addr].MaxT_index = max_T_index;
                            MonitorPack_Cache_Dic[addr].MaxT_value = max_T;
                            MonitorPack_Cache_Dic[addr].Diff_T = Math.Round(max_T - min_T, 1);



                            // Signed current in tenths.
                            short _current = (short)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].Current_analog = Math.Round(_current * 0.1, 1);

                            ushort _totalvolt = (ushort)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].TotalVolt_analog = Math.Round(_totalvolt * 0.1, 2);

                            // Remaining capacity times 10, followed by one skipped byte.
                            double _remain = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                            MonitorPack_Cache_Dic[addr].RemainingCapacity_analog = _remain;
                            index++;

                            double _fcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                            MonitorPack_Cache_Dic[addr].FullyCapacity_analog = _fcc;


                            ushort _cycle = (ushort)((info[index++] << 8) + info[index++]);
                            MonitorPack_Cache_Dic[addr].Cycle_analog = _cycle;

                            double _dcc = (double)(((info[index++] << 8) + info[index++]) * 10.0);
                            MonitorPack_Cache_Dic[addr].DesignCapacity_analog = _dcc;



                            // Up to 99 percent of full capacity, SOC is truncated after adding
                            // 0.5, which rounds halves up: 5049 over 10000 gives 50 and 5050 gives
                            // 51. Above that threshold only 0.2 is added, so 9950 over 10000 gives
                            // 99.7 and then 99. There is no upper cap, so 10500 over 10000 gives
                            // 105.
                            ushort soc = 0;
                            if (_remain <= 0.99 * _fcc)
                            {
                                soc = (ushort)((double)_remain * 1.0 / _fcc * 100 + 0.5);
                            }
                            else
                            {
                                soc = (ushort)((double)_remain / _fcc * 100 + 0.2);
                            }
                            MonitorPack_Cache_Dic[addr].Soc_analog = soc;

                            ushort __soh = 0;
                            // In this branch SOH depends only on the cycle count, starting from
                            // TcellsBoxCount, and integer division makes it fall in steps. Up to
                            // 50 cycles it equals TcellsBoxCount; at 230 cycles it is
                            // TcellsBoxCount minus 2, since 180 / 90 is 2. Above 500 cycles it is
                            // 95 minus (cycles - 500) divided by TcellsBoxCount. The result is not
                            // clamped.
                            if (_cycle <= 50)
                            {
                                __soh = TcellsBoxCount;
                            }
                            else if (_cycle <= 500)
                            {
                                __soh = (ushort)(TcellsBoxCount - (_cycle - 50) / 90);
                            }
                            else
                            {
                                __soh = (ushort)(95 - (_cycle - 500) / TcellsBoxCount);
                            }
                            MonitorPack_Cache_Dic[addr].Soh_analog = __soh;

                            MonitorPack_Cache_Dic[addr].IsAnalog_Finished = true;
                            // Unlike the other analog branches, this one skips the capacity-ratio
                            // SOH, so FullyCapacity_analog and DesignCapacity_analog are stored
                            // but not used for it.
                            Response.ResponseResult = EnumObj.RequestResult.Success;//返回成功
                        }
                            break;
                    }


                }

                break;
            // An alarm reply updates only a pack that already has a cache entry from an analog
            // reply. For an unknown pack index nothing is stored and Response stays Reqesting, so
            // the request is never completed by this reply.
            case (byte)EnumObj.RequestCmdNo.GetPackAlarm://读取告警信息
                if (Response.Cid2 == (int)EnumObj.RequestCmdNo.GetPackAlarm && Response.ResponseResult == EnumObj.RequestResult.Reqesting)
                {

                    // All three alarm branches read the same byte layout and differ only in which
                    // status bits become text. LG_V1_0 has no case of its own here and uses the
                    // default branch.
                    switch (BmsProtocolCode)//根据协议读取数据
                    {

                        // SP_V1_0, SP_V1_1 and XZ_V1_0 decode fewer conditions than the other
                        // branches: no short-circuit versus reverse-connection choice, no
                        // voltage-sensor failure, and no differential-voltage alarm.
                        case SurportProtocol_SP_V1_0:
                        case SurportProtocol_SP_V1_1:
                        case SurportProtocol_XZ_V1_0:
                        {
                            int index = 2;
                            // Byte 1 is the pack index and must match the key created by the
                            // analog branch.
                            int addr = (int)info[1];
                            if (MonitorPack_Cache_Dic.ContainsKey(addr))
                            {
                                //电芯数量
                                int cell_count = (int)info[index++];
                                // One raw alarm byte per cell follows the count and is stored
                                // under keys 1 to the count. The count is kept separately from the
                                // analog count and can differ from it.
                                MonitorPack_Cache_Dic[addr].CellCount_alarm = cell_count;

                                for (int i = 1; i <= cell_count; i++)
                                {
                                    byte _temp = info[index++];
                                    if (MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm.ContainsKey(i))
                                    {
                                        MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm[i] = _temp;
                                    }
                                    else
                                    {
                                        MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm.Add(i, _temp);
                                    }

                                }

                                //温度数量
                                int tempt_count =  (int)info[index++];
                                // Temperature alarm bytes use the same tail rule as the analog
                                // temperatures: the last byte is the environment entry, the one
                                // before it the MOS entry, and the rest go to the cell map.
                                MonitorPack_Cache_Dic[addr].TempCount_alarm = tempt_count - 2;
                                for (int i = 1; i <= tempt_count; i++)
                                {

                                    byte _temp = info[index++];
                                    if (i == tempt_count)
                                    {
                                        MonitorPack_Cache_Dic[addr].EnvT_alarm = _temp;
                                    }
                                    else if (i == tempt_count - 1)
                                    {
                                        MonitorPack_Cache_Dic[addr].MosT_alarm = _temp;
                                    }
                                    else
                                    {
                                        if (MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm.ContainsKey(i))
                                        {
                                            MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm[i] = _temp;
                                        }
                                        else
                                        {
                                            MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm.Add(i, _temp);
                                        }
                                    }

                                }

                                // Three single bytes follow, for the charge current, total voltage
                                // and discharge current alarms, stored raw.
                                MonitorPack_Cache_Dic[addr].ChargingCurrent_alarm = info[index++];
                                MonitorPack_Cache_Dic[addr].TotalVolt_alarm = info[index++];
                                MonitorPack_Cache_Dic[addr].DischargingCurrent_alarm = info[index++];

                                // The nine status bytes are stored raw below and are also decoded
                                // bit by bit into the protect, failure and alarm texts.
                                byte _status1 = info[index++];
                                byte _status2 = info[index++];
                                byte _status3 = info[index++];
                                byte _status4 = info[index++];
                                byte _status5 = info[index++];
                                byte _status6 = info[index++];
                                byte _status7 = info[index++];
                                byte _status8 = info[index++];
                                byte _status9 = info[index++];

                               

                              

                                // A new dictionary is built for each reply and replaces the pack's
                                // balance map, so balance bits from an earlier reply never linger.
                                Dictionary<int, bool> BalanceStatusDic_alarm = new Dictionary<int, bool>();
                                try
                                {
                                    // The balance block is a group count followed, for each group,
                                    // by a bit count and a 16-bit mask sent low byte first, the
                                    // reverse of the analog values. Cell numbers continue across
                                    // groups: two groups of 16 bits give keys 1 to 32.
                                    byte _index = info[index++];
                                    int u = 1;//bit++
                                    for (int i = 1; i <= _index; i++)
                                    {
                                        byte _bit = info[index++];
                                        byte BalanceStatus = info[index++];
                                        // For example, bytes 0x05 then 0x01 give mask 0x0105. Bit
                                        // j of the group is tested with the mask from
                                        // BalanceBitDic[j], and the entry is true only when all
                                        // bits of that mask are set in the group's value.
                                        ushort BalanceStatus2 = (ushort)(BalanceStatus + (info[index++] << 8));

                                        for (int j = 1; j <= _bit; j++)
                                        {
                                            BalanceStatusDic_alarm.Add(u++, (BalanceStatus2 & BalanceBitDic[j]) == BalanceBitDic[j]);

                                        }

                                    }



                                }
                                catch (Exception)
                                {

                                }




                                // Whatever the try block added before an exception is kept. A
                                // short balance block, or a bit count with no BalanceBitDic entry,
                                // gives a partial map rather than an Error, and decoding goes on.
                                MonitorPack_Cache_Dic[addr].BalanceStatusDic_alarm = BalanceStatusDic_alarm;


                                MonitorPack_Cache_Dic[addr].Status1_P1 = _status1;
                                MonitorPack_Cache_Dic[addr].Status2_P2 = _status2;
                                MonitorPack_Cache_Dic[addr].Status3_Zhishi = _status3;
                                MonitorPack_Cache_Dic[addr].Status4_control = _status4;
                                MonitorPack_Cache_Dic[addr].Status5_Fault = _status5;
                                MonitorPack_Cache_Dic[addr].Status6 = _status6;
                                MonitorPack_Cache_Dic[addr].Status7 = _status7;
                                MonitorPack_Cache_Dic[addr].Status8_warning1 = _status8;
                                MonitorPack_Cache_Dic[addr].Status9_warning2 = _status9;

                                //protect
                                string ProtectState = "";

                                // Each set bit appends one text looked up in LanguagePack by
                                // numeric id, followed by a comma. Texts appear in the order the
                                // checks run, from bit 7 down to bit 0.
                                if ((_status1 & 128) == 128)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(158.1, "绝缘故障保护") + ",";
                                }
                                if ((_status1 & 64) == 64)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(158.3, "绝缘漏电") + ",";
                                }
                                if ((_status1 & 32) == 32)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(157.0, "放过流") + ",";
                                }
                                if ((_status1 & 16) == 16)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(156.0, "充过流") + ",";
                                }
                                if ((_status1 & 8) == 8)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(155.0, "总体过放") + ",";
                                }
                                if ((_status1 & 4) == 4)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(154.0, "总压过压") + ",";
                                }
                                if ((_status1 & 2) == 2)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(153.0, "单体过放") + ",";
                                }
                                if ((_status1 & 1) == 1)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(152.0, "单体过压") + ",";
                                }


                                // Of the second status byte, only bits 7 and 3 to 0 produce
                                // protect texts. Bits 6 to 4 are stored raw above but not
                                // described.
                                if ((_status2 & 128) == 128)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(173.1) + ",";
                                }
                                if ((_status2 & 8) == 8)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.2) + ",";
                                }
                                if ((_status2 & 4) == 4)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.3) + ",";
                                }
                                if ((_status2 & 2) == 2)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.4) + ",";
                                }
                                if ((_status2 & 1) == 1)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.5) + ",";
                                }
                                while (ProtectState.Contains(",,")) ProtectState = ProtectState.Replace(",,", ",");
                                // Repeated commas, which appear when a lookup returns empty text,
                                // are collapsed before the trailing comma is trimmed, so "A,,B,"
                                // becomes "A,B". No set bits gives an empty string.
                                ProtectState = ProtectState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].ProtectState_alarm = ProtectState;

                                //failure
                                string FailureState = "";
                                // Only bits 6 to 0 of the fifth status byte produce failure texts.
                                // Bit 7 is not checked here.
                                if ((_status5 & 64) == 64)
                                {
                                    FailureState += LanguagePack.GetLanguageText(170.0) + ",";
                                }
                                if ((_status5 & 32) == 32)
                                {
                                    FailureState += LanguagePack.GetLanguageText(169.0) + ",";
                                }
                                if ((_status5 & 16) == 16)
                                {
                                    FailureState += LanguagePack.GetLanguageText(168.0) + ",";
                                }
                                if ((_status5 & 8) == 8)
                                {
                                    FailureState += LanguagePack.GetLanguageText(167.1, "电源故障") + ",";
                                }
                                if ((_status5 & 4) == 4)
                                {
                                    FailureState += LanguagePack.GetLanguageText(167.0) + ",";
                                }
                                if ((_status5 & 2) == 2)
                                {
                                    FailureState += LanguagePack.GetLanguageText(166.0) + ",";
                                }
                                if ((_status5 & 1) == 1)
                                {
                                    FailureState += LanguagePack.GetLanguageText(165.0) + ",";
                                }
                                while (FailureState.Contains(",,")) FailureState = FailureState.Replace(",,", ",");
                                FailureState = FailureState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].FailureState_alarm = FailureState;

                                //alarm
                                string AlarmState = "";
                                // In this branch, bit 6 of the eighth byte reuses the leakage text
                                // id 158.3 from the protect list, and bit 7 produces no text.
                                if ((_status8 & 64) == 64)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(158.3, "绝缘漏电") + ",";
                                }
                                if ((_status8 & 32) == 32)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.1, "放过流") + ",";
                                }
                                if ((_status8 & 16) == 16)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.0, "充过流") + ",";
                                }
                                if ((_status8 & 8) == 8)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(162.0, "总压低压") + ",";
                                }
                                if ((_status8 & 4) == 4)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(161, "总压过压") + ",";
                                }
                                if ((_status8 & 2) == 2)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(160.0, "单体低压") + ",";
                                }
                                if ((_status8 & 1) == 1)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(159.0, "单体过压") + ",";
                                }
                                // All eight bits of the ninth status byte are turned into alarm
                                // texts, each with its own id.
                                if ((_status9 & 128) == 128)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.13) + ",";
                                }
                                if ((_status9 & 64) == 64)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.12) + ",";
                                }
                                if ((_status9 & 32) == 32)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.11) + ",";

                                }
                                if ((_status9 & 16) == 16)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.9) + ",";
                                }
                                if ((_status9 & 8) == 8)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.8) + ",";
                                }
                                if ((_status9 & 4) == 4)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.7) + ",";
                                }
                                if ((_status9 & 2) == 2)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.6) + ",";
                                }
                                if ((_status9 & 1) == 1)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.5) + ",";
                                }
                                while (AlarmState.Contains(",,")) AlarmState = AlarmState.Replace(",,", ",");
                                AlarmState = AlarmState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].AlarmState_alarm = AlarmState;
                                //alarm读取完成标志
                                MonitorPack_Cache_Dic[addr].IsAlarm_Finished = true;




                                // The pack is published only when all four flags are set. The
                                // analog branch sets the version and SN flags itself, so in
                                // practice this waits for an analog reply followed by this alarm
                                // reply for the same pack.
                                if (MonitorPack_Cache_Dic[addr].IsVersion_Finished
                                    && MonitorPack_Cache_Dic[addr].IsSn_Finished
                                    && MonitorPack_Cache_Dic[addr].IsAnalog_Finished
                                    && MonitorPack_Cache_Dic[addr].IsAlarm_Finished)//version、sn、analog、Alarm均已读取
                                {
                                    PackInfo tempunit = new PackInfo();
                                    // MonitorData_Ui receives the object returned by
                                    // ObjectCopy.Copy rather than the cache entry itself. The
                                    // PackInfo created just before is discarded at once.
                                    tempunit = (PackInfo)ObjectCopy.Copy(MonitorPack_Cache_Dic[addr]);//复制一份传递给界面处理

                                    // Only the write to MonitorData_Ui.PackDic happens under
                                    // UiLock. The indexer adds the key or replaces the existing
                                    // value, and RealTimeDataFormat runs after the lock is
                                    // released.
                                    lock (UiLock)//刷新ui
                                    {
                                        MonitorData_Ui.PackDic[addr] = tempunit;
                                    }
                                    RealTimeDataFormat(tempunit);
                                }
                                // Success is reported even when publishing was skipped because a
                                // flag was missing.
                                Response.ResponseResult = EnumObj.RequestResult.Success;//返回成功
                            }

                        }

                            break;
                        // LG_V1_1 alarm replies use the same byte layout as the branch above but
                        // decode more conditions: a short-circuit or reverse-connection choice, a
                        // voltage-sensor failure, and an optional differential-voltage alarm.
                        case SurportProtocol_LG_V1_1:
                        {
                            int index = 2;

                            // Byte 1 is the pack index. Without a matching analog entry, the reply
                            // is ignored and Response stays pending.
                            int addr = (int)info[1];

                            if (MonitorPack_Cache_Dic.ContainsKey(addr))
                            {
                                //电芯数量
                                int cell_count = info[index++];
                                // The per-cell alarm bytes are stored raw under keys 1 to the
                                // count read from this reply.
                                MonitorPack_Cache_Dic[addr].CellCount_alarm = cell_count;

                                for (int i = 1; i <= cell_count; i++)
                                {
                                    byte _temp = info[index++];
                                    if (MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm.ContainsKey(i))
                                    {
                                        MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm[i] = _temp;
                                    }
                                    else
                                    {
                                        MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm.Add(i, _temp);
                                    }

                                }

                                //温度数量
                                int tempt_count =  (int)info[index++];
                                // With 6 temperature alarm bytes, 4 are cell entries, then MOS and
                                // environment.
                                MonitorPack_Cache_Dic[addr].TempCount_alarm = tempt_count - 2;
                                for (int i = 1; i <= tempt_count; i++)
                                {

                                    byte _temp = info[index++];
                                    if (i == tempt_count)
                                    {
                                        MonitorPack_Cache_Dic[addr].EnvT_alarm = _temp;
                                    }
                                    else if (i == tempt_count - 1)
                                    {
                                        MonitorPack_Cache_Dic[addr].MosT_alarm = _temp;
                                    }
                                    else
                                    {
                                        if (MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm.ContainsKey(i))
                                        {
                                            MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm[i] = _temp;
                                        }
                                        else
                                        {
                                            MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm.Add(i, _temp);
                                        }
                                    }

                                }

                                // Charge current, total voltage and discharge current alarm bytes
                                // follow the temperature entries in that order.
                                MonitorPack_Cache_Dic[addr].ChargingCurrent_alarm = info[index++];
                                MonitorPack_Cache_Dic[addr].TotalVolt_alarm = info[index++];
                                MonitorPack_Cache_Dic[addr].DischargingCurrent_alarm = info[index++];

                                byte _status1 = info[index++];
                                byte _status2 = info[index++];
                                byte _status3 = info[index++];
                                byte _status4 = info[index++];
                                byte _status5 = info[index++];
                                byte _status6 = info[index++];
                                byte _status7 = info[index++];
                                byte _status8 = info[index++];
                                byte _status9 = info[index++];



                                // The balance map is rebuilt each time from groups of bit count
                                // plus a little-endian 16-bit mask.
                                Dictionary<int, bool> BalanceStatusDic_alarm = new Dictionary<int, bool>();
                                try
                                {
                                    byte _index = info[index++];
                                    int u = 1;//bit++
                                    for (int i = 1; i <= _index; i++)
                                    {
                                        byte _bit = info[index++];
                                        byte BalanceStatus = info[index++];
                                        ushort BalanceStatus2 = (ushort)(BalanceStatus + (info[index++] << 8));

                                        for (int j = 1; j <= _bit; j++)
                                        {

                                            BalanceStatusDic_alarm.Add(u++, (BalanceStatus2 & BalanceBitDic[j]) == BalanceBitDic[j]);

                                        }

                                    }

                                }
                                catch (Exception)
                                {

                                }




                                // A malformed balance block is swallowed by the empty catch, and
                                // the partial map built so far is stored.
                                MonitorPack_Cache_Dic[addr].BalanceStatusDic_alarm = BalanceStatusDic_alarm;


                                MonitorPack_Cache_Dic[addr].Status1_P1 = _status1;
                                MonitorPack_Cache_Dic[addr].Status2_P2 = _status2;
                                MonitorPack_Cache_Dic[addr].Status3_Zhishi = _status3;
                                MonitorPack_Cache_Dic[addr].Status4_control = _status4;
                                MonitorPack_Cache_Dic[addr].Status5_Fault = _status5;
                                MonitorPack_Cache_Dic[addr].Status6 = _status6;
                                MonitorPack_Cache_Dic[addr].Status7 = _status7;
                                MonitorPack_Cache_Dic[addr].Status8_warning1 = _status8;
                                MonitorPack_Cache_Dic[addr].Status9_warning2 = _status9;

                                //protect
                                string ProtectState = "";

                                if ((_status1 & 128) == 128)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(158.1, "绝缘故障保护") + ",";
                                }
                                if ((_status1 & 64) == 64)
                                {
                                    // Bit 6 of the first status byte gives one of two texts,
                                    // chosen by bit 4 of the third status byte: clear gives id
                                    // 158.0, set gives id 158.2.
                                    ProtectState += (_status3 & 16) != 16
                                        ? LanguagePack.GetLanguageText(158.0, "短路") + ","
                                        : LanguagePack.GetLanguageText(158.2, "反接") + ",";
                                }
                                if ((_status1 & 32) == 32)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(157.0, "放过流") + ",";
                                }
                                if ((_status1 & 16) == 16)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(156.0, "充过流") + ",";
                                }
                                if ((_status1 & 8) == 8)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(155.0, "总体过放") + ",";
                                }
                                if ((_status1 & 4) == 4)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(154.0, "总压过压") + ",";
                                }
                                if ((_status1 & 2) == 2)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(153.0, "单体过放") + ",";
                                }
                                if ((_status1 & 1) == 1)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(152.0, "单体过压") + ",";
                                }


                                if ((_status2 & 128) == 128)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(173.1) + ",";
                                }
                                if ((_status2 & 8) == 8)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.2) + ",";
                                }
                                if ((_status2 & 4) == 4)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.3) + ",";
                                }
                                if ((_status2 & 2) == 2)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.4) + ",";
                                }
                                if ((_status2 & 1) == 1)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.5) + ",";
                                }
                                while (ProtectState.Contains(",,")) ProtectState = ProtectState.Replace(",,", ",");
                                // Commas are collapsed and the trailing one trimmed, so the stored
                                // text is a plain comma-separated list.
                                ProtectState = ProtectState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].ProtectState_alarm = ProtectState;

                                //failure
                                string FailureState = "";
                                if ((_status5 & 64) == 64)
                                {
                                    FailureState += LanguagePack.GetLanguageText(170.0) + ",";
                                }
                                if ((_status5 & 32) == 32)
                                {
                                    FailureState += LanguagePack.GetLanguageText(169.0) + ",";
                                }
                                if ((_status5 & 16) == 16)
                                {
                                    FailureState += LanguagePack.GetLanguageText(168.0) + ",";
                                }
                                if ((_status5 & 8) == 8)
                                {
                                    FailureState += LanguagePack.GetLanguageText(167.1, "电源故障") + ",";
                                }
                                if ((_status5 & 4) == 4)
                                {
                                    FailureState += LanguagePack.GetLanguageText(167.0) + ",";
                                }
                                if ((_status5 & 2) == 2)
                                {
                                    FailureState += LanguagePack.GetLanguageText(166.0) + ",";
                                }
                                if ((_status5 & 1) == 1)
                                {
                                    FailureState += LanguagePack.GetLanguageText(165.0) + ",";
                                }
                                // The sixth status byte is tested against the mask
                                // CommonMethod.BitDic[6]. When all bits of that mask are set, a
                                // voltage-sensor failure text is added to the failure list.
                                if ((_status6 & CommonMethod.BitDic[6]) == CommonMethod.BitDic[6])
                                    FailureState += LanguagePack.GetLanguageText(176.6, "电压传感器故障") + ",";
                                while (FailureState.Contains(",,")) FailureState = FailureState.Replace(",,", ",");
                                FailureState = FailureState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].FailureState_alarm = FailureState;

                                //alarm
                                string AlarmState = "";
                                // Whether bit 7 of the eighth byte is reported depends on
                                // SurportProtocol_list containing SurportProtocol_DD_V1_0, not on
                                // the protocol code this BMS returned.
                                if (SurportProtocol_list.Contains(SurportProtocol_DD_V1_0))
                                {
                                    if ((_status8 & 128) == 128)
                                    {
                                        AlarmState += LanguagePack.GetLanguageText(164.3, "单体压差告警") + ",";

                                    }
                                }
                                if ((_status8 & 64) == 64)
                                {

                                    // Here bit 6 uses id 164.2, where the SP and XZ branch uses
                                    // the leakage id 158.3 for the same bit.
                                    AlarmState += LanguagePack.GetLanguageText(164.2, "绝缘故障告警") + ",";
                                }
                                if ((_status8 & 32) == 32)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.1, "放过流") + ",";
                                }
                                if ((_status8 & 16) == 16)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.0, "充过流") + ",";
                                }
                                if ((_status8 & 8) == 8)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(162.0, "总压低压") + ",";
                                }
                                if ((_status8 & 4) == 4)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(161, "总压过压") + ",";
                                }
                                if ((_status8 & 2) == 2)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(160.0, "单体低压") + ",";
                                }
                                if ((_status8 & 1) == 1)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(159.0, "单体过压") + ",";
                                }
                                if ((_status9 & 128) == 128)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.13) + ",";
                                }
                                if ((_status9 & 64) == 64)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.12) + ",";
                                }
                                if ((_status9 & 32) == 32)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.11) + ",";
                                }
                                if ((_status9 & 16) == 16)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.9) + ",";
                                }
                                if ((_status9 & 8) == 8)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.8) + ",";
                                }
                                if ((_status9 & 4) == 4)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.7) + ",";
                                }
                                if ((_status9 & 2) == 2)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.6) + ",";
                                }
                                if ((_status9 & 1) == 1)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.5) + ",";
                                }
                                while (AlarmState.Contains(",,")) AlarmState = AlarmState.Replace(",,", ",");
                                AlarmState = AlarmState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].AlarmState_alarm = AlarmState;
                                //alarm读取完成标志
                                MonitorPack_Cache_Dic[addr].IsAlarm_Finished = true;




                                // Publishing waits for all four flags; the analog flags were set
                                // when the entry was rebuilt by the latest analog reply.
                                if (MonitorPack_Cache_Dic[addr].IsVersion_Finished
                                    && MonitorPack_Cache_Dic[addr].IsSn_Finished
                                    && MonitorPack_Cache_Dic[addr].IsAnalog_Finished
                                    && MonitorPack_Cache_Dic[addr].IsAlarm_Finished)//version、sn、analog、Alarm均已读取
                                {
                                    PackInfo tempunit = new PackInfo();
                                    // The UI receives the object returned by ObjectCopy.Copy, not
                                    // the cache entry that later replies keep changing.
                                    tempunit = (PackInfo)ObjectCopy.Copy(MonitorPack_Cache_Dic[addr]);//复制一份传递给界面处理

                                    // Only the dictionary write is guarded by UiLock;
                                    // RealTimeDataFormat is called afterwards, outside the lock.
                                    lock (UiLock)//刷新ui
                                    {
                                        MonitorData_Ui.PackDic[addr] = tempunit;
                                    }
                                    RealTimeDataFormat(tempunit);
                                }
                                Response.ResponseResult = EnumObj.RequestResult.Success;//返回成功
                            }

                        }

                            break;
                        // The default alarm branch serves every protocol code not listed above,
                        // including LG_V1_0 and the UN codes, and decodes the same conditions as
                        // LG_V1_1.
                        default:
                        {
                            int index = 2;

                            // Byte 1 is the pack index, and the reply is ignored when no analog
                            // entry exists for it.
                            int addr = (int)info[1];

                            if (MonitorPack_Cache_Dic.ContainsKey(addr))
                            {
                                //电芯数量
                                int cell_count = info[index++];
                                // Per-cell alarm bytes follow the count, one byte each.
                                MonitorPack_Cache_Dic[addr].CellCount_alarm = cell_count;

                                for (int i = 1; i <= cell_count; i++)
                                {
                                    byte _temp = info[index++];
                                    if (MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm.ContainsKey(i))
                                    {
                                        MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm[i] = _temp;
                                    }
                                    else
                                    {
                                        MonitorPack_Cache_Dic[addr].VoltAlarmTypeDic_alarm.Add(i, _temp);
                                    }

                                }

                                //温度数量
                                int tempt_count =  (int)info[index++];
                                // The temperature alarm count includes the MOS and environment
                                // entries, hence the minus 2.
                                MonitorPack_Cache_Dic[addr].TempCount_alarm = tempt_count - 2;
                                for (int i = 1; i <= tempt_count; i++)
                                {

                                    byte _temp = info[index++];
                                    if (i == tempt_count)
                                    {
                                        MonitorPack_Cache_Dic[addr].EnvT_alarm = _temp;
                                    }
                                    else if (i == tempt_count - 1)
                                    {
                                        MonitorPack_Cache_Dic[addr].MosT_alarm = _temp;
                                    }
                                    else
                                    {
                                        if (MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm.ContainsKey(i))
                                        {
                                            MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm[i] = _temp;
                                        }
                                        else
                                        {
                                            MonitorPack_Cache_Dic[addr].TempAlarmTypeDic_alarm.Add(i, _temp);
                                        }
                                    }

                                }

                                MonitorPack_Cache_Dic[addr].ChargingCurrent_alarm = info[index++];
                                MonitorPack_Cache_Dic[addr].TotalVolt_alarm = info[index++];
                                MonitorPack_Cache_Dic[addr].DischargingCurrent_alarm = info[index++];

                                byte _status1 = info[index++];
                                byte _status2 = info[index++];
                                byte _status3 = info[index++];
                                byte _status4 = info[index++];
                                byte _status5 = info[index++];
                                byte _status6 = info[index++];
                                byte _status7 = info[index++];
                                byte _status8 = info[index++];
                                byte _status9 = info[index++];
                                
                                // The balance map is rebuilt from this reply only; cell numbers
                                // run on across groups.
                                Dictionary<int, bool> BalanceStatusDic_alarm = new Dictionary<int, bool>();
                                try
                                {
                                    byte _index = info[index++];
                                    int u = 1;//bit++
                                    for (int i = 1; i <= _index; i++)
                                    {
                                        byte _bit = info[index++];
                                        byte BalanceStatus = info[index++];
                                        ushort BalanceStatus2 = (ushort)(BalanceStatus + (info[index++] << 8));

                                        for (int j = 1; j <= _bit; j++)
                                        {
                                            BalanceStatusDic_alarm.Add(u++, (BalanceStatus2 & BalanceBitDic[j]) == BalanceBitDic[j]);

                                        }

                                    }

                                }
                                catch (Exception)
                                {

                                }




                                // A partial balance map is stored when the block is shorter than
                                // announced.
                                MonitorPack_Cache_Dic[addr].BalanceStatusDic_alarm = BalanceStatusDic_alarm;


                                MonitorPack_Cache_Dic[addr].Status1_P1 = _status1;
                                MonitorPack_Cache_Dic[addr].Status2_P2 = _status2;
                                MonitorPack_Cache_Dic[addr].Status3_Zhishi = _status3;
                                MonitorPack_Cache_Dic[addr].Status4_control = _status4;
                                MonitorPack_Cache_Dic[addr].Status5_Fault = _status5;
                                MonitorPack_Cache_Dic[addr].Status6 = _status6;
                                MonitorPack_Cache_Dic[addr].Status7 = _status7;
                                MonitorPack_Cache_Dic[addr].Status8_warning1 =_status8;
                                MonitorPack_Cache_Dic[addr].Status9_warning2 = _status9;

                                //protect
                                string ProtectState = "";

                                if ((_status1 & 128) == 128)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(158.1, "绝缘故障保护") + ",";
                                }
                                if ((_status1 & 64) == 64)
                                {
                                    // Bit 4 of the third status byte chooses between the
                                    // short-circuit text id 158.0 and the reverse-connection text
                                    // id 158.2.
                                    ProtectState += (_status3 & 16) != 16
                                        ? LanguagePack.GetLanguageText(158.0, "短路") + ","
                                        : LanguagePack.GetLanguageText(158.2, "反接") + ",";
                                }
                                if ((_status1 & 32) == 32)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(157.0, "放过流") + ",";
                                }
                                if ((_status1 & 16) == 16)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(156.0, "充过流") + ",";
                                }
                                if ((_status1 & 8) == 8)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(155.0, "总体过放") + ",";
                                }
                                if ((_status1 & 4) == 4)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(154.0, "总压过压") + ",";
                                }
                                if ((_status1 & 2) == 2)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(153.0, "单体过放") + ",";
                                }
                                if ((_status1 & 1) == 1)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(152.0, "单体过压") + ",";
                                }


                                if ((_status2 & 128) == 128)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(173.1) + ",";
                                }
                                if ((_status2 & 8) == 8)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.2) + ",";
                                }
                                if ((_status2 & 4) == 4)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.3) + ",";
                                }
                                if ((_status2 & 2) == 2)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.4) + ",";
                                }
                                if ((_status2 & 1) == 1)
                                {
                                    ProtectState += LanguagePack.GetLanguageText(171.5) + ",";
                                }
                                while (ProtectState.Contains(",,")) ProtectState = ProtectState.Replace(",,", ",");
                                ProtectState = ProtectState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].ProtectState_alarm = ProtectState;

                                //failure
                                string FailureState = "";

                                if ((_status5 & 64) == 64)
                                {
                                    FailureState += LanguagePack.GetLanguageText(170.0) + ",";
                                }
                                if ((_status5 & 32) == 32)
                                {
                                    FailureState += LanguagePack.GetLanguageText(169.0) + ",";
                                }
                                if ((_status5 & 16) == 16)
                                {
                                    FailureState += LanguagePack.GetLanguageText(168.0) + ",";
                                }
                                if ((_status5 & 8) == 8)
                                {
                                    FailureState += LanguagePack.GetLanguageText(167.1, "电源故障") + ",";
                                }
                                if ((_status5 & 4) == 4)
                                {
                                    FailureState += LanguagePack.GetLanguageText(167.0) + ",";
                                }
                                if ((_status5 & 2) == 2)
                                {
                                    FailureState += LanguagePack.GetLanguageText(166.0) + ",";
                                }
                                if ((_status5 & 1) == 1)
                                {
                                    FailureState += LanguagePack.GetLanguageText(165.0) + ",";
                                }
                                // A voltage-sensor failure text is added when all bits of
                                // CommonMethod.BitDic[6] are set in the sixth status byte.
                                if ((_status6 & CommonMethod.BitDic[6]) == CommonMethod.BitDic[6])
                                    FailureState += LanguagePack.GetLanguageText(176.6, "电压传感器故障") + ",";
                                while (FailureState.Contains(",,")) FailureState = FailureState.Replace(",,", ",");
                                FailureState = FailureState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].FailureState_alarm = FailureState;

                                //alarm
                                string AlarmState = "";
                                // The differential-voltage alarm depends on SurportProtocol_list
                                // containing SurportProtocol_DD_V1_0, whichever protocol was
                                // actually reported.
                                if (SurportProtocol_list.Contains(SurportProtocol_DD_V1_0))
                                {
                                    if ((_status8 & 128) == 128)
                                    {
                                        AlarmState += LanguagePack.GetLanguageText(164.3, "单体压差告警") + ",";

                                    }
                                }
                                if ((_status8 & 64) == 64)
                                {

                                    AlarmState += LanguagePack.GetLanguageText(164.2, "绝缘故障告警") + ",";
                                }
                                if ((_status8 & 32) == 32)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.1, "放过流") + ",";
                                }
                                if ((_status8 & 16) == 16)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.0, "充过流") + ",";
                                }
                                if ((_status8 & 8) == 8)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(162.0, "总压低压") + ",";
                                }
                                if ((_status8 & 4) == 4)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(161, "总压过压") + ",";
                                }
                                if ((_status8 & 2) == 2)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(160.0, "单体低压") + ",";
                                }
                                if ((_status8 & 1) == 1)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(159.0, "单体过压") + ",";
                                }
                                if ((_status9 & 128) == 128)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.13) + ",";
                                }
                                if ((_status9 & 64) == 64)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.12) + ",";
                                }
                                if ((_status9 & 32) == 32)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.11) + ",";
                                }
                                if ((_status9 & 16) == 16)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.9) + ",";
                                }
                                if ((_status9 & 8) == 8)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.8) + ",";
                                }
                                if ((_status9 & 4) == 4)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.7) + ",";
                                }
                                if ((_status9 & 2) == 2)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.6) + ",";
                                }
                                if ((_status9 & 1) == 1)
                                {
                                    AlarmState += LanguagePack.GetLanguageText(164.5) + ",";
                                }
                                while (AlarmState.Contains(",,")) AlarmState = AlarmState.Replace(",,", ",");
                                AlarmState = AlarmState.TrimEnd(',');
                                MonitorPack_Cache_Dic[addr].AlarmState_alarm = AlarmState;
                                //alarm读取完成标志
                                MonitorPack_Cache_Dic[addr].IsAlarm_Finished = true;




                                // The pack is published only once all four flags are set.
                                if (MonitorPack_Cache_Dic[addr].IsVersion_Finished
                                    && MonitorPack_Cache_Dic[addr].IsSn_Finished
                                    && MonitorPack_Cache_Dic[addr].IsAnalog_Finished
                                    && MonitorPack_Cache_Dic[addr].IsAlarm_Finished)//version、sn、analog、Alarm均已读取
                                {
                                    PackInfo tempunit = new PackInfo();
                                    tempunit = (PackInfo)ObjectCopy.Copy(MonitorPack_Cache_Dic[addr]);//复制一份传递给界面处理

                                    lock (UiLock)//刷新ui
                                    {
                                        MonitorData_Ui.PackDic[addr] = tempunit;
                                    }
                                    RealTimeDataFormat(tempunit);
                                }
                                // Success is set here whether or not the pack was published.
                                Response.ResponseResult = EnumObj.RequestResult.Success;//返回成功
                            }

                        }
                            break;
                    }

                }

                break;
                }
            }
            catch (Exception err)
            {
                // Only a still-pending request is turned into Error. An exception raised after the
                // result was set, or while decoding a reply nobody was waiting for, leaves
                // Response unchanged and is otherwise discarded.
                if (Response.ResponseResult == EnumObj.RequestResult.Reqesting)
                {
                    Response.Msg = err.Message;
                    Response.ResponseResult = EnumObj.RequestResult.Error;
                }
            }
        }
        #endregion
    }


}
