/*
 * Decodes monitor replies from a battery management unit, which arrive as ASCII-hex frames, and
 * copies the decoded values into the shared _monitorInfo record. AnalysisMonitor acts only while a
 * monitor request is pending. It reads the address, return code and length from the frame header,
 * turns the hex payload into bytes and then dispatches on the command byte. Each outcome is
 * reported through _serialPortFrmInfo.ReqestStatus, mostly written under
 * CommonMethod.RecStatusLock. The replies depend on one another: the protocol-code reply chooses
 * how the analog and alarm replies are laid out, and the alarm reply is accepted only for the pack
 * key left by the last analog reply. Once the firmware, serial, analog and alarm parts are all in,
 * a snapshot of the pack is published into UiPacksInfoDic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using ZenriRen;
using LorroRix;
using LanguagePack = MireRex.LanguagePack;
using DevComponents.DotNetBar;

namespace telreZo
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 解析监控返回数据
        /// </summary>
        /// <param name="entity"></param>
        void AnalysisMonitor(ZenriRen.Entity entity)
        {
            // The whole parse sits in one try block. Any exception from a short or malformed
            // frame, such as an index past the end, bad hex in the header or a negative GetString
            // count, reaches the catch at the bottom. That catch turns it into an Error status
            // instead of letting it escape to the caller.
            try
            {
                // flag1 accepts the entity only when it is tagged as a monitor operation and its
                // command byte is one of the values in _monitorCmdList. A reply to any other
                // command falls through with no state change at all.
                bool flag1 = entity.OperationType == ZenriRen.EnumObj.OperationType.Monitor && _monitorCmdList.ContainsValue(entity.Cmd);
                // flag2 ties the reply to a request still in flight. Monitoring must be on, and
                // the frame info must describe a monitor request whose status is still Reqesting.
                // A reply that arrives after the status has become Success, Error or TimeOut is
                // ignored, so a late frame cannot overwrite a verdict already given.
                bool flag2 = IsMonitoring && _serialPortFrmInfo.OperationType == ZenriRen.EnumObj.OperationType.Monitor && _serialPortFrmInfo.ReqestStatus == ZenriRen.EnumObj.RequestResult.Reqesting;
                if (flag1 && flag2)
                {
                    // Header fields are two or four ASCII hex characters each. The address is at
                    // characters 3 and 4; for example "1A" gives 0x1A = 26. Of the branches below,
                    // only the analog (0x42) branch uses it, storing it as the pack address.
                    byte addr = Byte.Parse(Encoding.ASCII.GetString(entity.Data, 3, 2), NumberStyles.HexNumber);
                    // The return code is at characters 7 and 8. Anything other than "00" takes the
                    // early-exit path below and the payload is never decoded.
                    byte rtn = Byte.Parse(Encoding.ASCII.GetString(entity.Data, 7, 2), NumberStyles.HexNumber);
                    // The length field is four hex characters starting at character 9. For example
                    // "E02C" parses to 0xE02C.
                    ushort length = ushort.Parse(Encoding.ASCII.GetString(entity.Data, 9, 4), NumberStyles.HexNumber);

                    // Only the low 12 bits count as the payload length; the high nibble is masked
                    // off. For "E02C", 0xE02C & 0x0FFF = 0x02C = 44. The analog and alarm branches
                    // compare this value with 10 as their minimum size check.
                    int length_real = length & 0x0FFF;
                    byte[] tmpByte = new byte[1024];
                    // A nonzero return code means the device refused the request. Its text comes
                    // from GetMsgByRtn, and the method stops before touching _monitorInfo.
                    if (rtn != 0x00)
                    {
                        // Msg and ReqestStatus are written together under RecStatusLock, so code
                        // that reads them under the same lock sees a message and status that
                        // belong together.
                        lock (CommonMethod.RecStatusLock)
                        {
                            string 错误码含义 = GetMsgByRtn(rtn);
                            _serialPortFrmInfo.Msg = 错误码含义;
                            // For the protocol query, a refusal is not treated as a failure.
                            // BmsProtocolCode is cleared and the request counts as Success, so
                            // monitoring can continue with no protocol code set.
                            if (entity.Cmd == (byte)MonitorCmd.GetProtocol)
                            {
                                BmsProtocolCode = "";
                                _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
                            }
                            else
                            {
                                // Every other command with a nonzero return code is reported as
                                // RtnWrong, with the code's text already placed in Msg.
                                _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.RtnWrong;
                            }
                        }

                        return;
                    }
                    // The payload is the ASCII between the 13-character header and the last 5
                    // characters of the frame, so a frame of N bytes yields N - 18 hex characters.
                    // A frame shorter than 18 bytes gives a negative count, and GetString throws
                    // into the outer catch.
                    string asciiStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
                    // Two hex characters make one byte. With an odd count, the integer division
                    // drops the last character. For example, 40 characters give a 20-byte tmpByte,
                    // and 41 characters also give 20 bytes.
                    tmpByte = new byte[asciiStr.Length / 2];
                    // Each pair is parsed inside its own try, so one bad character is reported
                    // here rather than through the generic catch at the end.
                    for (int i = 0; i < asciiStr.Length / 2; i++)
                    {
                        try
                        {
                            // Pair i covers characters 2i and 2i+1. For example "3F" at i = 0
                            // gives tmpByte[0] = 0x3F, and "0C" at i = 1 gives tmpByte[1] = 12.
                            tmpByte[i] = Byte.Parse(asciiStr.Substring(2 * i, 2), NumberStyles.HexNumber);
                        }
                        catch (Exception ex)
                        {
                            // A non-hex pair ends the request as Error without the
                            // protocol-mismatch message that the outer catch would set. Nothing in
                            // _monitorInfo has been changed at this point.
                            lock (CommonMethod.RecStatusLock)
                            {
                                _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Error;
                            }
                            return;
                        }

                    }
                    // The command byte selects the payload layout. Each branch writes its part of
                    // _monitorInfo and then reports its own status. A command that is in
                    // _monitorCmdList but has no case here leaves the status at Reqesting.
                    switch (entity.Cmd)
                    {
                        case (byte)MonitorCmd.GetProtocol:
                            #region GetProtocol
                            // The protocol code is the whole payload read as ASCII, with NUL
                            // padding and spaces removed. A payload holding "AB 12\0\0" becomes
                            // "AB12".
                            string protocoleStr = Encoding.ASCII.GetString(tmpByte).Replace("\0", "").Replace(" ", "");
                            // The received code is kept in _monitorInfo whether or not it is
                            // supported.
                            _monitorInfo.ProtocolCode = protocoleStr;
                            // Membership in SuportProtocolCodeList decides only the status:
                            // Success or ProtocolCodeWrong. BmsProtocolCode is assigned in both
                            // branches, so even an unsupported code steers the layout switches in
                            // the analog and alarm branches below.
                            if (SuportProtocolCodeList.Contains(protocoleStr))
                            {
                                BmsProtocolCode = protocoleStr;
                                _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
                            }
                            else
                            {
                                BmsProtocolCode = protocoleStr;
                                _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.ProtocolCodeWrong;
                            }
                            #endregion
                            break;
                        case 0xCF:
                            #region GPS data 11/11

                            // The GPS payload starts with the QOS value at byte 0 and a status bit
                            // field at byte 1, and byte 2 is read into info. The bytes are taken
                            // in order through index. A payload shorter than three bytes throws
                            // into the outer catch before GpsData_monitoring is replaced.
                            GpsData objgps = new GpsData();
                            {
                                int index = 0;
                                byte QOS = tmpByte[index++];
                                objgps.QOS = QOS;
                                byte status = tmpByte[index++];
                                byte info = tmpByte[index++];
                                // Each flag is 1 only when every bit of the mask stored in
                                // UiMethod.BitDic under keys 0 through 6 is also set in status,
                                // and 0 otherwise. All seven flags come from the single status
                                // byte.
                                objgps.GpsStatus = (status & UiMethod.BitDic[0x00]) == UiMethod.BitDic[0x00] ? 1 : 0;
                                objgps.SimCarStatus = (status & UiMethod.BitDic[0x01]) == UiMethod.BitDic[0x01] ? 1 : 0;
                                objgps.NetworkActive = (status & UiMethod.BitDic[0x02]) == UiMethod.BitDic[0x02] ? 1 : 0;
                                objgps.TCPconnected = (status & UiMethod.BitDic[0x03]) == UiMethod.BitDic[0x03] ? 1 : 0;
                                objgps.ServerConnectTimeout = (status & UiMethod.BitDic[0x04]) == UiMethod.BitDic[0x04] ? 1 : 0;
                                objgps.PackSN_Abnormal = (status & UiMethod.BitDic[0x05]) == UiMethod.BitDic[0x05] ? 1 : 0;
                                objgps.NetworkSatus = (status & UiMethod.BitDic[0x06]) == UiMethod.BitDic[0x06] ? 1 : 0;
                                // A fresh GpsData object is assigned, so no flag from an earlier
                                // GPS reply is carried over.
                                _monitorInfo.GpsData_monitoring = objgps;
                                lock (CommonMethod.RecStatusLock)
                                {
                                    // The GPS reply sets no Is_..._OK flag. It therefore plays no
                                    // part in deciding when a pack is published into
                                    // UiPacksInfoDic.
                                    _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
                                }
                            }
                            #endregion
                            break;
                        case 0xc1:
                            #region 0xc1
                            {
                                // The firmware text is the first 20 payload bytes read as ASCII.
                                // NULs and spaces are removed, then leading zeros are trimmed, so
                                // "000V12 " becomes "V12". A payload under 20 bytes makes
                                // GetString throw into the outer catch.
                                string firmwareInfo = Encoding.ASCII.GetString(tmpByte, 0, 20).Replace("\0", "").Replace(" ", "");
                                // Version is read again by the default SOC/SOH path of the analog
                                // branch, which looks for the "--21321--" marker. This firmware
                                // reply therefore has to be handled before the analog reply for
                                // the cycle-based SOH rule to take effect.
                                _monitorInfo.Version = firmwareInfo.TrimStart(new char[] { '0' });
                                // This is the first of the four readiness flags checked at the end
                                // of the alarm branch.
                                _monitorInfo.Is_0xc1_OK = true;
                                lock (CommonMethod.RecStatusLock)
                                {
                                    _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
                                }
                            }
                            #endregion
                            break;
                        case 0XC2:
                            #region 0xc2
                            {
                                // The serial-number reply opens with a 20-byte BMS serial. It is
                                // cleaned the same way as the firmware text, except that leading
                                // zeros are kept.
                                string packsn = Encoding.ASCII.GetString(tmpByte, 0, 20).Replace("\0", "").Replace(" ", "");
                                _monitorInfo.BmsSn = packsn;
                                // Everything after the first 20 bytes is the pack serial, and
                                // _packSnLength holds its byte count. For example, a 32-byte
                                // payload gives 12. With exactly 20 bytes the count is 0 and
                                // PackSn becomes an empty string.
                                _packSnLength = tmpByte.Length - 20;
                                string tmpStr = "";
                                if (_packSnLength > 0)
                                {
                                    tmpStr = Encoding.ASCII.GetString(tmpByte, 20, _packSnLength).Replace("\0", "").Replace(" ", "");
                                }
                                _monitorInfo.PackSn = tmpStr;
                                // This is the second readiness flag. It is set only after both
                                // serials have been stored.
                                _monitorInfo.Is_0xc2_OK = true;
                                lock (CommonMethod.RecStatusLock)
                                {
                                    _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
                                }
                            }
                            #endregion
                            break;
                        case 0x42:
                            #region 0x42
                            {
                                // A length field under 10 marks the analog reply as Error before
                                // any of its fields are read.
                                if (length_real < 10)
                                {
                                    lock (CommonMethod.RecStatusLock)
                                    {
                                        _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Error;
                                    }
                                    return;
                                }
                                // The header address is recorded only in this branch. A pack
                                // copied into UiPacksInfoDic therefore carries the address of the
                                // last analog reply.
                                _monitorInfo.Adr = (int)addr;
                                int itemByteLength = 1;
                                int cellCount = 0;

                                // Payload byte 1 becomes the pack key, through cellCount and then
                                // pack_Key. The cell count actually used is read from byte 2
                                // below, and byte 0 is not read in this branch.
                                cellCount = tmpByte[1];

                                // Dropping the first two bytes makes index 0 of analogByteArry the
                                // cell count, and every offset below counts from there. A payload
                                // under 2 bytes gives a negative array size and throws.
                                byte[] analogByteArry = new byte[tmpByte.Length - 2];
                                System.Array.Copy(tmpByte, 2, analogByteArry, 0, analogByteArry.Length);
                                int itemCount = analogByteArry.Length / itemByteLength;
                                int currentIndex = 0;
                                // Pack_Key is the value that the later alarm reply must repeat in
                                // its byte 1 to be accepted.
                                byte pack_Key = (byte)cellCount;
                                int cellCount_tmp = analogByteArry[currentIndex++];
                                // A cell count outside 1 to 16 rejects the reply with RtnWrong and
                                // a "beyond 16S" message. This happens before Pack_Key or anything
                                // in AnalogPackNinfo is changed.
                                if (cellCount_tmp < 1 || cellCount_tmp > 16)
                                {
                                    _serialPortFrmInfo.Msg = LanguagePack.GetLanguageText(79.2, "beyond 16S", null);
                                    _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.RtnWrong;
                                    return;
                                }
                                _monitorInfo.Pack_Key = pack_Key;
                                // CellCount is stored before the voltages are read. If the frame
                                // runs out partway, the outer catch fires with CellCount and some
                                // VoltDic entries already holding values from this reply.
                                _monitorInfo.AnalogPackNinfo.CellCount = cellCount_tmp;
                                List<ushort> VoltList = new List<ushort>();
                                // Each cell voltage is a big-endian 16-bit value, high byte first,
                                // so 0x0C 0xE4 gives 3300. VoltDic is keyed from 1 and updated in
                                // place. Entries above the current cell count that an earlier
                                // reply left behind are not removed here.
                                for (int i = 1; i <= cellCount_tmp; i++)
                                {
                                    int tmp = analogByteArry[currentIndex++] << 8;
                                    ushort tmpValue = (ushort)(tmp + analogByteArry[currentIndex++]);
                                    VoltList.Add(tmpValue);
                                    if (!_monitorInfo.AnalogPackNinfo.VoltDic.ContainsKey(i))
                                    {
                                        _monitorInfo.AnalogPackNinfo.VoltDic.Add(i, tmpValue);
                                    }
                                    else
                                    {
                                        _monitorInfo.AnalogPackNinfo.VoltDic[i] = tmpValue;
                                    }
                                }
                                // The scan starts with cell 1 as both the maximum and the minimum.
                                // It replaces them only on strictly greater or strictly smaller
                                // values, so ties keep the lowest index. For [3300, 3350, 3350,
                                // 3290] the maximum is cell 2 at 3350 and the minimum is cell 4 at
                                // 3290. Indexes are 1-based to match VoltDic.
                                for (int i = 0; i < cellCount_tmp; i++)
                                {
                                    if (i == 0)
                                    {
                                        _monitorInfo.AnalogPackNinfo.Max_cell_index = i + 1;
                                        _monitorInfo.AnalogPackNinfo.Max_cell_value = VoltList[i];

                                        _monitorInfo.AnalogPackNinfo.Min_cell_index = i + 1;
                                        _monitorInfo.AnalogPackNinfo.Min_cell_value = VoltList[i];
                                    }
                                    else
                                    {
                                        if (VoltList[i] > _monitorInfo.AnalogPackNinfo.Max_cell_value)
                                        {
                                            _monitorInfo.AnalogPackNinfo.Max_cell_index = i + 1;
                                            _monitorInfo.AnalogPackNinfo.Max_cell_value = VoltList[i];
                                        }
                                        if (VoltList[i] < _monitorInfo.AnalogPackNinfo.Min_cell_value)
                                        {
                                            _monitorInfo.AnalogPackNinfo.Min_cell_index = i + 1;
                                            _monitorInfo.AnalogPackNinfo.Min_cell_value = VoltList[i];
                                        }
                                    }
                                }


                                // The temperature count includes two trailing readings, one for
                                // the MOS sensor and one for the environment sensor, so the number
                                // of cell sensors is two less. A count of 6 means 4 cell sensors.
                                // A count of 0 or 1 makes Cell_TempCount negative.
                                int temBeforeNTC = analogByteArry[currentIndex++];
                                _monitorInfo.AnalogPackNinfo.Cell_TempCount = temBeforeNTC - 2;
                                for (int i = 1; i <= (temBeforeNTC); i++)
                                {
                                    int tmp = analogByteArry[currentIndex++] << 8;
                                    ushort tmpValue = (ushort)(tmp + analogByteArry[currentIndex++]);
                                    // Readings are in tenths of a kelvin, with 2730 taken as 0 °C,
                                    // and are rounded to one decimal. For example 2980 gives (2980
                                    // - 2730) * 0.1 = 25.0, and 2700 gives -3.0.
                                    double tmp1 = Math.Round((tmpValue - 2730) * 0.1, 1);

                                    // The last reading is the environment sensor and the one
                                    // before it is the MOS sensor. For these two, 0x8000 means no
                                    // reading: the Has flag goes false and the value becomes null.
                                    // With a count of 1, only the environment reading exists.
                                    if (i == (temBeforeNTC))
                                    {
                                        _monitorInfo.AnalogPackNinfo.HasEnvT = tmpValue == 0x8000 ? false : true;
                                        _monitorInfo.AnalogPackNinfo.Env_T = tmpValue == 0x8000 ? (double?)null : tmp1;
                                    }
                                    else if (i == (temBeforeNTC - 1))
                                    {
                                        _monitorInfo.AnalogPackNinfo.HasMosT = tmpValue == 0x8000 ? false : true;
                                        _monitorInfo.AnalogPackNinfo.Mos_T = tmpValue == 0x8000 ? (double?)null : tmp1;
                                    }
                                    else
                                    {
                                        // TempDic is keyed 1 to count - 2 and, like VoltDic, is
                                        // updated in place. Cell readings are stored converted
                                        // without the 0x8000 test that is applied to the last two.
                                        if (_monitorInfo.AnalogPackNinfo.TempDic.ContainsKey(i))
                                        {
                                            _monitorInfo.AnalogPackNinfo.TempDic[i] = tmp1;
                                        }
                                        else
                                        {
                                            _monitorInfo.AnalogPackNinfo.TempDic.Add(i, tmp1);
                                        }
                                    }

                                }

                                // Current is a signed big-endian 16-bit value because of the short
                                // cast, so 0xFF 0x9C gives -100 and 0x00 0x64 gives 100. The two
                                // reads run left to right, so the high byte is always taken first.
                                short currValue = (short)((analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++]);
                                _monitorInfo.AnalogPackNinfo.Current = currValue;
                                // Total voltage is unsigned big-endian. For example 0xD2 0xF0
                                // gives 54000.
                                ushort voltValue = (ushort)((analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++]);
                                _monitorInfo.AnalogPackNinfo.TotalVolt = voltValue;

                                // Remaining capacity is stored at ten times the received value, so
                                // raw 450 becomes 4500. The ushort cast keeps the raw value within
                                // 0 to 65535 before scaling.
                                int rc = (ushort)((analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++]);//C
                                rc = rc * 10;
                                _monitorInfo.AnalogPackNinfo.RemainingCapacity = rc;

                                // One byte between remaining capacity and full capacity is stepped
                                // over without being read.
                                currentIndex++;
                                // Full capacity is scaled the same way, so raw 500 becomes 5000.
                                // It is the divisor of the default SOC formula and the numerator
                                // of the default SOH formula below.
                                int fc = (ushort)((analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++]);//FC
                                fc = fc * 10;
                                _monitorInfo.AnalogPackNinfo.FullyCapacity = fc;

                                // The cycle count is unsigned 16-bit. In the default layout it
                                // drives both SOH rules.
                                ushort cycleIndex = (ushort)((analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++]);//Cycle index
                                _monitorInfo.AnalogPackNinfo.Cycle = (int)cycleIndex;

                                // Design capacity is held as a double and scaled by 10 like the
                                // other capacities, so raw 520 gives 5200. Keeping it as a double
                                // makes fc / designac a floating-point division.
                                double designac = (analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++];//Design Ah
                                designac = designac * 10;
                                _monitorInfo.AnalogPackNinfo.DesignCapacity = designac;

                                // After the common fields, the tail of the analog reply depends on
                                // the code stored by the protocol reply. The named codes read SOC
                                // and SOH directly from the frame. Any other code computes them
                                // from the capacities and cycle count above.
                                switch (BmsProtocolCode)
                                {
                                    case ProtocolCode_2_1:
                                    case ProtocolCode_2:
                                        // For ProtocolCode_2 and ProtocolCode_2_1, SOC and SOH are
                                        // single percent bytes that come straight after the design
                                        // capacity.
                                        byte socTmp = analogByteArry[currentIndex++];//SOC%
                                        _monitorInfo.AnalogPackNinfo.Soc = (ushort)socTmp;

                                        byte sohTmp = analogByteArry[currentIndex++];//SOH%
                                        _monitorInfo.AnalogPackNinfo.Soh = (ushort)sohTmp;
                                        break;
                                    case ProtocolCode_6:
                                    case ProtocolCode_7:
                                        // For ProtocolCode_6 and ProtocolCode_7, SOC is followed
                                        // by eight bytes that are stepped over in two groups of
                                        // four, then SOH, then two more 16-bit fields. All offsets
                                        // here assume that exact spacing.
                                        byte socTmp_6 = analogByteArry[currentIndex++];//SOC%
                                        _monitorInfo.AnalogPackNinfo.Soc = (ushort)socTmp_6;
                                        currentIndex += 4;
                                        currentIndex += 4;

                                        byte sohTmp_6 = analogByteArry[currentIndex++];//SOH%
                                        _monitorInfo.AnalogPackNinfo.Soh = (ushort)sohTmp_6;

                                        // The first extra field is an unsigned big-endian voltage,
                                        // stored as received.
                                        _monitorInfo.AnalogPackNinfo.TotalVolt_Individual = (ushort)((analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++]);
                                        // The second extra field is signed like Current and then
                                        // multiplied by 10. For example 0xFF 0xF6 is -10 and is
                                        // stored as -100.
                                        _monitorInfo.AnalogPackNinfo.TotalCurr_Individual = (short)((analogByteArry[currentIndex++] << 8) + analogByteArry[currentIndex++]) * 10;
                                        break;
                                    default:
                                        // Default SOC is remaining over full capacity as a
                                        // percent, capped at 100 and rounded. For example rc 4500
                                        // and fc 5000 give 90. With fc 0 and rc above 0 the double
                                        // division gives infinity, which the cap turns into 100.
                                        double socValue = (double)rc / (double)fc * 100;
                                        if (socValue > 100)
                                        {
                                            socValue = 100;
                                        }
                                        _monitorInfo.AnalogPackNinfo.Soc = (ushort)Math.Round(socValue, 0);

                                        // Firmware whose Version contains "--21321--" estimates
                                        // SOH from the cycle count alone. A null Version is
                                        // treated as an empty string, so it takes the capacity
                                        // rule instead.
                                        if ((_monitorInfo.Version ?? "").Contains("--21321--"))
                                        {
                                            // Cycle 0 gives 100, and 10000 or more gives 51. In
                                            // between, SOH falls by 20 points per 4000 cycles,
                                            // plus 1. For example 2000 cycles gives 100 - 10 + 1 =
                                            // 91, and 8000 gives 100 - 40 + 1 = 61.
                                            if (cycleIndex == 0)
                                            {
                                                _monitorInfo.AnalogPackNinfo.Soh = 100;
                                            }
                                            else if (cycleIndex >= 10000)
                                            {
                                                _monitorInfo.AnalogPackNinfo.Soh = 51;
                                            }
                                            else
                                            {
                                                // cycleIndex / 4000f * 20f is computed in float, and
                                                // adding 1d promotes the result to double before
                                                // rounding.
                                                double sohByCycle = 100f - cycleIndex / 4000f * 20f + 1d;
                                                _monitorInfo.AnalogPackNinfo.Soh = (ushort)Math.Round(sohByCycle, 0);
                                            }
                                        }
                                        else
                                        {
                                            // Other firmware derives SOH from full capacity over
                                            // design capacity. For example fc 4800 and design 5000
                                            // give 96. Below 10 cycles it is forced to 100, and
                                            // the result is clamped to 0..100. With a design
                                            // capacity of 0, SOH stays 0.
                                            double sohValue = 0;
                                            if (designac != 0)
                                            {
                                                sohValue = fc / designac * 100;
                                                if (cycleIndex < 10)
                                                {
                                                    sohValue = 100;
                                                }
                                                if (sohValue < 0)
                                                {
                                                    sohValue = 0;
                                                }
                                                if (sohValue > 100)
                                                {
                                                    sohValue = 100;
                                                }
                                            }
                                            _monitorInfo.AnalogPackNinfo.Soh = (ushort)Math.Round(sohValue, 0);
                                        }
                                        break;
                                }

                                // This is the third readiness flag, and the request is reported as
                                // Success. The alarm reply still needs this branch's Pack_Key to
                                // match.
                                _monitorInfo.AnalogPackNinfo.Is_0x42_OK = true;
                                lock (CommonMethod.RecStatusLock)
                                {
                                    _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
                                }
                            }
                            #endregion
                            break;
                        case 0X44:
                            #region 0x44
                            {
                                // A short alarm reply reports TimeOut rather than the Error used
                                // by the analog branch. It returns before Pack_Key is checked.
                                if (length_real < 10)
                                {
                                    lock (CommonMethod.RecStatusLock)
                                    {
                                        _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.TimeOut;
                                    }
                                    return;
                                }
                                // Payload byte 1 must equal Pack_Key from the last accepted analog
                                // reply, or the reply is rejected as Error. For each pack, the
                                // analog request therefore has to succeed before its alarm reply
                                // can be used.
                                byte pack_Key = tmpByte[1];
                                if (_monitorInfo.Pack_Key != pack_Key)
                                {
                                    lock (CommonMethod.RecStatusLock)
                                    {
                                        _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Error;
                                    }
                                    return;
                                }
                                int itemByteLength = 1;

                                // As with the analog reply, the first two bytes are dropped.
                                // tmpByte is then pointed at the shortened array, so every layout
                                // below indexes from the cell count at 0. itemCount equals its
                                // length and marks where the trailing-byte loops stop.
                                byte[] alarmByteArry = new byte[tmpByte.Length - 2];
                                System.Array.Copy(tmpByte, 2, alarmByteArry, 0, alarmByteArry.Length);
                                int itemCount = alarmByteArry.Length / itemByteLength;
                                tmpByte = alarmByteArry;
                                int currentIndex = 0;
                                // pack_key holds the same value as pack_Key. It is the key used
                                // for UiPacksInfoDic at the end of this branch.
                                byte pack_key = (byte)pack_Key;
                                // The four layouts share the same opening: cell count (1 to 16),
                                // one alarm byte per cell, a temperature count with the same
                                // last-two rule as the analog reply, three state bytes and nine
                                // status bytes. They differ after Status9 and in whether a tenth
                                // status byte feeds the fault text.
                                switch (BmsProtocolCode)
                                {
                                    case ProtocolCode_5_KXV100:
                                        // In the KXV100 layout no tenth status byte is read, so
                                        // Status10_Recognize keeps whatever an earlier reply
                                        // stored.
                                        int cellCount = tmpByte[currentIndex++];
                                        if (cellCount > 16 || cellCount < 1)
                                        {
                                            _serialPortFrmInfo.Msg = LanguagePack.GetLanguageText(79.2, "beyond 16S", null);
                                            _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.RtnWrong;
                                            return;
                                        }
                                        _monitorInfo.AlarmPackNinfo.CellCount = cellCount;

                                        // Each cell has one alarm byte, stored raw in VoltAlarmDic
                                        // keyed from 1 and updated in place.
                                        for (int i = 1; i <= cellCount; i++)
                                        {
                                            byte cellBuf = tmpByte[currentIndex++];
                                            if (!_monitorInfo.AlarmPackNinfo.VoltAlarmDic.ContainsKey(i))
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic.Add(i, cellBuf);
                                            }
                                            else
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic[i] = cellBuf;
                                            }
                                        }

                                        // As in the analog reply, the last byte is the environment
                                        // sensor status and the one before it is the MOS sensor
                                        // status. The rest go to TempAlarmDic, keyed 1 to count -
                                        // 2.
                                        int temBeforeNTC = tmpByte[currentIndex++];
                                        _monitorInfo.AlarmPackNinfo.TempCount = temBeforeNTC - 2;
                                        for (int i = 1; i <= temBeforeNTC; i++)
                                        {
                                            byte tempBuf = tmpByte[currentIndex++];
                                            if (i == temBeforeNTC)
                                            {
                                                _monitorInfo.AlarmPackNinfo.EnvT_status = tempBuf;
                                            }
                                            else if (i == (temBeforeNTC - 1))
                                            {
                                                _monitorInfo.AlarmPackNinfo.MosT_status = tempBuf;
                                            }
                                            else
                                            {
                                                if (_monitorInfo.AlarmPackNinfo.TempAlarmDic.ContainsKey(i))
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic[i] = tempBuf;
                                                }
                                                else
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic.Add(i, tempBuf);
                                                }
                                            }
                                        }

                                        // The three state bytes are stored raw, in this order:
                                        // charge current, total voltage, discharge current.
                                        byte charState = tmpByte[currentIndex++];//charging current
                                        _monitorInfo.AlarmPackNinfo.CharCurrState = charState;
                                        byte totalVoltState = tmpByte[currentIndex++];//total volt    
                                        _monitorInfo.AlarmPackNinfo.TotalVoltState = totalVoltState;
                                        byte disChargeState = tmpByte[currentIndex++];//discharing
                                        _monitorInfo.AlarmPackNinfo.DischarCurrState = disChargeState;

                                        // The nine status bytes are read in fixed order. A payload
                                        // too short for these reads throws into the outer catch,
                                        // leaving the cell and temperature entries already stored
                                        // from this reply in place.
                                        byte Status1_P1 = tmpByte[currentIndex++];
                                        byte Status2_P2 = tmpByte[currentIndex++];
                                        byte Status3_Instructions = tmpByte[currentIndex++];
                                        byte Status4_Control = tmpByte[currentIndex++];
                                        byte Status5_Fault = tmpByte[currentIndex++];
                                        byte Status6_Balance1 = tmpByte[currentIndex++];
                                        byte Status7_Balance2 = tmpByte[currentIndex++];
                                        byte Status8_Warning1 = tmpByte[currentIndex++];
                                        byte Status9_Warning2 = tmpByte[currentIndex++];

                                        // This loop moves currentIndex to the end of the payload,
                                        // and the bytes it reads are not stored. Because itemCount
                                        // equals the array length, it cannot read past the end.
                                        while (currentIndex < itemCount)
                                        {
                                            byte tmp = tmpByte[currentIndex++];
                                        }

                                        // The status bytes are copied only after every read has
                                        // succeeded. A short frame therefore leaves all nine
                                        // status fields as they were.
                                        _monitorInfo.AlarmPackNinfo.Status1_P1 = Status1_P1;
                                        _monitorInfo.AlarmPackNinfo.Status2_P2 = Status2_P2;
                                        _monitorInfo.AlarmPackNinfo.Status3_Instructions = Status3_Instructions;
                                        _monitorInfo.AlarmPackNinfo.Status4_Control = Status4_Control;
                                        _monitorInfo.AlarmPackNinfo.Status5_Fault = Status5_Fault;
                                        _monitorInfo.AlarmPackNinfo.Status6_Balance1 = Status6_Balance1;
                                        _monitorInfo.AlarmPackNinfo.Status7_Balance2 = Status7_Balance2;
                                        _monitorInfo.AlarmPackNinfo.Status8_Warning1 = Status8_Warning1;
                                        _monitorInfo.AlarmPackNinfo.Status9_Warning2 = Status9_Warning2;


                                        // The protection text lists Status1 bits from 0x80 down to
                                        // 0x01, then Status2 bits from 0x40 down to 0x01; Status2
                                        // bit 0x80 adds nothing. Each text is followed by a comma.
                                        // For example, Status1 = 0x05 yields the texts for keys
                                        // 154 and 152, in that order.
                                        string protectStr = "";
                                        if ((Status1_P1 & 0x80) == 0x80)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(158.1, "充电器高压", null) + ",";
                                        }
                                        if ((Status1_P1 & 0x40) == 0x40)
                                        {
                                            // Bit 0x40 has two readings, chosen by Status3 bit
                                            // 0x10. When that bit is clear, text 158 is used; when
                                            // it is set, text 158.2 is used.
                                            protectStr += (Status3_Instructions & 0x10) != 0x10 ? LanguagePack.GetLanguageText(158, "短路", null) + "," : LanguagePack.GetLanguageText(158.2, "反接", null) + ",";
                                        }
                                        if ((Status1_P1 & 0x20) == 0x20)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(157, "放过流", null) + ",";
                                        }
                                        if ((Status1_P1 & 0x10) == 0x10)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(156, "充过流", null) + ",";
                                        }
                                        if ((Status1_P1 & 0x08) == 0x08)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(155, "总体过放", null) + ",";
                                        }
                                        if ((Status1_P1 & 0x04) == 0x04)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(154, "总体过压", null) + ",";
                                        }
                                        if ((Status1_P1 & 0x02) == 0x02)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(153, "单体过放", null) + ",";
                                        }
                                        if ((Status1_P1 & 0x01) == 0x01)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(152, "单体过压", null) + ",";
                                        }
                                        if ((Status2_P2 & 0x40) == 0x40)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(173, null, null) + ",";
                                        }
                                        if ((Status2_P2 & 0x20) == 0x20)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(172, null, null) + ",";
                                        }
                                        if ((Status2_P2 & 0x10) == 0x10)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(171.1, null, null) + ",";
                                        }
                                        if ((Status2_P2 & 0x08) == 0x08)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(171.2, null, null) + ",";
                                        }
                                        if ((Status2_P2 & 0x04) == 0x04)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(171.3, null, null) + ",";
                                        }
                                        if ((Status2_P2 & 0x02) == 0x02)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(171.4, null, null) + ",";
                                        }
                                        if ((Status2_P2 & 0x01) == 0x01)
                                        {
                                            protectStr += LanguagePack.GetLanguageText(171.5, null, null) + ",";
                                        }
                                        // An empty looked-up text leaves a doubled comma. The loop
                                        // folds repeats until none remain, and TrimEnd drops the
                                        // trailing separator, so "A,,B," ends as "A,B". With no
                                        // flags set, the result is an empty string.
                                        while (protectStr.Contains(",,"))
                                        {
                                            protectStr = protectStr.Replace(",,", ",");
                                        }
                                        protectStr = protectStr.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.ProtectStr = protectStr;

                                        // The fault text maps Status5 bits 0x80, 0x40, 0x20, 0x10,
                                        // 0x04, 0x02 and 0x01. Bit 0x08 adds nothing.
                                        string faultStr = "";
                                        if ((Status5_Fault & 0x80) == 0x80)
                                        {
                                            faultStr += LanguagePack.GetLanguageText(171, null, null) + ",";
                                        }
                                        if ((Status5_Fault & 0x40) == 0x40)
                                        {
                                            faultStr += LanguagePack.GetLanguageText(170, null, null) + ",";
                                        }
                                        if ((Status5_Fault & 0x20) == 0x20)
                                        {
                                            faultStr += LanguagePack.GetLanguageText(169, "采样故障", null) + ",";
                                        }
                                        if ((Status5_Fault & 0x10) == 0x10)
                                        {
                                            faultStr += LanguagePack.GetLanguageText(168, "电芯故障", null) + ",";
                                        }
                                        if ((Status5_Fault & 0x04) == 0x04)
                                        {
                                            faultStr += LanguagePack.GetLanguageText(167, "NTC故障", null) + ",";
                                        }
                                        if ((Status5_Fault & 0x02) == 0x02)
                                        {
                                            faultStr += LanguagePack.GetLanguageText(166, "放电MOS故障", null) + ",";
                                        }
                                        if ((Status5_Fault & 0x01) == 0x01)
                                        {
                                            faultStr += LanguagePack.GetLanguageText(165, "充电MOS故障", null) + ",";
                                        }

                                        while (faultStr.Contains(",,"))
                                        {
                                            faultStr = faultStr.Replace(",,", ",");
                                        }
                                        faultStr = faultStr.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.FaultStr = faultStr;

                                        // The alarm text maps Status8 bits 0x20 down to 0x01, then
                                        // all eight Status9 bits from 0x80 down. Status8 entries
                                        // always come first in the string.
                                        string alarmStr = "";
                                        if ((Status8_Warning1 & 0x20) == 0x20)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.1, "放过流", null) + ",";
                                        }
                                        if ((Status8_Warning1 & 0x10) == 0x10)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164, "充过流", null) + ",";
                                        }
                                        if ((Status8_Warning1 & 0x08) == 0x08)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(162, "总压低压", null) + ",";
                                        }
                                        if ((Status8_Warning1 & 0x04) == 0x04)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(161, "放过压", null) + ",";
                                        }
                                        if ((Status8_Warning1 & 0x02) == 0x02)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(160, "单体低压", null) + ",";
                                        }
                                        if ((Status8_Warning1 & 0x01) == 0x01)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(159, "单体过压", null) + ",";
                                        }


                                        if ((Status9_Warning2 & 0x80) == 0x80)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.13, null, null) + ",";
                                        }
                                        if ((Status9_Warning2 & 0x40) == 0x40)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.12, null, null) + ",";
                                        }
                                        if ((Status9_Warning2 & 0x20) == 0x20)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.11, null, null) + ",";
                                        }
                                        if ((Status9_Warning2 & 0x10) == 0x10)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.9, null, null) + ",";
                                        }
                                        if ((Status9_Warning2 & 0x08) == 0x08)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.8, null, null) + ",";
                                        }
                                        if ((Status9_Warning2 & 0x04) == 0x04)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.7, null, null) + ",";
                                        }
                                        if ((Status9_Warning2 & 0x02) == 0x02)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.6, null, null) + ",";
                                        }
                                        if ((Status9_Warning2 & 0x01) == 0x01)
                                        {
                                            alarmStr += LanguagePack.GetLanguageText(164.5, null, null) + ",";
                                        }

                                        while (alarmStr.Contains(",,"))
                                        {
                                            alarmStr = alarmStr.Replace(",,", ",");
                                        }
                                        alarmStr = alarmStr.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.AlarmState = alarmStr;
                                        break;
                                    // The KXV101 layout matches KXV100 up to Status9. It then
                                    // steps over one byte, and the next byte is
                                    // Status10_Recognize, which is stored and extends the fault
                                    // text.
                                    case ProtocolCode_5_KXV101:
                                        int cellCount_57 = tmpByte[currentIndex++];
                                        if (cellCount_57 > 16 || cellCount_57 < 1)
                                        {
                                            _serialPortFrmInfo.Msg = LanguagePack.GetLanguageText(79.2, "beyond 16S", null);
                                            _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.RtnWrong;
                                            return;
                                        }
                                        _monitorInfo.AlarmPackNinfo.CellCount = cellCount_57;

                                        // Cell alarm bytes follow the same 1-based, in-place rule
                                        // as the other layouts. An earlier reply with more cells
                                        // leaves its higher keys in VoltAlarmDic.
                                        for (int i = 1; i <= cellCount_57; i++)
                                        {
                                            byte cellBuf = tmpByte[currentIndex++];
                                            if (!_monitorInfo.AlarmPackNinfo.VoltAlarmDic.ContainsKey(i))
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic.Add(i, cellBuf);
                                            }
                                            else
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic[i] = cellBuf;
                                            }
                                        }

                                        // The temperature block is read exactly as in KXV100, so
                                        // the extra byte of this layout sits only after Status9.
                                        int temBeforeNTC_57 = tmpByte[currentIndex++];
                                        _monitorInfo.AlarmPackNinfo.TempCount = temBeforeNTC_57 - 2;
                                        for (int i = 1; i <= temBeforeNTC_57; i++)
                                        {
                                            byte tempBuf = tmpByte[currentIndex++];
                                            if (i == temBeforeNTC_57)
                                            {
                                                _monitorInfo.AlarmPackNinfo.EnvT_status = tempBuf;
                                            }
                                            else if (i == (temBeforeNTC_57 - 1))
                                            {
                                                _monitorInfo.AlarmPackNinfo.MosT_status = tempBuf;
                                            }
                                            else
                                            {
                                                if (_monitorInfo.AlarmPackNinfo.TempAlarmDic.ContainsKey(i))
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic[i] = tempBuf;
                                                }
                                                else
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic.Add(i, tempBuf);
                                                }
                                            }
                                        }

                                        byte charState_57 = tmpByte[currentIndex++];//charging current
                                        _monitorInfo.AlarmPackNinfo.CharCurrState = charState_57;
                                        byte totalVoltState_57 = tmpByte[currentIndex++];//total volt    
                                        _monitorInfo.AlarmPackNinfo.TotalVoltState = totalVoltState_57;
                                        byte disChargeState_57 = tmpByte[currentIndex++];//discharing
                                        _monitorInfo.AlarmPackNinfo.DischarCurrState = disChargeState_57;

                                        byte Status1_P1_57 = tmpByte[currentIndex++];
                                        byte Status2_P2_57 = tmpByte[currentIndex++];
                                        byte Status3_Instructions_57 = tmpByte[currentIndex++];
                                        byte Status4_Control_57 = tmpByte[currentIndex++];
                                        byte Status5_Fault_57 = tmpByte[currentIndex++];
                                        byte Status6_Balance1_57 = tmpByte[currentIndex++];
                                        byte Status7_Balance2_57 = tmpByte[currentIndex++];
                                        byte Status8_Warning1_57 = tmpByte[currentIndex++];
                                        byte Status9_Warning2_57 = tmpByte[currentIndex++];
                                        // The byte between Status9 and Status10 is stepped over
                                        // without being read. Removing this step would shift
                                        // Status10 onto it.
                                        currentIndex++;
                                        byte Status10_Recognize_57 = tmpByte[currentIndex++]; ;

                                        // The remaining bytes are consumed as in the other
                                        // layouts. Status10 must already have been read before
                                        // this loop.
                                        while (currentIndex < itemCount)
                                        {
                                            byte tmp = tmpByte[currentIndex++];
                                        }

                                        _monitorInfo.AlarmPackNinfo.Status1_P1 = Status1_P1_57;
                                        _monitorInfo.AlarmPackNinfo.Status2_P2 = Status2_P2_57;
                                        _monitorInfo.AlarmPackNinfo.Status3_Instructions = Status3_Instructions_57;
                                        _monitorInfo.AlarmPackNinfo.Status4_Control = Status4_Control_57;
                                        _monitorInfo.AlarmPackNinfo.Status5_Fault = Status5_Fault_57;
                                        _monitorInfo.AlarmPackNinfo.Status6_Balance1 = Status6_Balance1_57;
                                        _monitorInfo.AlarmPackNinfo.Status7_Balance2 = Status7_Balance2_57;
                                        _monitorInfo.AlarmPackNinfo.Status8_Warning1 = Status8_Warning1_57;
                                        _monitorInfo.AlarmPackNinfo.Status9_Warning2 = Status9_Warning2_57;
                                        // Status10_Recognize is written only by the KXV101 layout
                                        // and the ProtocolCode_6/ProtocolCode_7 layout.
                                        _monitorInfo.AlarmPackNinfo.Status10_Recognize = Status10_Recognize_57;


                                        // This protection text follows the same bit order and the
                                        // same Status3 bit 0x10 choice as the KXV100 layout.
                                        string protectStr_57 = "";
                                        if ((Status1_P1_57 & 0x80) == 0x80)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(158.1, "充电器高压", null) + ",";
                                        }
                                        if ((Status1_P1_57 & 0x40) == 0x40)
                                        {
                                            protectStr_57 += (Status3_Instructions_57 & 0x10) != 0x10 ? LanguagePack.GetLanguageText(158, "短路", null) + "," : LanguagePack.GetLanguageText(158.2, "反接", null) + ",";
                                        }
                                        if ((Status1_P1_57 & 0x20) == 0x20)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(157, "放过流", null) + ",";
                                        }
                                        if ((Status1_P1_57 & 0x10) == 0x10)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(156, "充过流", null) + ",";
                                        }
                                        if ((Status1_P1_57 & 0x08) == 0x08)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(155, "总体过放", null) + ",";
                                        }
                                        if ((Status1_P1_57 & 0x04) == 0x04)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(154, "总体过压", null) + ",";
                                        }
                                        if ((Status1_P1_57 & 0x02) == 0x02)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(153, "单体过放", null) + ",";
                                        }
                                        if ((Status1_P1_57 & 0x01) == 0x01)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(152, "单体过压", null) + ",";
                                        }
                                        if ((Status2_P2_57 & 0x40) == 0x40)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(173, null, null) + ",";
                                        }
                                        if ((Status2_P2_57 & 0x20) == 0x20)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(172, null, null) + ",";
                                        }
                                        if ((Status2_P2_57 & 0x10) == 0x10)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(171.1, null, null) + ",";
                                        }
                                        if ((Status2_P2_57 & 0x08) == 0x08)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(171.2, null, null) + ",";
                                        }
                                        if ((Status2_P2_57 & 0x04) == 0x04)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(171.3, null, null) + ",";
                                        }
                                        if ((Status2_P2_57 & 0x02) == 0x02)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(171.4, null, null) + ",";
                                        }
                                        if ((Status2_P2_57 & 0x01) == 0x01)
                                        {
                                            protectStr_57 += LanguagePack.GetLanguageText(171.5, null, null) + ",";
                                        }
                                        // The comma folding and trimming match the other layouts,
                                        // so an empty result means no protection bit was set.
                                        while (protectStr_57.Contains(",,"))
                                        {
                                            protectStr_57 = protectStr_57.Replace(",,", ",");
                                        }
                                        protectStr_57 = protectStr_57.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.ProtectStr = protectStr_57;

                                        // The fault text first lists the same Status5 bits as
                                        // KXV100. The Status10 entries are then appended after
                                        // them.
                                        string faultStr_57 = "";
                                        if ((Status5_Fault_57 & 0x80) == 0x80)
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(171, null, null) + ",";
                                        }
                                        if ((Status5_Fault_57 & 0x40) == 0x40)
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(170, null, null) + ",";
                                        }
                                        if ((Status5_Fault_57 & 0x20) == 0x20)
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(169, "采样故障", null) + ",";
                                        }
                                        if ((Status5_Fault_57 & 0x10) == 0x10)
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(168, "电芯故障", null) + ",";
                                        }
                                        if ((Status5_Fault_57 & 0x04) == 0x04)
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(167, "NTC故障", null) + ",";
                                        }
                                        if ((Status5_Fault_57 & 0x02) == 0x02)
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(166, "放电MOS故障", null) + ",";
                                        }
                                        if ((Status5_Fault_57 & 0x01) == 0x01)
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(165, "充电MOS故障", null) + ",";
                                        }
                                        // Each Status10 bit is tested against the mask stored in
                                        // UiMethod.BitDic under keys 0 through 7, and its text
                                        // comes from the 176 series. A mask counts only when all
                                        // of its bits are set.
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x00]) == UiMethod.BitDic[0x00])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176, "总压故障", null) + ",";
                                        }
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x01]) == UiMethod.BitDic[0x01])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176.1, "温差故障", null) + ",";
                                        }
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x02]) == UiMethod.BitDic[0x02])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176.2, "采样电阻故障", null) + ",";
                                        }
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x03]) == UiMethod.BitDic[0x03])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176.7, "脱扣器脱扣", null) + ",";
                                        }
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x04]) == UiMethod.BitDic[0x04])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176.3, "限流mos开路", null) + ",";
                                        }
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x05]) == UiMethod.BitDic[0x05])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176.4, "限流mos短路", null) + ",";
                                        }
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x06]) == UiMethod.BitDic[0x06])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176.5, "检流电阻开路", null) + ",";
                                        }
                                        if ((Status10_Recognize_57 & UiMethod.BitDic[0x07]) == UiMethod.BitDic[0x07])
                                        {
                                            faultStr_57 += LanguagePack.GetLanguageText(176.6, "检流电阻短路", null) + ",";
                                        }
                                        // If Status5 and Status10 both report faults, one
                                        // comma-separated list holds all of them, Status5 entries
                                        // first.
                                        while (faultStr_57.Contains(",,"))
                                        {
                                            faultStr_57 = faultStr_57.Replace(",,", ",");
                                        }
                                        faultStr_57 = faultStr_57.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.FaultStr = faultStr_57;

                                        // The alarm text here uses only Status8 and Status9;
                                        // Status10 does not feed it.
                                        string alarmStr_57 = "";
                                        if ((Status8_Warning1_57 & 0x20) == 0x20)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.1, "放过流", null) + ",";
                                        }
                                        if ((Status8_Warning1_57 & 0x10) == 0x10)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164, "充过流", null) + ",";
                                        }
                                        if ((Status8_Warning1_57 & 0x08) == 0x08)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(162, "总压低压", null) + ",";
                                        }
                                        if ((Status8_Warning1_57 & 0x04) == 0x04)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(161, "放过压", null) + ",";
                                        }
                                        if ((Status8_Warning1_57 & 0x02) == 0x02)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(160, "单体低压", null) + ",";
                                        }
                                        if ((Status8_Warning1_57 & 0x01) == 0x01)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(159, "单体过压", null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x80) == 0x80)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.13, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x40) == 0x40)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.12, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x20) == 0x20)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.11, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x10) == 0x10)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.9, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x08) == 0x08)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.8, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x04) == 0x04)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.7, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x02) == 0x02)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.6, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_57 & 0x01) == 0x01)
                                        {
                                            alarmStr_57 += LanguagePack.GetLanguageText(164.5, null, null) + ",";
                                        }

                                        // The cleaned alarm text replaces AlarmState outright, so
                                        // an empty string clears any earlier alarm text.
                                        while (alarmStr_57.Contains(",,"))
                                        {
                                            alarmStr_57 = alarmStr_57.Replace(",,", ",");
                                        }
                                        alarmStr_57 = alarmStr_57.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.AlarmState = alarmStr_57;
                                        break;
                                    // ProtocolCode_6 and ProtocolCode_7 share one layout. Status10
                                    // follows Status9 directly, with no byte stepped over in
                                    // between.
                                    case ProtocolCode_6:
                                    case ProtocolCode_7:
                                        int cellCount_6 = tmpByte[currentIndex++];
                                        if (cellCount_6 > 16 || cellCount_6 < 1)
                                        {
                                            _serialPortFrmInfo.Msg = LanguagePack.GetLanguageText(79.2, "beyond 16S", null);
                                            _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.RtnWrong;
                                            return;
                                        }
                                        _monitorInfo.AlarmPackNinfo.CellCount = cellCount_6;

                                        // Cell alarm bytes are stored as in the other layouts.
                                        for (int i = 1; i <= cellCount_6; i++)
                                        {
                                            byte cellBuf = tmpByte[currentIndex++];
                                            if (!_monitorInfo.AlarmPackNinfo.VoltAlarmDic.ContainsKey(i))
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic.Add(i, cellBuf);
                                            }
                                            else
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic[i] = cellBuf;
                                            }
                                        }

                                        // The temperature count here follows the same last-two
                                        // rule, so TempCount is again the count minus 2.
                                        int temBeforeNTC_6 = tmpByte[currentIndex++];
                                        _monitorInfo.AlarmPackNinfo.TempCount = temBeforeNTC_6 - 2;
                                        for (int i = 1; i <= temBeforeNTC_6; i++)
                                        {
                                            byte tempBuf = tmpByte[currentIndex++];
                                            if (i == temBeforeNTC_6)
                                            {
                                                _monitorInfo.AlarmPackNinfo.EnvT_status = tempBuf;
                                            }
                                            else if (i == (temBeforeNTC_6 - 1))
                                            {
                                                _monitorInfo.AlarmPackNinfo.MosT_status = tempBuf;
                                            }
                                            else
                                            {
                                                if (_monitorInfo.AlarmPackNinfo.TempAlarmDic.ContainsKey(i))
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic[i] = tempBuf;
                                                }
                                                else
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic.Add(i, tempBuf);
                                                }
                                            }
                                        }

                                        // The three state bytes come right after the temperature
                                        // block, as in every layout.
                                        byte charState_6 = tmpByte[currentIndex++];//charging current
                                        _monitorInfo.AlarmPackNinfo.CharCurrState = charState_6;
                                        byte totalVoltState_6 = tmpByte[currentIndex++];//total volt    
                                        _monitorInfo.AlarmPackNinfo.TotalVoltState = totalVoltState_6;
                                        byte disChargeState_6 = tmpByte[currentIndex++];//discharing
                                        _monitorInfo.AlarmPackNinfo.DischarCurrState = disChargeState_6;

                                        byte Status1_P1_6 = tmpByte[currentIndex++];
                                        byte Status2_P2_6 = tmpByte[currentIndex++];
                                        byte Status3_Instructions_6 = tmpByte[currentIndex++];
                                        byte Status4_Control_6 = tmpByte[currentIndex++];
                                        byte Status5_Fault_6 = tmpByte[currentIndex++];
                                        byte Status6_Balance1_6 = tmpByte[currentIndex++];
                                        byte Status7_Balance2_6 = tmpByte[currentIndex++];
                                        byte Status8_Warning1_6 = tmpByte[currentIndex++];
                                        byte Status9_Warning2_6 = tmpByte[currentIndex++];
                                        // Unlike KXV101, this layout reads Status10 from the very
                                        // next byte after Status9.
                                        byte Status10_Recognize_6 = tmpByte[currentIndex++];

                                        // Any bytes after Status10 are consumed and not stored.
                                        while (currentIndex < itemCount)
                                        {
                                            byte tmp = tmpByte[currentIndex++];
                                        }

                                        _monitorInfo.AlarmPackNinfo.Status1_P1 = Status1_P1_6;
                                        _monitorInfo.AlarmPackNinfo.Status2_P2 = Status2_P2_6;
                                        _monitorInfo.AlarmPackNinfo.Status3_Instructions = Status3_Instructions_6;
                                        _monitorInfo.AlarmPackNinfo.Status4_Control = Status4_Control_6;
                                        _monitorInfo.AlarmPackNinfo.Status5_Fault = Status5_Fault_6;
                                        _monitorInfo.AlarmPackNinfo.Status6_Balance1 = Status6_Balance1_6;
                                        _monitorInfo.AlarmPackNinfo.Status7_Balance2 = Status7_Balance2_6;
                                        _monitorInfo.AlarmPackNinfo.Status8_Warning1 = Status8_Warning1_6;
                                        _monitorInfo.AlarmPackNinfo.Status9_Warning2 = Status9_Warning2_6;
                                        _monitorInfo.AlarmPackNinfo.Status10_Recognize = Status10_Recognize_6;

                                        // This protection text uses the same mapping as the other
                                        // layouts, and the four copies need matching changes if a
                                        // bit's meaning changes.
                                        string protectStr_6 = "";
                                        if ((Status1_P1_6 & 0x80) == 0x80)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(158.1, "充电器高压", null) + ",";
                                        }
                                        if ((Status1_P1_6 & 0x40) == 0x40)
                                        {
                                            protectStr_6 += (Status3_Instructions_6 & 0x10) != 0x10 ? LanguagePack.GetLanguageText(158, "短路", null) + "," : LanguagePack.GetLanguageText(158.2, "反接", null) + ",";
                                        }
                                        if ((Status1_P1_6 & 0x20) == 0x20)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(157, "放过流", null) + ",";
                                        }
                                        if ((Status1_P1_6 & 0x10) == 0x10)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(156, "充过流", null) + ",";
                                        }
                                        if ((Status1_P1_6 & 0x08) == 0x08)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(155, "总体过放", null) + ",";
                                        }
                                        if ((Status1_P1_6 & 0x04) == 0x04)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(154, "总体过压", null) + ",";
                                        }
                                        if ((Status1_P1_6 & 0x02) == 0x02)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(153, "单体过放", null) + ",";
                                        }
                                        if ((Status1_P1_6 & 0x01) == 0x01)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(152, "单体过压", null) + ",";
                                        }
                                        if ((Status2_P2_6 & 0x40) == 0x40)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(173, null, null) + ",";
                                        }
                                        if ((Status2_P2_6 & 0x20) == 0x20)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(172, null, null) + ",";
                                        }
                                        if ((Status2_P2_6 & 0x10) == 0x10)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(171.1, null, null) + ",";
                                        }
                                        if ((Status2_P2_6 & 0x08) == 0x08)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(171.2, null, null) + ",";
                                        }
                                        if ((Status2_P2_6 & 0x04) == 0x04)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(171.3, null, null) + ",";
                                        }
                                        if ((Status2_P2_6 & 0x02) == 0x02)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(171.4, null, null) + ",";
                                        }
                                        if ((Status2_P2_6 & 0x01) == 0x01)
                                        {
                                            protectStr_6 += LanguagePack.GetLanguageText(171.5, null, null) + ",";
                                        }
                                        while (protectStr_6.Contains(",,"))
                                        {
                                            protectStr_6 = protectStr_6.Replace(",,", ",");
                                        }
                                        protectStr_6 = protectStr_6.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.ProtectStr = protectStr_6;

                                        // The fault text combines the Status5 bits with the
                                        // Status10 list, as in the KXV101 layout.
                                        string faultStr_6 = "";
                                        if ((Status5_Fault_6 & 0x80) == 0x80)
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(171, null, null) + ",";
                                        }
                                        if ((Status5_Fault_6 & 0x40) == 0x40)
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(170, null, null) + ",";
                                        }
                                        if ((Status5_Fault_6 & 0x20) == 0x20)
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(169, "采样故障", null) + ",";
                                        }
                                        if ((Status5_Fault_6 & 0x10) == 0x10)
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(168, "电芯故障", null) + ",";
                                        }
                                        if ((Status5_Fault_6 & 0x04) == 0x04)
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(167, "NTC故障", null) + ",";
                                        }
                                        if ((Status5_Fault_6 & 0x02) == 0x02)
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(166, "放电MOS故障", null) + ",";
                                        }
                                        if ((Status5_Fault_6 & 0x01) == 0x01)
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(165, "充电MOS故障", null) + ",";
                                        }
                                        // This Status10 mapping is the same as in the KXV101
                                        // layout, and the two lists have to be kept in step.
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x00]) == UiMethod.BitDic[0x00])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176, "总压故障", null) + ",";
                                        }
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x01]) == UiMethod.BitDic[0x01])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176.1, "温差故障", null) + ",";
                                        }
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x02]) == UiMethod.BitDic[0x02])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176.2, "采样电阻故障", null) + ",";
                                        }
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x03]) == UiMethod.BitDic[0x03])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176.7, "脱扣器脱扣", null) + ",";
                                        }
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x04]) == UiMethod.BitDic[0x04])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176.3, "限流mos开路", null) + ",";
                                        }
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x05]) == UiMethod.BitDic[0x05])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176.4, "限流mos短路", null) + ",";
                                        }
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x06]) == UiMethod.BitDic[0x06])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176.5, "检流电阻开路", null) + ",";
                                        }
                                        if ((Status10_Recognize_6 & UiMethod.BitDic[0x07]) == UiMethod.BitDic[0x07])
                                        {
                                            faultStr_6 += LanguagePack.GetLanguageText(176.6, "检流电阻短路", null) + ",";
                                        }
                                        // The cleaned fault text is stored over FaultStr.
                                        while (faultStr_6.Contains(",,"))
                                        {
                                            faultStr_6 = faultStr_6.Replace(",,", ",");
                                        }
                                        faultStr_6 = faultStr_6.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.FaultStr = faultStr_6;

                                        // The alarm text uses Status8 then Status9, with no
                                        // Status10 entries.
                                        string alarmStr_6 = "";
                                        if ((Status8_Warning1_6 & 0x20) == 0x20)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.1, "放过流", null) + ",";
                                        }
                                        if ((Status8_Warning1_6 & 0x10) == 0x10)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164, "充过流", null) + ",";
                                        }
                                        if ((Status8_Warning1_6 & 0x08) == 0x08)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(162, "总压低压", null) + ",";
                                        }
                                        if ((Status8_Warning1_6 & 0x04) == 0x04)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(161, "放过压", null) + ",";
                                        }
                                        if ((Status8_Warning1_6 & 0x02) == 0x02)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(160, "单体低压", null) + ",";
                                        }
                                        if ((Status8_Warning1_6 & 0x01) == 0x01)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(159, "单体过压", null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x80) == 0x80)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.13, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x40) == 0x40)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.12, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x20) == 0x20)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.11, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x10) == 0x10)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.9, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x08) == 0x08)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.8, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x04) == 0x04)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.7, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x02) == 0x02)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.6, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_6 & 0x01) == 0x01)
                                        {
                                            alarmStr_6 += LanguagePack.GetLanguageText(164.5, null, null) + ",";
                                        }

                                        // The folding loop runs until no doubled comma is left,
                                        // however many empty texts were appended.
                                        while (alarmStr_6.Contains(",,"))
                                        {
                                            alarmStr_6 = alarmStr_6.Replace(",,", ",");
                                        }
                                        alarmStr_6 = alarmStr_6.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.AlarmState = alarmStr_6;
                                        break;
                                    // Any code without its own case uses the same layout as
                                    // KXV100: nine status bytes and no tenth.
                                    default:
                                        int cellCount_default = tmpByte[currentIndex++];
                                        if (cellCount_default > 16 || cellCount_default < 1)
                                        {
                                            _serialPortFrmInfo.Msg = LanguagePack.GetLanguageText(79.2, "beyond 16S", null);
                                            _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.RtnWrong;
                                            return;
                                        }
                                        _monitorInfo.AlarmPackNinfo.CellCount = cellCount_default;

                                        // Cell alarm bytes are stored as in the other layouts.
                                        for (int i = 1; i <= cellCount_default; i++)
                                        {
                                            byte cellBuf = tmpByte[currentIndex++];
                                            if (!_monitorInfo.AlarmPackNinfo.VoltAlarmDic.ContainsKey(i))
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic.Add(i, cellBuf);
                                            }
                                            else
                                            {
                                                _monitorInfo.AlarmPackNinfo.VoltAlarmDic[i] = cellBuf;
                                            }
                                        }

                                        // The environment and MOS status bytes are again the last
                                        // two entries of the temperature block.
                                        int temBeforeNTC_default = tmpByte[currentIndex++];
                                        _monitorInfo.AlarmPackNinfo.TempCount = temBeforeNTC_default - 2;
                                        for (int i = 1; i <= temBeforeNTC_default; i++)
                                        {
                                            byte tempBuf = tmpByte[currentIndex++];
                                            if (i == temBeforeNTC_default)
                                            {
                                                _monitorInfo.AlarmPackNinfo.EnvT_status = tempBuf;
                                            }
                                            else if (i == (temBeforeNTC_default - 1))
                                            {
                                                _monitorInfo.AlarmPackNinfo.MosT_status = tempBuf;
                                            }
                                            else
                                            {
                                                if (_monitorInfo.AlarmPackNinfo.TempAlarmDic.ContainsKey(i))
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic[i] = tempBuf;
                                                }
                                                else
                                                {
                                                    _monitorInfo.AlarmPackNinfo.TempAlarmDic.Add(i, tempBuf);
                                                }
                                            }
                                        }

                                        // The three state bytes are stored raw in the same order
                                        // as the other layouts.
                                        byte charState_default = tmpByte[currentIndex++];//charging current
                                        _monitorInfo.AlarmPackNinfo.CharCurrState = charState_default;
                                        byte totalVoltState_default = tmpByte[currentIndex++];//total volt    
                                        _monitorInfo.AlarmPackNinfo.TotalVoltState = totalVoltState_default;
                                        byte disChargeState_default = tmpByte[currentIndex++];//discharing
                                        _monitorInfo.AlarmPackNinfo.DischarCurrState = disChargeState_default;

                                        byte Status1_P1_default = tmpByte[currentIndex++];
                                        byte Status2_P2_default = tmpByte[currentIndex++];
                                        byte Status3_Instructions_default = tmpByte[currentIndex++];
                                        byte Status4_Control_default = tmpByte[currentIndex++];
                                        byte Status5_Fault_default = tmpByte[currentIndex++];
                                        byte Status6_Balance1_default = tmpByte[currentIndex++];
                                        byte Status7_Balance2_default = tmpByte[currentIndex++];
                                        byte Status8_Warning1_default = tmpByte[currentIndex++];
                                        // Status9 is the last field read here. Status10_Recognize
                                        // is not written by this layout, so it keeps the value
                                        // from an earlier reply.
                                        byte Status9_Warning2_default = tmpByte[currentIndex++];

                                        // The rest of the payload is consumed and not stored.
                                        while (currentIndex < itemCount)
                                        {
                                            byte tmp = tmpByte[currentIndex++];
                                        }

                                        _monitorInfo.AlarmPackNinfo.Status1_P1 = Status1_P1_default;
                                        _monitorInfo.AlarmPackNinfo.Status2_P2 = Status2_P2_default;
                                        _monitorInfo.AlarmPackNinfo.Status3_Instructions = Status3_Instructions_default;
                                        _monitorInfo.AlarmPackNinfo.Status4_Control = Status4_Control_default;
                                        _monitorInfo.AlarmPackNinfo.Status5_Fault = Status5_Fault_default;
                                        _monitorInfo.AlarmPackNinfo.Status6_Balance1 = Status6_Balance1_default;
                                        _monitorInfo.AlarmPackNinfo.Status7_Balance2 = Status7_Balance2_default;
                                        _monitorInfo.AlarmPackNinfo.Status8_Warning1 = Status8_Warning1_default;
                                        _monitorInfo.AlarmPackNinfo.Status9_Warning2 = Status9_Warning2_default;

                                        // The protection text is built as in the KXV100 layout;
                                        // Status3 bit 0x10 again chooses between texts 158 and
                                        // 158.2.
                                        string protectStr_default = "";

                                        if ((Status1_P1_default & 0x80) == 0x80)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(158.1, "充电器高压", null) + ",";
                                        }
                                        if ((Status1_P1_default & 0x40) == 0x40)
                                        {
                                            protectStr_default += (Status3_Instructions_default & 0x10) != 0x10 ? LanguagePack.GetLanguageText(158, "短路", null) + "," : LanguagePack.GetLanguageText(158.2, "反接", null) + ",";
                                        }
                                        if ((Status1_P1_default & 0x20) == 0x20)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(157, "放过流", null) + ",";
                                        }
                                        if ((Status1_P1_default & 0x10) == 0x10)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(156, "充过流", null) + ",";
                                        }
                                        if ((Status1_P1_default & 0x08) == 0x08)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(155, "总体过放", null) + ",";
                                        }
                                        if ((Status1_P1_default & 0x04) == 0x04)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(154, "总体过压", null) + ",";
                                        }
                                        if ((Status1_P1_default & 0x02) == 0x02)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(153, "单体过放", null) + ",";
                                        }
                                        if ((Status1_P1_default & 0x01) == 0x01)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(152, "单体过压", null) + ",";
                                        }
                                        if ((Status2_P2_default & 0x40) == 0x40)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(173, null, null) + ",";
                                        }
                                        if ((Status2_P2_default & 0x20) == 0x20)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(172, null, null) + ",";
                                        }
                                        if ((Status2_P2_default & 0x10) == 0x10)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(171.1, null, null) + ",";
                                        }
                                        if ((Status2_P2_default & 0x08) == 0x08)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(171.2, null, null) + ",";
                                        }
                                        if ((Status2_P2_default & 0x04) == 0x04)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(171.3, null, null) + ",";
                                        }
                                        if ((Status2_P2_default & 0x02) == 0x02)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(171.4, null, null) + ",";
                                        }
                                        if ((Status2_P2_default & 0x01) == 0x01)
                                        {
                                            protectStr_default += LanguagePack.GetLanguageText(171.5, null, null) + ",";
                                        }
                                        while (protectStr_default.Contains(",,"))
                                        {
                                            protectStr_default = protectStr_default.Replace(",,", ",");
                                        }
                                        protectStr_default = protectStr_default.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.ProtectStr = protectStr_default;

                                        // The fault text is built from Status5 alone, as in the
                                        // KXV100 layout.
                                        string faultStr_default = "";
                                        if ((Status5_Fault_default & 0x80) == 0x80)
                                        {
                                            faultStr_default += LanguagePack.GetLanguageText(171, null, null) + ",";
                                        }
                                        if ((Status5_Fault_default & 0x40) == 0x40)
                                        {
                                            faultStr_default += LanguagePack.GetLanguageText(170, null, null) + ",";
                                        }
                                        if ((Status5_Fault_default & 0x20) == 0x20)
                                        {
                                            faultStr_default += LanguagePack.GetLanguageText(169, "采样故障", null) + ",";
                                        }
                                        if ((Status5_Fault_default & 0x10) == 0x10)
                                        {
                                            faultStr_default += LanguagePack.GetLanguageText(168, "电芯故障", null) + ",";
                                        }
                                        if ((Status5_Fault_default & 0x04) == 0x04)
                                        {
                                            faultStr_default += LanguagePack.GetLanguageText(167, "NTC故障", null) + ",";
                                        }
                                        if ((Status5_Fault_default & 0x02) == 0x02)
                                        {
                                            faultStr_default += LanguagePack.GetLanguageText(166, "放电MOS故障", null) + ",";
                                        }
                                        if ((Status5_Fault_default & 0x01) == 0x01)
                                        {
                                            faultStr_default += LanguagePack.GetLanguageText(165, "充电MOS故障", null) + ",";
                                        }

                                        while (faultStr_default.Contains(",,"))
                                        {
                                            faultStr_default = faultStr_default.Replace(",,", ",");
                                        }
                                        faultStr_default = faultStr_default.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.FaultStr = faultStr_default;

                                        // The alarm text maps Status8 and then Status9 in the same
                                        // order as every other layout.
                                        string alarmStr_default = "";
                                        if ((Status8_Warning1_default & 0x20) == 0x20)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.1, "放过流", null) + ",";
                                        }
                                        if ((Status8_Warning1_default & 0x10) == 0x10)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164, "充过流", null) + ",";
                                        }
                                        if ((Status8_Warning1_default & 0x08) == 0x08)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(162, "总压低压", null) + ",";
                                        }
                                        if ((Status8_Warning1_default & 0x04) == 0x04)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(161, "放过压", null) + ",";
                                        }
                                        if ((Status8_Warning1_default & 0x02) == 0x02)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(160, "单体低压", null) + ",";
                                        }
                                        if ((Status8_Warning1_default & 0x01) == 0x01)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(159, "单体过压", null) + ",";
                                        }


                                        if ((Status9_Warning2_default & 0x80) == 0x80)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.13, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_default & 0x40) == 0x40)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.12, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_default & 0x20) == 0x20)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.11, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_default & 0x10) == 0x10)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.9, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_default & 0x08) == 0x08)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.8, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_default & 0x04) == 0x04)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.7, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_default & 0x02) == 0x02)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.6, null, null) + ",";
                                        }
                                        if ((Status9_Warning2_default & 0x01) == 0x01)
                                        {
                                            alarmStr_default += LanguagePack.GetLanguageText(164.5, null, null) + ",";
                                        }

                                        // After folding and trimming, the string is stored as
                                        // AlarmState.
                                        while (alarmStr_default.Contains(",,"))
                                        {
                                            alarmStr_default = alarmStr_default.Replace(",,", ",");
                                        }
                                        alarmStr_default = alarmStr_default.TrimEnd(new char[] { ',' });
                                        _monitorInfo.AlarmPackNinfo.AlarmState = alarmStr_default;
                                        break;
                                }

                                // This is the fourth readiness flag. The pack is published only
                                // when the firmware, serial, analog and alarm flags are all true;
                                // the GPS reply takes no part in this.
                                _monitorInfo.AlarmPackNinfo.Is_0x44_OK = true;
                                if (_monitorInfo.Is_0xc1_OK && _monitorInfo.Is_0xc2_OK && _monitorInfo.AnalogPackNinfo.Is_0x42_OK && _monitorInfo.AlarmPackNinfo.Is_0x44_OK)
                                {
                                    // UiPacksInfoDic is locked on itself while the snapshot from
                                    // Copy_Monitor_Pack is stored under pack_key. Other code that
                                    // locks the dictionary therefore sees either the old entry or
                                    // the new one.
                                    lock (UiPacksInfoDic)
                                    {
                                        PackInfo copyPackInfo = Copy_Monitor_Pack(_monitorInfo);
                                        // When the key already exists, its Communication_Status is
                                        // carried over to the new copy, so replacing the entry
                                        // does not reset that field. A key seen for the first time
                                        // keeps whatever status the copy brings.
                                        if (UiPacksInfoDic.ContainsKey(pack_key))
                                        {
                                            copyPackInfo.Communication_Status = UiPacksInfoDic[pack_Key].Communication_Status;
                                            UiPacksInfoDic[pack_key] = copyPackInfo;
                                        }
                                        else
                                        {
                                            UiPacksInfoDic.Add(pack_key, copyPackInfo);
                                        }
                                    }
                                    lock (CommonMethod.RecStatusLock)
                                    {
                                        _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
                                    }
                                }
                                else
                                {
                                    // If any of the other three parts is missing, the request
                                    // reports TimeOut, even though this alarm reply was parsed and
                                    // stored.
                                    _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.TimeOut;
                                }
                            }
                            #endregion
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                // The catch changes the status only while the request is still a pending monitor
                // request. A status that a branch already set before a later throw is kept.
                // Otherwise the message becomes the protocol-mismatch text and the status becomes
                // Error.
                if (_serialPortFrmInfo.OperationType == ZenriRen.EnumObj.OperationType.Monitor && _serialPortFrmInfo.ReqestStatus == ZenriRen.EnumObj.RequestResult.Reqesting)
                {
                    lock (CommonMethod.RecStatusLock)
                    {
                        _serialPortFrmInfo.Msg = LanguagePack.GetLanguageText(651.5, "协议不匹配", null);
                        _serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Error;
                    }
                }
            }
        }
    }
}
