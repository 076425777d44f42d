/*
 * Decodes the replies that come back in manual mode and shows their contents on the form.
 * Analysis_Manual_B first reads a two-character hex return code from the frame. When that code is
 * zero it also turns the ASCII-hex payload into a byte array, then branches on the entity's Cid2
 * command code. Most branches build a localized status text in the shared field
 * _manualSendAnalysisResultMsg, copy it into Response.Msg, set Response.ResponseResult and then
 * clear the field. Parameter branches also raise _paramsFinishedCount so the status shows progress
 * against _paramsTotalCount, and many branches write decoded values into form controls through
 * CommonMethod helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MireRex;
using static MireRex.EnumObj;
using MireRex.DatagramCommon;
using ZenriRen;
using CommonMethod = MireRex.CommonMethod;

namespace VelsaVex
{
    /// <summary>
    /// 数据通佌
    /// </summary>
    public partial class Form1
    {
        #region 数据解析

        /// <summary>
        /// 手动模式解析
        /// </summary>
        /// <param name="entity"></param>
        private void Analysis_Manual_B(ZenriRen.Entity entity)
        {
            // The return code is the two ASCII hex characters at offsets 7 and 8 of entity.Data,
            // so the text "04" gives 4 and "00" gives 0. If the data is shorter than 9 bytes, or
            // those characters are not hex digits, this line throws and no branch below runs. Zero
            // is the only code every branch treats as full success.
            byte rtn = byte.Parse(System.Text.Encoding.ASCII.GetString(entity.Data, 7, 2), System.Globalization.NumberStyles.HexNumber);
            // The array stays empty for any nonzero return code. Every branch below that indexes
            // bRtnData does so only on its rtn == 0 path, so the empty array is never read.
            byte[] bRtnData = new byte[0];
            if (rtn == 0)
            {
                // The payload text starts at offset 13 and runs for Length - 18 characters, which
                // leaves out the last 5 characters of the frame. A frame shorter than 18 bytes
                // gives a negative count, and GetString throws. NUL and space characters are
                // removed before pairing, so padding inside the payload does not break the hex
                // pairs.
                string sRtnData = System.Text.Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18).Replace("\0", "").Replace(" ", "");
                // Each two characters become one byte, so an odd-length text drops its last
                // character. For example "0CE401" decodes to the three bytes 0x0C, 0xE4 and 0x01,
                // and bRtnData.Length is 3.
                bRtnData = new byte[sRtnData.Length / 2];
                for (int i = 0; i < sRtnData.Length / 2; i++)
                {
                    // The byte is parsed as hex. Any pair that is not valid hex throws here,
                    // before the command branch is chosen.
                    bRtnData[i] = byte.Parse(sRtnData.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }

            }
            // The branch is picked by the command code carried in Cid2. A code with no matching
            // case falls out of the switch with Response left untouched, and so is
            // _manualSendAnalysisResultMsg.
            switch (entity.Cid2)
            {
                case (byte)ControlCode.ControlCode_Adjust_VoltageBenchmark:
                    _manualSendAnalysisResultMsg = "";
                    // Only this case passes 41 with a Chinese fallback. A nonzero code goes
                    // through GetMsgByRTN.
                    _manualSendAnalysisResultMsg = rtn == 0 ? LanguagePack.GetLanguageText(041, "电压基准校准成功", null) : GetMsgByRTN(rtn);
                    // Response.Msg takes the text chosen above, and ResponseResult is Success only
                    // when rtn is 0; every other code reports Fail. Clearing the shared field
                    // afterwards leaves it empty for the next reply, and most branches below end
                    // the same way.
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Clear_Fault:
                    // One lookup picks between a pair of text ids by the return code: 529 on
                    // success and 530 on any nonzero code. The clear-command branches that follow
                    // each use their own adjacent pair in the same way.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 529 : 530, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Clear_Alarm:
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 531 : 532, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Clear_Error:
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 533 : 534, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Clear_Logwithclock:
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 535 : 536, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Clear_Log:
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 537 : 538, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Clear_SOC:
                    // Texts 539 and 540 are chosen in the same way as for the other clear
                    // commands.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 539 : 540, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    // Unlike most branches, this one does not reset _manualSendAnalysisResultMsg
                    // after the copy, so the field still holds this text when the method returns.
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_Time:
                    _manualSendAnalysisResultMsg = "";
                    // Only on success is the time decoded; a failure shows text 542 and leaves
                    // label182 unchanged.
                    if (rtn == 0)
                    {
                        // The payload is decoded again from the same offsets as at the top of the
                        // method. This copy does not strip NUL or space characters first, so pairs
                        // are cut from the raw text.
                        string sRtnData = System.Text.Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
                        byte[] rtnData = new byte[sRtnData.Length / 2];

                        for (int i = 0; i < sRtnData.Length / 2; i++)
                        {
                            rtnData[i] = byte.Parse(sRtnData.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                        }

                        // The first six bytes are year, month, day, hour, minute and second. The
                        // year byte is added to 2000, so a byte of 24 prints as 2024. The other
                        // fields are padded to two digits, so a month byte of 3 prints as "03".
                        // This needs at least six decoded bytes; fewer throw
                        // IndexOutOfRangeException.
                        string sTime = "" + (rtnData[0] + 2000) + "-" + rtnData[1].ToString().PadLeft(2, '0') + "-" + rtnData[2].ToString().PadLeft(2, '0') + " " + rtnData[3].ToString().PadLeft(2, '0') + ":" + rtnData[4].ToString().PadLeft(2, '0') + ":" + rtnData[5].ToString().PadLeft(2, '0') + "";

                        // The decoded time goes into label182. The status text is then looked up
                        // with label181 passed as the third argument.
                        CommonMethod.SetControlText(label182, sTime);

                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功", label181);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(542, "", label181);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_Time_Revise:
                    // Texts 543 and 544 are chosen by the return code, and label181 is passed
                    // along as in the time read.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 543 : 544, "", label181);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Chargdischarg:
                    // Charge/discharge control reports with texts 545 and 546.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 545 : 546, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_FETConduction:
                // Command 0xBE shares this branch with the FET conduction code and reports the
                // same 545 or 546 texts as the charge/discharge control above.
                case (byte)0xBE:
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 545 : 546, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_set_ProtectionParameter_Cali:
                    // A successful calibration write counts as one finished step. The status text
                    // joins text 584 with the counter and the total, so after the third reply of
                    // five it ends in "3/5". A failure does not advance the counter and shows the
                    // text from GetMsgByRTN.
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ProtectionParameter_Cali:
                    // The calibration read counts progress the same way as the calibration write
                    // above. It shares _paramsFinishedCount and _paramsTotalCount with every other
                    // parameter branch in this method.
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_HardwareVersion:
                    // The hardware version set/get only reports status through texts 549 and 550;
                    // no payload bytes are read here.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 549 : 550, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_ChargingDischargingEndCode:
                case (byte)ControlCode.ControlCode_SetandGet_FullTrigger:
                // 0xB4 设置串数（Button10_Click）
                case (byte)0xB4:
                    // Three command codes share texts 551 and 552. None of them reads payload
                    // bytes.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 551 : 552, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetFetConduction:
                    // FET conduction setting reports with texts 553 and 554.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 553 : 554, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_ProtectionRelease:
                    // Protection release reports with texts 555 and 556, with label181 passed as
                    // the third argument.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 555 : 556, "", label181);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_SOC:
                    _manualSendAnalysisResultMsg = "";
                    // On success the SOC value is decoded. On failure text 558 is shown and
                    // numericUpDown1 keeps its old value.
                    if (rtn == 0)
                    {
                        // The payload is decoded again here without stripping NUL or spaces, as in
                        // the time branch above.
                        string sRtnData = System.Text.Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
                        byte[] rtnData = new byte[sRtnData.Length / 2];

                        for (int i = 0; i < sRtnData.Length / 2; i++)
                        {
                            rtnData[i] = byte.Parse(sRtnData.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                        }

                        // Only the first payload byte is used, so an SOC byte of 0x50 puts 80 into
                        // numericUpDown1. An empty payload throws IndexOutOfRangeException here.
                        CommonMethod.SetNumericUpDown(this.numericUpDown1, rtnData[0]);

                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(557, "", label181);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(558, "", label181);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_AddressCode:
                    // Address code set/get reports with texts 559 and 560.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 559 : 560, "", label181);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Logwiteclock:
                    _manualSendAnalysisResultMsg = "";
                    // On failure text 562 is shown and textBox11 is left as it was.
                    if (rtn == 0)
                    {
                        // The shared field is used as scratch space. The date and time are built
                        // in it from the first six bytes of bRtnData (year byte plus 2000, other
                        // fields padded to two digits), copied into textBox11, and then
                        // overwritten with the status text.
                        _manualSendAnalysisResultMsg += "" + (bRtnData[0] + 2000) + "-" + bRtnData[1].ToString().PadLeft(2, '0') + "-" + bRtnData[2].ToString().PadLeft(2, '0') + " ";
                        _manualSendAnalysisResultMsg += "" + bRtnData[3].ToString().PadLeft(2, '0') + ":" + bRtnData[4].ToString().PadLeft(2, '0') + ":" + bRtnData[5].ToString().PadLeft(2, '0') + "";
                        CommonMethod.SetControlText(this.textBox11, _manualSendAnalysisResultMsg);
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功", label181);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(562, "", label181);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_Log:
                    // Log set/get reports with texts 563 and 564.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 563 : 564, "", label181);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Get_LastLog:
                    _manualSendAnalysisResultMsg = "";
                    if (rtn == 0)
                    {
                        // The same six-byte date layout as the clock log read is decoded here, but
                        // it is written to textBox12.
                        _manualSendAnalysisResultMsg += "" + (bRtnData[0] + 2000) + "-" + bRtnData[1].ToString().PadLeft(2, '0') + "-" + bRtnData[2].ToString().PadLeft(2, '0') + " ";
                        _manualSendAnalysisResultMsg += "" + bRtnData[3].ToString().PadLeft(2, '0') + ":" + bRtnData[4].ToString().PadLeft(2, '0') + ":" + bRtnData[5].ToString().PadLeft(2, '0') + "";
                        CommonMethod.SetControlText(this.textBox12, _manualSendAnalysisResultMsg);
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功", label181);
                    }
                    else
                    {
                        // A failed last-log read shows text 566 and leaves textBox12 unchanged.
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(566, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_Logrealtime:
                    // Real-time log reports with texts 567 and 568.
                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(rtn == 0 ? 567 : 568, null, null);
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_SetandGet_ProtectionParameter:
                    // The counted-read pattern: success adds one to _paramsFinishedCount and shows
                    // text 584 with "finished/total". A failure shows a branch-specific text, here
                    // 569, without advancing. Each protection, delay and sleep group below repeats
                    // this pattern with its own failure id.
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(569, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ChargeMOSProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(570, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ChargeMOSProtectionParameter_R:
                    _manualSendAnalysisResultMsg = "";
                    if (rtn == 0)
                    {
                        // Layout, in bRtnData: one enable byte, three big-endian 16-bit values and
                        // one trailing byte, which is eight bytes in all. A shorter payload throws
                        // partway through, after some of the controls have already been updated.
                        int iOffset = 0;
                        #region 充电MOS异常保护参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox1, isEnabled);

                        // C# evaluates operands left to right, so the first iOffset++ reads the
                        // high byte and the second reads the low byte. The bytes 0x0C and 0xE4
                        // give 3300, which is divided by 1000.0 and shown as "3.30".
                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_1, (_16BitData1 / 1000.0).ToString("f2"));

                        UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_2, (_16BitData2 / 1000.0).ToString("f2"));

                        UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_3, (_16BitData3 / 1000.0).ToString("f2"));

                        byte _offValue = bRtnData[iOffset++];
                        // The last byte is multiplied by TcellsBoxCount before display, so a byte
                        // of 4 shows as four times that field's current value.
                        CommonMethod.SetComboBox(this.parameterText_4, ((int)_offValue * TcellsBoxCount).ToString());
                        _paramsFinishedCount++;
                        // Text 586 heads the progress display in the _R branches, where 584 is
                        // used in the counted branches above. The counter still advances on every
                        // successful reply.
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 充电MOS异常保护参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(571, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_DischargeMOSProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(572, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_DischargeMOSProtectionParameter_R:
                    if (rtn == 0)
                    {
                        // Same eight-byte layout and scaling as the charge MOS group. The values
                        // go into checkBox3 and parameterText_9 to parameterText_12.
                        int iOffset = 0;
                        #region 放电MOS异常保护参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox3, isEnabled);

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_9, (_16BitData1 / 1000.0).ToString("f2"));
                        UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_10, (_16BitData2 / 1000.0).ToString("f2"));

                        UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_11, (_16BitData3 / 1000.0).ToString("f2"));

                        byte _offValue = bRtnData[iOffset++];
                        CommonMethod.SetComboBox(this.parameterText_12, ((int)_offValue * TcellsBoxCount).ToString());
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 放电MOS异常保护参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(573, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ChargingOverCurrentProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(574, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ChargingOverCurrentProtectionParameter_R:
                    if (rtn == 0)
                    {
                        // Same eight-byte layout as the MOS groups, but the three 16-bit values
                        // are divided by 10.0 and shown with one decimal, so a raw 1005 shows as
                        // "100.5".
                        int iOffset = 0;
                        #region 充电过流保护参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox2, isEnabled);

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_5, (_16BitData1 / 10.0).ToString("f1"));

                        UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_6, (_16BitData2 / 10.0).ToString("f1"));

                        UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_7, (_16BitData3 / 10.0).ToString("f1"));

                        byte _offValue = bRtnData[iOffset++];
                        CommonMethod.SetComboBox(this.parameterText_8, ((int)_offValue * TcellsBoxCount).ToString());
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 充电过流保护参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(575, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;

                    // This branch also leaves _manualSendAnalysisResultMsg unreset after copying
                    // it into Response.Msg.
                    break;
                case (byte)ControlCode.ControlCode_get_DischargeOverCurrentProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(576, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_DischargeOverCurrentProtectionParameter_R:
                    if (rtn == 0)
                    {
                        // Same layout and one-decimal scaling as charging overcurrent. The values
                        // go into checkBox4 and parameterText_13 to parameterText_16.
                        int iOffset = 0;
                        #region 放电过流保护参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox4, isEnabled);

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_13, (_16BitData1 / 10.0).ToString("f1"));
                        UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_14, (_16BitData2 / 10.0).ToString("f1"));

                        UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_15, (_16BitData3 / 10.0).ToString("f1"));

                        byte _offValue = bRtnData[iOffset++];
                        CommonMethod.SetComboBox(this.parameterText_16, ((int)_offValue * TcellsBoxCount).ToString());
                        _paramsFinishedCount++;
                        // The one-argument GetLanguageText overload is used here, where the
                        // neighbouring branches pass null, null.
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 放电过流保护参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(577);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_HighTemperatureProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(578);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_HighTemperatureProtectionParameter_R:
                    if (rtn == 0)
                    {
                        // Layout: one enable byte, two big-endian 16-bit values and one trailing
                        // byte, which is six bytes. The 16-bit values are shown as plain unsigned
                        // integers with no scaling, so 0x00 0x37 shows "55".
                        int iOffset = 0;
                        #region 高温保护参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox8, isEnabled);

                        string str = ((UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++])).ToString();
                        CommonMethod.SetComboBox(this.parameterText_17, str);

                        str = ((UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++])).ToString();
                        CommonMethod.SetComboBox(this.parameterText_18, str);

                        byte _1_ProtectZoom = bRtnData[iOffset++];
                        // The trailing byte is multiplied by TcellsBoxCount, as in the other
                        // protection groups.
                        CommonMethod.SetComboBox(this.parameterText_19, ((int)_1_ProtectZoom * TcellsBoxCount).ToString());
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 高温保护参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(579);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_LowTemperatureProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(580, null, null);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = (rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail);
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_LowTemperatureProtectionParameter_R:
                    if (rtn == 0)
                    {
                        int iOffset = 0;
                        #region 低温保护参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox7, isEnabled);

                        // The 16-bit values are cast to Int16, so raw values of 0x8000 and above
                        // become negative, and Math.Abs shows only the magnitude: 0xFF 0xEC is -20
                        // and shows "20". A raw 0x8000 is Int16.MinValue, and Math.Abs throws
                        // OverflowException for it.
                        Int16 _1_ProtectValue = (Int16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_20, Math.Abs(_1_ProtectValue).ToString());

                        Int16 _1_ReleaseValue = (Int16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_21, Math.Abs(_1_ReleaseValue).ToString());

                        byte _1_OffValue = bRtnData[iOffset++];
                        CommonMethod.SetComboBox(this.parameterText_22, ((int)_1_OffValue * TcellsBoxCount).ToString());
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 低温保护参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(581);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ChargingHighTemperatureProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(582);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = (rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail);
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ChargingLowTemperatureProtectionParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(583);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = (rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail);
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_BasicParameter:
                    // Return code 4 also counts as a finished step here, so the progress display
                    // advances. ResponseResult below is still Fail for 4, because it tests only
                    // rtn == 0.
                    if (rtn == 0 || rtn == 4)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(585);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_MOSAndChargingProtectionParameter:
                    // Three outcomes are possible. Zero decodes the group and advances the
                    // counter. Code 4 advances the counter with a "group not present, skipped"
                    // text. Any other code shows text 587 without advancing.
                    switch (rtn)
                    {
                        case 0:
                            {
                                // Layout: one enable byte followed by three big-endian 16-bit
                                // values, which is seven bytes.
                                int iOffset = 0;

                                #region MOS及环境参数

                                Boolean isEnabled = bRtnData[iOffset++] != 0;
                                CommonMethod.SetCheckBox(this.checkBox9, isEnabled);

                                UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                // The raw value is divided by 10 with integer division, dropping
                                // the tenth, and then 273 is subtracted. A raw 2981 becomes 298 -
                                // 273 = 25, and any raw value below 2730 shows as a negative
                                // number.
                                CommonMethod.SetComboBox(this.parameterText_44, ((_16BitData1 / 10) - 273).ToString());

                                UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_45, ((_16BitData2 / 10) - 273).ToString());

                                UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_46, ((_16BitData3 / 10) - 273).ToString());

                                _paramsFinishedCount++;
                                _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                                
                                #endregion MOS及环境参数
                            }
                            break;
                        case 4:
                            _paramsFinishedCount++;
                            // The text id here is the double 587.1, passed with a fallback string.
                            // The progress suffix is appended just as on success.
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(587.1, "MOS及环境参数 该组数据不存在，跳过", null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                            break;
                        default:
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(587);
                            break;
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    // Return code 4 still reports Fail here even though the progress counter
                    // advanced.
                    Response.ResponseResult = (rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail);
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_BatteryChargingRestoreDelayParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(588);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = (rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail);
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_BatteryChargingRestoreDelayParameter_R:
                    if (rtn == 0)
                    {
                        // Layout: one signed big-endian 16-bit value shown as its magnitude, then
                        // one byte scaled by 25. That is three bytes.
                        int iOffset = 0;
                        #region 电池电流恢复参数

                        Int16 _16BitData1 = (Int16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_23, Math.Abs(_16BitData1).ToString());

                        byte _offValue = bRtnData[iOffset++];
                        // The delay byte is multiplied by a fixed 25, not by TcellsBoxCount, so a
                        // byte of 8 shows "200".
                        CommonMethod.SetComboBox(this.parameterText_24, ((int)_offValue * 25).ToString());
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 电池电流恢复参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(589);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ReleaseChargingRestoreDelayParameter:
                    if (rtn == 0)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(590);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = (rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail);
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ReleaseChargingRestoreDelayParameter_R:
                    if (rtn == 0)
                    {
                        int iOffset = 0;
                        #region 解除充电恢复延时参数

                        // This group is a single byte, again scaled by 25.
                        byte _offValue = bRtnData[iOffset++];
                        CommonMethod.SetComboBox(this.parameterText_25, ((int)_offValue * 25).ToString());
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 解除充电恢复延时参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(591);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ReleaseMOSAndChargingProtectionParameter:
                    // As with the basic parameter read, code 4 advances progress but
                    // ResponseResult remains Fail.
                    if (rtn == 0 || rtn == 4)
                    {
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(584, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        // The failure text is 202, the same id the next branch shows in its dialog
                        // on failure.
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(202);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ReleaseProtectionParameter:
                    // This branch reports through a modal dialog instead of Response.Msg. The
                    // result flag is set before the dialog, so it is already in place while the
                    // dialog is open. Response.Msg keeps whatever it held before.
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;

                    if (rtn == 0)
                    {
                        // Text 201 is shown on success and 202 on failure. The form is activated
                        // again after each dialog.
                        CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(201), null);
                        CommonMethod.FrmActivate(this);
                    }
                    else
                    {
                        CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(202), null);
                        CommonMethod.FrmActivate(this);
                    }
                    break;
                case (byte)ControlCode.ControlCode_get_ReleaseProtectionParameter_R:
                    // The same three-way split as the MOS and environment read: zero decodes, 4
                    // skips with a counted step, and any other code shows text 587.2.
                    switch (rtn)
                    {
                        case 0:
                            {
                                // Layout: one enable byte and six big-endian 16-bit temperatures,
                                // which is thirteen bytes. Each temperature uses the divide-by-10,
                                // minus-273 conversion, so a raw 3031 shows "30".
                                int iOffset = 0;

                                #region 环境温度参数

                                Boolean isEnabled = bRtnData[iOffset++] != 0;
                                CommonMethod.SetCheckBox(this.checkBox10, isEnabled);

                                UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_47, ((_16BitData1 / 10) - 273).ToString());

                                UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_48, ((_16BitData2 / 10) - 273).ToString());

                                UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_49, ((_16BitData3 / 10) - 273).ToString());

                                UInt16 _16BitData4 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_50, ((_16BitData4 / 10) - 273).ToString());

                                UInt16 _16BitData5 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_51, ((_16BitData5 / 10) - 273).ToString());

                                UInt16 _16BitData6 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                                CommonMethod.SetComboBox(this.parameterText_52, ((_16BitData6 / 10) - 273).ToString());
                                _paramsFinishedCount++;
                                _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                                #endregion 环境温度参数
                            }
                            break;
                        case 4:
                            _paramsFinishedCount++;
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(587.3, "环境温度参数 该组数据不存在，跳过", null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                            // On the skip path the handling thread blocks for one second before
                            // the Response fields are written.
                            System.Threading.Thread.Sleep(1000);
                            break;
                        default:
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(587.2);
                            break;
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ReleaseProtectionParameter_W:
                    // rtn chooses the result and the dialog text, 586 or 187.
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    // Any exception from showing the dialog or reactivating the form is swallowed.
                    // The result flag set just above stays as it is, and Response.Msg is not
                    // changed by this branch.
                    try
                    {
                        CommonMethod.MessageBox(this, rtn == 0 ? LanguagePack.GetLanguageText(586) : LanguagePack.GetLanguageText(187), null);
                        CommonMethod.FrmActivate(this);
                    }
                    catch { }
                    break;
                case (byte)ControlCode.ControlCode_get_SleepBasicParameter:
                    if (rtn == 0)
                    {
                        // Layout: one big-endian 16-bit value divided by 1000.0 and shown with two
                        // decimals, then one 16-bit value shown unscaled. That is four bytes.
                        int iOffset = 0;
                        #region 休眠基本参数

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_26, (_16BitData1 / 1000.0).ToString("f2"));

                        string str = ((UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++])).ToString();
                        CommonMethod.SetComboBox(this.parameterText_27, str);
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 休眠基本参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(591.1);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_CurrentParameter:
                    if (rtn == 0)
                    {
                        // The first value is two bytes divided by 1000.0. The width of the second
                        // value depends on BmsProtocolCode, so the payload is five or six bytes
                        // long.
                        int iOffset = 0;
                        #region 电流检测参数

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_28, (_16BitData1 / 1000.0).ToString("f2"));

                        object _32BitData2;
                        // For the protocol codes listed here the second value is four bytes wide;
                        // for every other protocol it is two bytes.
                        if (BmsProtocolCode == SurportProtocol_DD_V1_0 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_1 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_2 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_3 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_4 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_5 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_6 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_7 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_8 ||
                            BmsProtocolCode == SurportProtocol_UN_V1_9 ||
                            BmsProtocolCode == SurportProtocol_YY_V1_0 ||
                            BmsProtocolCode == SurportProtocol_XZ_V1_0 ||
                            BmsProtocolCode == SurportProtocol_SP_V1_0 ||
                            BmsProtocolCode == SurportProtocol_SP_V1_1 ||
                            BmsProtocolCode == SurportProtocol_LG_V1_0 ||
                            BmsProtocolCode == SurportProtocol_LG_V1_1)
                        {
                            // The four bytes are joined big-endian. The UInt32 is divided by 60
                            // with integer division before formatting, so "f2" always prints
                            // ".00": a raw 7260 gives 121 and shows "121.00".
                            UInt32 _32BitData = (UInt32)((bRtnData[iOffset++] << 24) + (bRtnData[iOffset++] << 16) + (bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                            _32BitData2 = (_32BitData / 60).ToString("f2");
                        }
                        else
                        {
                            // For other protocols the raw 16-bit value is boxed as a UInt16 and
                            // printed unscaled through the string concatenation below.
                            _32BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        }
                        CommonMethod.SetComboBox(this.parameterText_29, _32BitData2 + "");
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 电流检测参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(591.2);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_DemandResponseParameter:
                    if (rtn == 0)
                    {
                        // Layout: a 16-bit value divided by 10.0 and shown with one decimal, then
                        // an unscaled 16-bit value, which is four bytes. An optional fifth byte
                        // follows.
                        int iOffset = 0;
                        #region 需求响应参数

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_30, (_16BitData1 / 10.0).ToString("f1"));

                        string sOffValue = ((UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++])).ToString();
                        CommonMethod.SetComboBox(this.parameterText_31, sOffValue);

                        // The mode byte is read only when the payload is longer than four bytes. A
                        // four-byte reply leaves parameterText_53 unchanged and still counts as a
                        // finished step.
                        if (iOffset < bRtnData.Length)
                        {
                            byte mode = bRtnData[iOffset++];
                            CommonMethod.SetComboBox(this.parameterText_53, mode.ToString());
                        }


                        #endregion 需求响应参数

                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(591.3);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_SleepMOSAndEnvParameter:
                    if (rtn == 0)
                    {
                        // Thirteen bytes: one enable byte and six 16-bit temperatures, each
                        // converted by divide-by-10 then minus 273. The values go into checkBox5
                        // and parameterText_32 to parameterText_37.
                        int iOffset = 0;

                        #region MOS及环境参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox5, isEnabled);

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_32, ((_16BitData1 / 10) - 273).ToString());

                        UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_33, ((_16BitData2 / 10) - 273).ToString());

                        UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_34, ((_16BitData3 / 10) - 273).ToString());

                        UInt16 _16BitData4 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_35, ((_16BitData4 / 10) - 273).ToString());

                        UInt16 _16BitData5 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_36, ((_16BitData5 / 10) - 273).ToString());

                        UInt16 _16BitData6 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_37, ((_16BitData6 / 10) - 273).ToString());
                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion MOS及环境参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(591.4);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                case (byte)ControlCode.ControlCode_get_ConditionParameter:
                    if (rtn == 0)
                    {
                        // The same thirteen-byte layout and conversion as the sleep MOS group. The
                        // values go into checkBox6 and parameterText_38 to parameterText_43.
                        int iOffset = 0;

                        #region 条件参数

                        Boolean isEnabled = bRtnData[iOffset++] != 0;
                        CommonMethod.SetCheckBox(this.checkBox6, isEnabled);

                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_38, ((_16BitData1 / 10) - 273).ToString());

                        UInt16 _16BitData2 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_39, ((_16BitData2 / 10) - 273).ToString());

                        UInt16 _16BitData3 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_40, ((_16BitData3 / 10) - 273).ToString());

                        UInt16 _16BitData4 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_41, ((_16BitData4 / 10) - 273).ToString());

                        UInt16 _16BitData5 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_42, ((_16BitData5 / 10) - 273).ToString());

                        UInt16 _16BitData6 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetComboBox(this.parameterText_43, ((_16BitData6 / 10) - 273).ToString());

                        _paramsFinishedCount++;
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, null, null) + _paramsFinishedCount.ToString() + "/" + _paramsTotalCount.ToString();

                        #endregion 条件参数
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(591.5);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;

                #region 0xA6 参数读取

                case 0xA6:
                    _manualSendAnalysisResultMsg = "";
                    // This branch works from the byte array returned by Ascii2Hex on the whole
                    // frame, not from bRtnData. Its own return code is read at index 4, and the
                    // values start at index 7.
                    byte[] paramRtn = Ascii2Hex(entity.Data);
                    byte rtnA6 = paramRtn[4];
                    if (rtnA6 == 0)
                    {
                        int indexA6 = 7;
                        int valueA6_1 = (paramRtn[indexA6] << 8) | paramRtn[indexA6 + 1];
                        // Each of the three big-endian 16-bit values is multiplied by 10 for
                        // display, so 0x01 0x2C is 300 and shows "3000".
                        CommonMethod.SetControlText(this.textBox71, (valueA6_1 * 10).ToString());
                        int valueA6_2 = (paramRtn[indexA6 + 2] << 8) | paramRtn[indexA6 + 3];
                        CommonMethod.SetControlText(this.textBox70, (valueA6_2 * 10).ToString());
                        int valueA6_3 = (paramRtn[indexA6 + 4] << 8) | paramRtn[indexA6 + 5];
                        CommonMethod.SetControlText(this.textBox8, (valueA6_3 * 10).ToString());
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取参数完成。", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtnA6);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    // The result flag is based on rtn, parsed at the top of the method, while the
                    // status text above depends on rtnA6.
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                #endregion

                #region 0x21 内外机通讯参数查询

                case (byte)ControlCode.ControlCode_Read_InverterPrtParam_CAN:
                    _manualSendAnalysisResultMsg = "";
                    // As in 0xA6, the frame is passed through Ascii2Hex. The return code is at
                    // index 4 and the fields start at index 7. How those fields are read depends
                    // on BmsProtocolCode.
                    byte[] tmpdata = Ascii2Hex(entity.Data);
                    //rtn
                    byte rtn32 = tmpdata[4];
                    if (rtn32 == 0)
                    {
                        #region CAN协议匹配
                        switch (BmsProtocolCode)
                        {
                            case SurportProtocol_LG_V1_0:
                            case SurportProtocol_LG_V1_1:
                                {
                                    // Fields from index 7: an enable byte (any nonzero value means
                                    // enabled), two bytes of supported-protocol bits and two bytes
                                    // of selected-protocol bits. The 598.6 or 598.7 text is picked
                                    // by the enable flag.
                                    int index_32LG = 7;
                                    //外围是否使用CAN从机通讯协议
                                    bool monitCan_isEnable = tmpdata[index_32LG++] > 0;
                                    LanguagePack.GetLanguageText(monitCan_isEnable ? 598.6 : 598.7, "启用/关闭", TxtCanInverter_ONOFF);
                                    // label18, TxtCanInverter_FromBms, label16,
                                    // CmbxCanInverter_Suport and button8 are shown only when the
                                    // enable byte is nonzero, and hidden otherwise.
                                    CommonMethod.SetControlVisible(label18, monitCan_isEnable);
                                    CommonMethod.SetControlVisible(TxtCanInverter_FromBms, monitCan_isEnable);

                                    CommonMethod.SetControlVisible(label16, monitCan_isEnable);
                                    CommonMethod.SetControlVisible(CmbxCanInverter_Suport, monitCan_isEnable);
                                    CommonMethod.SetControlVisible(button8, monitCan_isEnable);

                                    byte can_supportProtocol1 = tmpdata[index_32LG++];
                                    byte can_supportProtocol2 = tmpdata[index_32LG++];
                                    List<ZenriRen.InverterProtocol> protocolList_LG = new List<ZenriRen.InverterProtocol>();
                                    #region 协议bit转数据
                                    // Each mask CommonMethod.BitDic[i] that is fully set in the
                                    // second support byte adds CanProtocolList_LG[i]. This byte
                                    // therefore covers list positions 0 to 7.
                                    for (int i = 0; i < 8; i++)
                                        if ((can_supportProtocol2 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i])
                                            protocolList_LG.Add(this.CanProtocolList_LG[i]);
                                    // The first support byte covers positions 8 to 15. A set bit
                                    // whose position is past the end of CanProtocolList_LG is
                                    // skipped, so with a ten-entry list, bit 3 (position 11) adds
                                    // nothing.
                                    for (int i = 0; i < 8; i++)
                                    {
                                        int j = i + 8;
                                        int maxBitIndex = CanProtocolList_LG.Count - 1;
                                        if ((can_supportProtocol1 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                            j <= maxBitIndex)
                                        {
                                            protocolList_LG.Add(this.CanProtocolList_LG[j]);
                                        }
                                    }
                                    // The combo box is refilled with only the supported protocols,
                                    // in position order, second byte first.
                                    CommonMethod.SetComboBoxData(this.CmbxCanInverter_Suport, protocolList_LG);
                                    #endregion
                                    byte can_selectProtocol1 = tmpdata[index_32LG++];
                                    byte can_selectProtocol2 = tmpdata[index_32LG++];
                                    bool isSelected_32LG = false;
                                    ZenriRen.InverterProtocol protocol32LG = new ZenriRen.InverterProtocol();
                                    #region 选中协议bit转数据
                                    // Only one protocol can be selected. The lowest matching mask
                                    // in the second selection byte wins, and the first selection
                                    // byte is checked only when the second has none; both are
                                    // bounded by the list length.
                                    for (int i = 0; i < 8; i++)
                                        if ((can_selectProtocol2 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                            this.CanProtocolList_LG.Count > i)
                                        {
                                            protocol32LG = this.CanProtocolList_LG[i];
                                            isSelected_32LG = true;
                                            break;
                                        }
                                    if (isSelected_32LG == false)
                                        for (int i = 0; i < 8; i++)
                                            if ((can_selectProtocol1 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                                 this.CanProtocolList_LG.Count > i + 8)
                                            {
                                                protocol32LG = this.CanProtocolList_LG[i + 8];
                                                isSelected_32LG = true;
                                                break;
                                            }
                                    #endregion
                                    // With no selected bit, TxtCanInverter_FromBms and the combo
                                    // selection keep their previous contents.
                                    if (isSelected_32LG)
                                    {
                                        CommonMethod.SetControlText(TxtCanInverter_FromBms, protocol32LG.FullName);
                                        // The selection is located in the filtered supported list
                                        // by BitIndex. When the selected protocol is not among the
                                        // supported ones, the index passed on stays -1.
                                        int selectIndex = -1;
                                        for (int i = 0; i < protocolList_LG.Count; i++)
                                        {
                                            if (protocolList_LG[i].BitIndex == protocol32LG.BitIndex)
                                            {
                                                selectIndex = i;
                                                break;
                                            }
                                        }
                                        CommonMethod.SetComboBoxSelectedIndex(CmbxCanInverter_Suport, selectIndex);
                                    }
                                }
                                break;
                            case SurportProtocol_UN_V1_4:
                            case SurportProtocol_UN_V1_5:
                            case SurportProtocol_UN_V1_6:
                            case SurportProtocol_UN_V1_7:
                            case SurportProtocol_UN_V1_8:
                            case SurportProtocol_UN_V1_9:
                            case SurportProtocol_YY_V1_0:
                                {
                                    // The UN and YY protocol codes use the same field layout and
                                    // steps as the LG branch, but they look protocols up in
                                    // CanProtocolList_All.
                                    int index = 7;
                                    //外围是否使用CAN从机通讯协议
                                    bool monitCan_isEnable = tmpdata[index++] > 0;
                                    LanguagePack.GetLanguageText(monitCan_isEnable ? 598.6 : 598.7, "启用/关闭", TxtCanInverter_ONOFF);
                                    CommonMethod.SetControlVisible(label18, monitCan_isEnable);
                                    CommonMethod.SetControlVisible(TxtCanInverter_FromBms, monitCan_isEnable);

                                    CommonMethod.SetControlVisible(label16, monitCan_isEnable);
                                    CommonMethod.SetControlVisible(CmbxCanInverter_Suport, monitCan_isEnable);
                                    CommonMethod.SetControlVisible(button8, monitCan_isEnable);

                                    byte can_supportProtocol1 = tmpdata[index++];
                                    byte can_supportProtocol2 = tmpdata[index++];
                                    List<ZenriRen.InverterProtocol> protocolList = new List<ZenriRen.InverterProtocol>();
                                    #region 协议bit转数据
                                    for (int i = 0; i < 8; i++)
                                        if ((can_supportProtocol2 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i])
                                            protocolList.Add(this.CanProtocolList_All[i]);
                                    for (int i = 0; i < 8; i++)
                                    {
                                        int j = i + 8;
                                        int maxBitIndex = CanProtocolList_All.Count - 1;
                                        if ((can_supportProtocol1 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                            j <= maxBitIndex)
                                        {
                                            protocolList.Add(this.CanProtocolList_All[j]);
                                        }
                                    }
                                    CommonMethod.SetComboBoxData(this.CmbxCanInverter_Suport, protocolList);
                                    #endregion
                                    byte can_selectProtocol1 = tmpdata[index++];
                                    byte can_selectProtocol2 = tmpdata[index++];
                                    bool isSelected = false;
                                    ZenriRen.InverterProtocol protocol = new ZenriRen.InverterProtocol();
                                    #region 选中协议bit转数据
                                    for (int i = 0; i < 8; i++)
                                        if ((can_selectProtocol2 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                            CanProtocolList_All.Count > i)
                                        {
                                            protocol = CanProtocolList_All[i];
                                            isSelected = true;
                                            break;
                                        }
                                    if (isSelected == false)
                                        for (int i = 0; i < 8; i++)
                                            if ((can_selectProtocol1 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                                CanProtocolList_All.Count > i + 8)
                                            {
                                                protocol = CanProtocolList_All[i + 8];
                                                isSelected = true;
                                                break;
                                            }
                                    #endregion
                                    if (isSelected)
                                    {
                                        CommonMethod.SetControlText(TxtCanInverter_FromBms, protocol.FullName);
                                        int selectIndex = -1;
                                        for (int i = 0; i < protocolList.Count; i++)
                                        {
                                            if (protocolList[i].BitIndex == protocol.BitIndex)
                                            {
                                                selectIndex = i;
                                                break;
                                            }
                                        }
                                        CommonMethod.SetComboBoxSelectedIndex(CmbxCanInverter_Suport, selectIndex);
                                    }
                                }
                                break;
                            default:
                                // Other protocols read a single byte and subtract 0x20 to get the
                                // cmbxCanPver index, so 0x20 selects index 0 and 0x22 selects
                                // index 2. A byte below 0x20 gives a negative index.
                                int index_32Common = 7;
                                //外围是否使用CAN从机通讯协议
                                int monitCan_isEnable_C = tmpdata[index_32Common] - 0x20;
                                CommonMethod.SetComboBoxSelectedIndex(cmbxCanPver, monitCan_isEnable_C);
                                break;
                        }
                        #endregion
                        //message
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn32);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                #endregion

                #region 0x22 内外机通讯参数读取

                case (byte)ControlCode.ControlCode_Read_InverterPrtParam_RS485:
                    _manualSendAnalysisResultMsg = "";
                    // tmpdata was declared in the CAN case. C# scopes it to the whole switch
                    // block, so it must be assigned again here before use.
                    tmpdata = Ascii2Hex(entity.Data);
                    //rtn
                    byte rtn22 = tmpdata[4];
                    if (rtn22 == 0)
                    {
                        #region 485协议匹配
                        switch (BmsProtocolCode)
                        {
                            case SurportProtocol_LG_V1_0:
                            case SurportProtocol_LG_V1_1:
                                // Only two 485 protocol names are known to this branch, at
                                // BitIndex 0 and 1. The support and selection bits are matched
                                // against this local list, not against a form field.
                                var list485 = new List<InverterProtocol>()
                                {
                                     new InverterProtocol(){BitIndex=0,FullName="PACE-RS485"},
                                     new InverterProtocol(){BitIndex=1,FullName="PYLON-RS485"}
                                };

                                // The field layout is the same as the CAN read: an enable byte,
                                // two support bytes and two selection bytes, starting at index 7.
                                int index_22LG = 7;
                                //外围是否使用485从机通讯协议
                                bool monitRs485_isEnable = tmpdata[index_22LG++] > 0;
                                LanguagePack.GetLanguageText(monitRs485_isEnable ? 598.6 : 598.7, "启用/关闭", Txt485Inverter_ONOFF);
                                // label34, Txt485Inverter_FromBms, label27, Cmbx485Inverter_Suport
                                // and Btn485InverterSet follow the enable byte.
                                CommonMethod.SetControlVisible(label34, monitRs485_isEnable);
                                CommonMethod.SetControlVisible(Txt485Inverter_FromBms, monitRs485_isEnable);

                                CommonMethod.SetControlVisible(label27, monitRs485_isEnable);
                                CommonMethod.SetControlVisible(Cmbx485Inverter_Suport, monitRs485_isEnable);
                                CommonMethod.SetControlVisible(Btn485InverterSet, monitRs485_isEnable);

                                byte rs485_supportProtocol1 = tmpdata[index_22LG++];
                                byte rs485_supportProtocol2 = tmpdata[index_22LG++];

                                List<ZenriRen.InverterProtocol> protocolList = new List<ZenriRen.InverterProtocol>();

                                #region 协议bit转数据
                                // A set mask in the second support byte adds list485[i]. The first
                                // byte is tried next for entries from position 8 up, guarded by
                                // the list length.
                                for (int i = 0; i < 8; i++)
                                    if ((rs485_supportProtocol2 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i])
                                        protocolList.Add(list485[i]);

                                for (int i = 0; i < 8; i++)
                                    if ((rs485_supportProtocol1 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                        list485.Count > i + 7)
                                        protocolList.Add(list485[i + 8]);

                                CommonMethod.SetComboBoxData(this.Cmbx485Inverter_Suport, protocolList);
                                #endregion

                                byte rs485_selectProtocol1 = tmpdata[index_22LG++];
                                byte rs485_selectProtocol2 = tmpdata[index_22LG++];
                                bool isSelected_22LG = false;
                                ZenriRen.InverterProtocol selectProtocol22LG = new ZenriRen.InverterProtocol();
                                #region 选中协议bit转数据
                                // The lowest matching mask in the second selection byte wins. The
                                // first byte is tried only when none matched, and every pick is
                                // bounded by list485.Count.
                                for (int i = 0; i < 8; i++)
                                    if ((rs485_selectProtocol2 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                        list485.Count > i)
                                    {
                                        selectProtocol22LG = list485[i];
                                        isSelected_22LG = true;
                                        break;
                                    }

                                if (isSelected_22LG == false)
                                    for (int i = 0; i < 8; i++)
                                        if ((rs485_selectProtocol1 & CommonMethod.BitDic[i]) == CommonMethod.BitDic[i] &&
                                             list485.Count > i + 8)
                                        {
                                            selectProtocol22LG = list485[i + 8];
                                            isSelected_22LG = true;
                                            break;
                                        }
                                #endregion

                                // The selected name is shown, and the combo is pointed at its
                                // position in the supported list, or at -1 when it is not there.
                                if (isSelected_22LG)
                                {
                                    CommonMethod.SetControlText(Txt485Inverter_FromBms, selectProtocol22LG.FullName);
                                    int selectIndex = -1;
                                    for (int i = 0; i < protocolList.Count; i++)
                                    {
                                        if (protocolList[i].BitIndex == selectProtocol22LG.BitIndex)
                                        {
                                            selectIndex = i;
                                            break;
                                        }
                                    }
                                    CommonMethod.SetComboBoxSelectedIndex(Cmbx485Inverter_Suport, selectIndex);
                                }
                                break;

                            // For protocols other than LG nothing is decoded, yet the branch still
                            // reports the success text.
                            default:
                                break;
                        }
                        #endregion

                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn22);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                #endregion

                #region 0xc6 读IC、DSP版本

                case (byte)ControlCode.ControlCode_Ver_Read:
                    _manualSendAnalysisResultMsg = "";
                    // The version texts come from bRtnData, which is decoded only on success; a
                    // failure shows the GetMsgByRTN text.
                    if (rtn == 0)
                    {
                        string ver1 = "";
                        string ver2 = "";

                        // A payload of up to 20 bytes is read as a single ASCII version, and
                        // textBox13 is cleared. A longer one is split so that the last 10 bytes
                        // form the second version: 30 bytes give 20 for TxtVer2 and 10 for
                        // textBox13. NULs and spaces are stripped from both.
                        if (bRtnData.Length <= 20)
                        {
                            ver1 = System.Text.Encoding.ASCII.GetString(bRtnData).Replace("\0", "").Replace(" ", "");
                        }
                        else
                        {
                            int keyI = bRtnData.Length - 10;
                            ver1 = System.Text.Encoding.ASCII.GetString(bRtnData, 0, keyI).Replace("\0", "").Replace(" ", "");
                            ver2 = System.Text.Encoding.ASCII.GetString(bRtnData, keyI, 10).Replace("\0", "").Replace(" ", "");

                        }

                        CommonMethod.SetControlText(TxtVer2, ver1);
                        CommonMethod.SetControlText(textBox13, ver2);

                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功。", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = (rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail);
                    _manualSendAnalysisResultMsg = "";
                    break;
                #endregion 0xc6 读IC、DSP版本


                #region 0x60 获取Heater温度
                case (byte)ControlCode.ControlCode_get_HeatTemprature:
                    if (rtn == 0)
                    {
                        int iOffset = 0;
                        #region Heater温度

                        // One big-endian 16-bit value, multiplied by 0.1 and shown with one
                        // decimal, so a raw 253 shows "25.3". The text is 541, and this read does
                        // not advance the progress counter.
                        UInt16 _16BitData1 = (UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++]);
                        CommonMethod.SetControlText(textBox15, (_16BitData1 * 0.1).ToString("f1"));

                        #endregion Heater温度
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(541, "读取成功", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                #endregion

                #region 0x62 获取SOC指示阈值
                case (byte)ControlCode.ControlCode_get_SOCIndicationThreshold:
                    if (rtn == 0)
                    {
                        int iOffset = 0;
                        #region SOC指示阈值

                        // Layout: a 16-bit value times TcellsBoxCount, two single bytes, another
                        // 16-bit value times TcellsBoxCount, and one more byte. That is seven
                        // bytes, shown in TxtSOC_Set_1 to TxtSOC_Set_5.
                        int valueSoc_1 = ((UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++])) * TcellsBoxCount;
                        byte valueSoc_2 = bRtnData[iOffset++];
                        byte valueSoc_3 = bRtnData[iOffset++];
                        int valueSoc_4 = ((UInt16)((bRtnData[iOffset++] << 8) + bRtnData[iOffset++])) * TcellsBoxCount;
                        byte valueSoc_5 = bRtnData[iOffset++];
                        CommonMethod.SetControlText(this.TxtSOC_Set_1, valueSoc_1 + "");
                        CommonMethod.SetControlText(this.TxtSOC_Set_2, valueSoc_2 + "");
                        CommonMethod.SetControlText(this.TxtSOC_Set_3, valueSoc_3 + "");
                        CommonMethod.SetControlText(this.TxtSOC_Set_4, valueSoc_4 + "");
                        CommonMethod.SetControlText(this.TxtSOC_Set_5, valueSoc_5 + "");

                        #endregion SOC指示阈值
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(541, "读取成功", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                #endregion
                #region 0xBF 电池包数设置/查询
                case (byte)ControlCode.ControlCode_Read_BatPackCount:
                    _manualSendAnalysisResultMsg = "";
                    // The pack count is the single byte at index 7 of the Ascii2Hex result. The
                    // return code checked is the one at index 4.
                    byte[] batPackCountRtn = Ascii2Hex(entity.Data);
                    byte rtn24 = batPackCountRtn[4];
                    if (rtn24 == 0)
                    {
                        int index24 = 7;
                        int data = batPackCountRtn[index24];
                        CommonMethod.SetControlText(this.txtPackCount, data + "");
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功。", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn24);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    // The result flag again follows the header rtn, while the text follows rtn24.
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;
                #endregion
                #region 0x90 设置/查询串数

                case (byte)ControlCode.ControlCode_Read_CellCount:
                    _manualSendAnalysisResultMsg = "";
                    // The cell count is read like the pack count, from the byte at index 7, and
                    // shown in textBox16. Despite its name, soc_rtn holds this frame's bytes.
                    byte[] soc_rtn = Ascii2Hex(entity.Data);
                    byte rtn10 = soc_rtn[4];
                    if (rtn10 == 0)
                    {
                        int index10 = 7;
                        int data = soc_rtn[index10];
                        CommonMethod.SetControlText(this.textBox16, data + "");
                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText(586, "读取成功。", null);
                    }
                    else
                    {
                        _manualSendAnalysisResultMsg = GetMsgByRTN(rtn10);
                    }
                    Response.Msg = _manualSendAnalysisResultMsg;
                    // As in the other Ascii2Hex branches, the result flag comes from the header
                    // rtn and the text from rtn10.
                    Response.ResponseResult = rtn == 0 ? MireRex.EnumObj.RequestResult.Success : MireRex.EnumObj.RequestResult.Fail;
                    _manualSendAnalysisResultMsg = "";
                    break;

                #endregion
            }
        }

        #endregion
    }
}
