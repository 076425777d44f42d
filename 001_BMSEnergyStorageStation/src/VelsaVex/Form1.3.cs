/*
 * Reads the reply to a manually sent command on the main form. It takes a return code, branches on
 * the reply's Cid2 byte, and writes a localized message and Success or Fail into the shared
 * Response object. It also flips the enabled state of the button pair tied to that command.
 * Replies with Cid2 0x99 and 0x9F stop here, and every other Cid2 goes on to Analysis_Manual_B.
 * The field _manualSendAnalysisResultMsg holds the message until it is copied into Response.Msg. A
 * parse failure lands in the catch, which changes Response only while it is still Reqesting.
 */
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using DevComponents.DotNetBar.Controls;
using ZenriRen;
using CommonMethod = MireRex.CommonMethod;
using System.Text;
using System.IO.Ports;
using MireRex;
using PaceCommand;
using DevComponents.DotNetBar;
using RequestResult = MireRex.EnumObj.RequestResult;

namespace VelsaVex
{
    public partial class Form1 : Form
    {
        #region 方法
        #region 业务
        /// <summary>
        /// 手动解析处理
        /// </summary>
        /// <param name="entity"></param>
        private void Analysis_Manual_A(Entity entity)
        {
            // Parses the reply to a manually sent command. It sets Response.Msg and
            // Response.ResponseResult, updates the button pairs that belong to the command, and
            // then hands most replies on to Analysis_Manual_B. Any exception marks a request still
            // waiting as Error with the exception text.
            try
            {
                #region 变量定义
                // The return code is the two ASCII hex characters at offsets 7 and 8 of the frame,
                // so "0A" gives 10. A shorter frame or non-hex text throws, and the catch then
                // fails the request with no button change.
                byte rtn = byte.Parse(Encoding.ASCII.GetString(entity.Data, 7, 2), NumberStyles.HexNumber);
                #endregion

                // Cid2 picks the handling. Cases ending in return finish the reply here, while
                // cases ending in break, and the default, still reach Analysis_Manual_B below.
                switch (entity.Cid2)
                {
                    // For 0x99 the outcome depends on a second value, a status byte carried as two
                    // hex characters at offsets 13 and 14 of the frame.
                    case 0x99:
                        #region 打开/关闭绝缘检测
                        _manualSendAnalysisResultMsg = "";
                        if (rtn == 0x00)
                        {
                            // Only a zero return code has a status to read. A frame too short for
                            // offset 13 throws here and ends in the catch.
                            byte status = byte.Parse(Encoding.ASCII.GetString(entity.Data, 13, 2), NumberStyles.HexNumber);
                            switch ((NotificationInfo)status)
                            {
                                // The 5A and 10A settings produce the same general success text,
                                // so the reply does not tell them apart.
                                case NotificationInfo.ZD_FYSET_5A:
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                    break;
                                case NotificationInfo.ZD_FYSET_10A:
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                    break;
                                case NotificationInfo.ZD_CC_SET_A:
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.ChargingCurrentLimitSettingsSuccesful, "充电限流设置成功");
                                    break;
                                case NotificationInfo.ZD_CC_SET_B:
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.ChargingCurrentLimitSettingsSuccesful5A, "5A charge current limit set success");
                                    break;
                                // Setting button5 and button23 to opposite states leaves only one
                                // of the pair clickable. The OFF status below reverses both.
                                case NotificationInfo.ZD_HDKQ_ON:
                                    CommonMethod.UpdateButtonEnabled(button5, true);
                                    CommonMethod.UpdateButtonEnabled(button23, false);
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                    break;
                                case NotificationInfo.ZD_HDKQ_OFF:
                                    CommonMethod.UpdateButtonEnabled(button5, false);
                                    CommonMethod.UpdateButtonEnabled(button23, true);
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                    break;
                                // The BMS switch statuses set BtnMultiOn and BtnMultiOff as
                                // opposites, and the ON case sets them the other way round.
                                case NotificationInfo.BMSSWITCHOFF:
                                    CommonMethod.UpdateButtonEnabled(BtnMultiOn, false);
                                    CommonMethod.UpdateButtonEnabled(BtnMultiOff, true);
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                    break;
                                case NotificationInfo.BMSSWITCHON:
                                    CommonMethod.UpdateButtonEnabled(BtnMultiOn, true);
                                    CommonMethod.UpdateButtonEnabled(BtnMultiOff, false);
                                    _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                    break;
                                // These two statuses leave the message empty. Response.Msg then
                                // becomes "" while the result is still Success, because rtn was
                                // zero.
                                case NotificationInfo.ZD__GY_JZSXTL_QH_XX:
                                case NotificationInfo.ZD__GY_JZSXTL_QH_LOCK:
                                    break;
                                default:
                                    // Statuses 33 to 42 (0x21 to 0x2A) that no case above matched
                                    // also report success. Any other unmatched status leaves the
                                    // message empty.
                                    if (status >= 33 && status <= 42)
                                        _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                    break;
                            }
                        }
                        else
                            _manualSendAnalysisResultMsg = GetMsgByRTN(rtn);
                        // Both fields are written together, so a caller polling Response sees the
                        // text and the result for the same reply.
                        Response.Msg = _manualSendAnalysisResultMsg;
                        Response.ResponseResult = rtn == 0x00 ? RequestResult.Success : RequestResult.Fail;
                        #endregion
                        // Returning here means Analysis_Manual_B never sees a 0x99 reply.
                        return;
                    case 0x9F:
                        #region 设置系统为测试模式（9F）
                        // Test-mode replies only report success or GetMsgByRTN's text for the
                        // nonzero code. No buttons change.
                        Response.Msg = rtn == 0x00 ? LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功") : GetMsgByRTN(rtn);
                        Response.ResponseResult = rtn == 0x00 ? RequestResult.Success : RequestResult.Fail;
                        #endregion
                        // Like 0x99, this case skips Analysis_Manual_B.
                        return;
                    case 0x9A:
                        #region 修改按钮显示
                        _manualSendAnalysisResultMsg = "";
                        if (rtn == 0x00)
                        {
                            // The button state comes from the byte at offsets 13 and 14. The
                            // masked comparison is true only when every bit of the 反馈一 flag is set
                            // in it.
                            byte data = byte.Parse(Encoding.ASCII.GetString(entity.Data, 13, 2), NumberStyles.HexNumber);
                            if ((data & (byte)LabelCommand.LabelEnum.反馈一) == ((byte)LabelCommand.LabelEnum.反馈一))
                            {
                                // With the flag set, button2 is disabled and button22 enabled. The
                                // else branch swaps them, so the pair always shows opposite states
                                // after a good reply.
                                CommonMethod.UpdateButtonEnabled(button2, false);
                                CommonMethod.UpdateButtonEnabled(button22, true);
                                _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                            }
                            else
                            {
                                CommonMethod.UpdateButtonEnabled(button2, true);
                                CommonMethod.UpdateButtonEnabled(button22, false);
                                _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                            }
                        }
                        else
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.RTNMsg6, null);
                        Response.Msg = _manualSendAnalysisResultMsg;
                        Response.ResponseResult = rtn == 0x00 ? RequestResult.Success : RequestResult.Fail;
                        // The scratch field is cleared once its text is in Response.Msg, so a
                        // later command starts from an empty message.
                        _manualSendAnalysisResultMsg = "";
                        #endregion
                        // Break, not return, so this reply also goes through Analysis_Manual_B.
                        break;
                    case (byte)0x9B:
                        #region 获取放电状态标志
                        _manualSendAnalysisResultMsg = "";
                        if (rtn == 0x00)
                        {
                            // The same layout as 0x9A, but tested against the 反馈三 flag.
                            byte data = byte.Parse(Encoding.ASCII.GetString(entity.Data, 13, 2), NumberStyles.HexNumber);
                            if ((data & (byte)LabelCommand.LabelEnum.反馈三) == ((byte)LabelCommand.LabelEnum.反馈三))
                            {
                                _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                // With the flag set, button3 is disabled and button42 enabled. The
                                // else branch reverses the pair.
                                CommonMethod.UpdateButtonEnabled(button3, false);
                                CommonMethod.UpdateButtonEnabled(button42, true);
                            }
                            else
                            {
                                _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                                CommonMethod.UpdateButtonEnabled(button3, true);
                                CommonMethod.UpdateButtonEnabled(button42, false);
                            }
                        }
                        else
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.RTNMsg6, null);
                        Response.Msg = _manualSendAnalysisResultMsg;
                        Response.ResponseResult = rtn == 0x00 ? RequestResult.Success : RequestResult.Fail;
                        _manualSendAnalysisResultMsg = "";
                        #endregion
                        break;
                    case (byte)0x9C:
                        #region 恢复仪器
                        _manualSendAnalysisResultMsg = "";
                        if (rtn == 0x00)
                        {
                            // Monitoring is stopped only if it is running. MonitorStop runs on a
                            // thread-pool thread, so this parse does not wait for it. Response may
                            // therefore report success before the monitor has actually stopped.
                            if (IsMonitorStarted)
                            {
                                ThreadPool.QueueUserWorkItem(e =>
                                {
                                    MonitorStop();
                                });
                            }
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.OperateSuccess, "操作成功");
                        }
                        else
                            _manualSendAnalysisResultMsg = LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.RTNMsg6, null);
                        Response.Msg = _manualSendAnalysisResultMsg;
                        Response.ResponseResult = rtn == 0x00 ? RequestResult.Success : RequestResult.Fail;
                        _manualSendAnalysisResultMsg = "";
                        #endregion
                        break;
                    // Three Cid2 codes share this handling. Each one only reports SetSuccess text
                    // or the GetMsgByRTN message, with no button changes.
                    case 0x61:
                    case 0x63:
                    case 0xA5:
                        #region 均衡开关及均衡上限
                        _manualSendAnalysisResultMsg = "";
                        _manualSendAnalysisResultMsg = (rtn == 0x00) ? LanguagePack.GetLanguageText((int)LanguagePack.MessageInfo.SetSuccess, "设置成功") : GetMsgByRTN(rtn);
                        Response.Msg = _manualSendAnalysisResultMsg;
                        Response.ResponseResult = rtn == 0x00 ? RequestResult.Success : RequestResult.Fail;
                        _manualSendAnalysisResultMsg = "";
                        #endregion
                        break;
                    // An unrecognized Cid2 sets nothing in Response here and leaves all handling
                    // to Analysis_Manual_B.
                    default:
                        break;
                }
                // Analysis_Manual_B is reached for every Cid2 except 0x99 and 0x9F. This includes
                // codes already handled above, so both methods may act on one reply.
                Analysis_Manual_B(entity);
            }
            catch (System.Exception err)
            {
                // The error overwrites Response only while the request is still pending. A result
                // already set by a case above stays in place if Analysis_Manual_B throws
                // afterwards.
                if (Response.ResponseResult == RequestResult.Reqesting)
                {
                    Response.Msg = err.Message;
                    Response.ResponseResult = RequestResult.Error;
                }
            }
        }
        #endregion
        #endregion
    }
}
