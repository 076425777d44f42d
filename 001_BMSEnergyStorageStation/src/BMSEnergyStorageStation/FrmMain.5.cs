/*
 * Refreshes the main form's monitoring view from the per-address data in _collectedInfoDic and
 * drives manual register reads and writes over the serial port. It also lists serial ports, runs
 * the progress/link-status timer, starts and stops monitoring, and provides the ASCII checksum and
 * hex conversion helpers for frames. Manual sends run on the thread pool and pause monitoring
 * through MonitorPauseEvent until the reply has been waited for. Every UI change from a worker
 * thread goes through a setter that calls Invoke when needed. Shared flags such as
 * _hasMonitorStart, _hasDataRec, _finishReceived and _isManuallyAnalysisFinshed are set here or by
 * the receive side, and the wait loops poll them.
 */
using BMSEnergyStorageStation.Model;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Text;
using System.Drawing;
using System.Data.SQLite;
using System.Data;
using System.Configuration;

namespace BMSEnergyStorageStation
{
    public partial class FrmMain : FrmBase
    {

        #region 界面显示相关

        /// <summary>
        /// 根据配置显示数据到界面 
        /// </summary>
        private void ShowMonitorDataToUi(byte address)
        {

            #region 更新UI

            // Nothing is drawn unless monitoring is running, so a call that arrives after
            // monitoring stops leaves the last screen untouched.
            if (!_hasMonitorStart)
            {
                return;
            }
            // isAllAbort starts true and is cleared by any address that is not Abnormal;
            // hasSuccess needs at least one Normal. If a status is neither value, both flags can
            // be false and lblcomm keeps its previous text and colour.
            bool isAllAbort = true;//是否监控数据都是失败的
            bool hasSuccess = false;
            lock (_collectedInfoDic)
            {
                //自动轮询
                if (_isAutoPolling)
                {
                    // In auto polling every address from 1 to _pollingCount is checked, so the
                    // dictionary must hold a key for each of them or the indexer throws.
                    for (byte i = 1; i <= _pollingCount; i++)
                    {
                        if (_collectedInfoDic[i].CommStatus != EnumObj.CommunicationStatus.Abnormal)
                        {
                            isAllAbort = false;
                        }
                        if (_collectedInfoDic[i].CommStatus == EnumObj.CommunicationStatus.Normal)
                        {
                            hasSuccess = true;
                        }
                    }
                }
                else
                {
                    // Without auto polling only the selected address decides the link status.
                    isAllAbort = _collectedInfoDic[address].CommStatus == EnumObj.CommunicationStatus.Abnormal;
                    hasSuccess = _collectedInfoDic[address].CommStatus == EnumObj.CommunicationStatus.Normal;
                }
            }
            if (isAllAbort)
            {
                string tempstr = LanguagePack.GetLanguageText(65, "通讯失败");
                // The bar text is replaced with the "abnormal" text only when it is not already
                // showing the communication-failed text (key 65), so that message stays visible.
                if (GetControlText(pgbarDoing) != tempstr)
                {
                    LanguagePack.GetLanguageText(667, "异常", pgbarDoing);
                }
                LanguagePack.GetLanguageText(667, "异常", lblcomm);
                // Red is neither ControlDarkDark nor Highlight, so SetLabelColor only changes the
                // colour here and leaves the text set on the line above.
                SetLabelColor(lblcomm, Color.Red);
            }
            else if (hasSuccess)
            {
                LanguagePack.GetLanguageText(666, "正常", lblcomm);
                SetLabelColor(lblcomm, Color.Green);
            }
            if (!_isAutoPolling)
            {
                // For a single failed address, only the receive time is stamped and the method
                // returns, so the fields keep their last values rather than being blanked.
                if (isAllAbort)
                {
                    lock (_collectedInfoDic)
                    {
                        _collectedInfoDic[address].RecTime = DateTime.Now;
                    }
                    return;
                }
            }
            CollectedInfo _collectedInfo = new CollectedInfo();
            lock (_collectedInfoDic)
            {
                // The entry is fetched under the lock, but its fields are read below without
                // holding it.
                _collectedInfo = _collectedInfoDic[address];
            }
            try
            {
                #region Common

                // Every field below shows an empty string when IsLatest is false, so stale data is
                // blanked rather than shown.
                SetControlText(lblVersion, _collectedInfo.IsLatest ? _collectedInfo.Ver : "");
                SetControlText(lblBarcode, _collectedInfo.IsLatest ? _collectedInfo.Sn : "");
                SetControlText(lblPackSn, _collectedInfo.IsLatest ? _collectedInfo.PackSn : "");
                SetControlText(txtCurrent, _collectedInfo.IsLatest ? _collectedInfo.Current.ToString("f2") : "");
                SetControlText(txtVolt, _collectedInfo.IsLatest ? _collectedInfo.Voltage.ToString("f3") : "");
                SetControlText(txtSOC, _collectedInfo.IsLatest ? $"{_collectedInfo.Soc}" : "");
                SetControlText(txtSoh, _collectedInfo.IsLatest ? $"{_collectedInfo.Soh}" : "");
                // Remaining and full capacity are multiplied by 1000 and shown with default number
                // formatting.
                SetControlText(txtRemaining, _collectedInfo.IsLatest ? $"{_collectedInfo.RemainingCapacity * 1000}" : "");//剩余容量，Ah
                SetControlText(txtFull, _collectedInfo.IsLatest ? $"{_collectedInfo.FullChargedCapacity * 1000}" : "");//充满电容量，Ah
                SetControlText(txtCycle, _collectedInfo.IsLatest ? $"{_collectedInfo.CycleCount}" : "");//循环次数
                // Discharge totals are scaled by 0.001 and rounded to one decimal: DischargeAh
                // 12345 shows as "12.3".
                SetControlText(txtDischargeAH, _collectedInfo.IsLatest ? (_collectedInfo.DischargeAh * 0.001).ToString("f1") : "");//累计放电容量，:AH
                SetControlText(txtDischargeKwh, _collectedInfo.IsLatest ? (_collectedInfo.DischargeKwh * 0.001).ToString("f1") : "");//累计放电能量 :KW/h

                #endregion

                #region 温度

                //更新温度
                foreach (KeyValuePair<int, double?> pair in _collectedInfo.CellsTemperatureDic)
                {
                    // Controls.Find with false searches only the direct children of the
                    // temperature panel, so a text box nested in another container is not found
                    // and its value is skipped.
                    Control[] CN = tbpnTemp.Controls.Find("temp_TextBox" + pair.Key, false);
                    if (CN.Length > 0)
                    {
                        TextBox objTextBox = CN[0] as TextBox;
                        // A null temperature shows as an empty box rather than zero.
                        string temp = pair.Value == null ? "" : pair.Value.Value.ToString("f1");
                        SetControlText(objTextBox, _collectedInfo.IsLatest ? temp : "");
                    }
                }
                string tempMos = _collectedInfo.MosTemperature == null ? "" : _collectedInfo.MosTemperature.Value.ToString("f1");
                SetControlText(temp_MOS, _collectedInfo.IsLatest ? tempMos : "");//MOS温度

                string env = _collectedInfo.EnvironmentTemperature == null ? "" : _collectedInfo.EnvironmentTemperature.Value.ToString("f1");
                SetControlText(temp_Env, _collectedInfo.IsLatest ? env : "");//环境温度

                #endregion

                #region 单体电压

                //更新cell_TextBox的显示
                SetControlText(lblMaxV, _collectedInfo.IsLatest ? $"{_collectedInfo.MaxVolt.Value}" : "");
                // MaxVolt and MinVolt are read as a pair: Key is the cell number shown in the
                // CellNo label and Value is the voltage.
                SetControlText(lblMaxVolCellNo, _collectedInfo.IsLatest ? $"{_collectedInfo.MaxVolt.Key}" : "");
                SetControlText(lblMinV, _collectedInfo.IsLatest ? $"{_collectedInfo.MinVolt.Value}" : "");
                SetControlText(lblMinVolCellNo, _collectedInfo.IsLatest ? $"{_collectedInfo.MinVolt.Key}" : "");

                foreach (KeyValuePair<int, double?> pair in _collectedInfo.CellsVoltDic)
                {
                    // Cell voltage boxes are matched by the name "cell_TextBox" plus the
                    // dictionary key, so keys must line up with the box numbering.
                    Control[] CN = tbpnVolt.Controls.Find("cell_TextBox" + pair.Key, false);
                    if (CN.Length > 0)
                    {
                        TextBox objTextBox = CN[0] as TextBox;
                        SetControlText(objTextBox, _collectedInfo.IsLatest ? $"{pair.Value}" : "");
                    }
                }

                #endregion

                #region 更新均衡状态

                //更新均衡状态
                SetLabelVisible(lblBalance1, ((_collectedInfo.Balance_Low & 0x01) == 0x01) && _collectedInfo.IsLatest);
                // Balance_Low bits 0–7 map to balance labels 1–8 and Balance_Hig bits 0–7 to
                // labels 9–16. For example, Balance_Low 0x05 shows labels 1 and 3.
                SetLabelVisible(lblBalance2, ((_collectedInfo.Balance_Low & 0x02) == 0x02) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance3, ((_collectedInfo.Balance_Low & 0x04) == 0x04) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance4, ((_collectedInfo.Balance_Low & 0x08) == 0x08) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance5, ((_collectedInfo.Balance_Low & 0x10) == 0x10) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance6, ((_collectedInfo.Balance_Low & 0x20) == 0x20) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance7, ((_collectedInfo.Balance_Low & 0x40) == 0x40) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance8, ((_collectedInfo.Balance_Low & 0x80) == 0x80) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance9, ((_collectedInfo.Balance_Hig & 0x01) == 0x01) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance10, ((_collectedInfo.Balance_Hig & 0x02) == 0x02) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance11, ((_collectedInfo.Balance_Hig & 0x04) == 0x04) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance12, ((_collectedInfo.Balance_Hig & 0x08) == 0x08) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance13, ((_collectedInfo.Balance_Hig & 0x10) == 0x10) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance14, ((_collectedInfo.Balance_Hig & 0x20) == 0x20) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance15, ((_collectedInfo.Balance_Hig & 0x40) == 0x40) && _collectedInfo.IsLatest);
                SetLabelVisible(lblBalance16, ((_collectedInfo.Balance_Hig & 0x80) == 0x80) && _collectedInfo.IsLatest);
                #endregion

                #region 更新告警、保护、与故障

                // The flag strings are built elsewhere with a trailing comma after each item,
                // which is removed here. A null flag becomes an empty string.
                string warning = (_collectedInfo.WarningFlag ?? "").TrimEnd(new char[] { ',' });
                string protection = (_collectedInfo.ProtectionFlag ?? "").TrimEnd(new char[] { ',' });
                string fault = (_collectedInfo.FaultFlag ?? "").TrimEnd(new char[] { ',' });
                SetControlText(txtWarnig, _collectedInfo.IsLatest ? warning : "");
                SetControlText(txtProtected, _collectedInfo.IsLatest ? protection : "");
                SetControlText(txtFault, _collectedInfo.IsLatest ? fault : "");

                #endregion

                #region System_Status


                if (_collectedInfo != null)
                {
                    // The status byte is always applied, even when IsLatest is false. The block
                    // below then forces five of the labels back to the off colour, while the
                    // heater label keeps the state set from the byte.
                    ShowSystemStatus(_collectedInfo.SystemStatusByte);
                }
                #endregion
                if (!_collectedInfo.IsLatest)
                {
                    // ControlDarkDark also makes SetLabelColor swap the "on" text for the "off"
                    // text on these labels.
                    SetLabelColor(lblChargeMos, SystemColors.ControlDarkDark);
                    SetLabelColor(lblDisChargeMos, SystemColors.ControlDarkDark);
                    SetLabelColor(lblCharge, SystemColors.ControlDarkDark);
                    SetLabelColor(lblLimit, SystemColors.ControlDarkDark);
                    SetLabelColor(lblDisCharge, SystemColors.ControlDarkDark);
                }
            }
            catch (Exception ex)
            {
                // Any exception during the refresh is logged and swallowed, so one bad entry does
                // not stop later refreshes.
                _log.WriteErrorLog(ex.Message, ex);
            }

            #endregion
        }

        /// <summary>
        /// Builds a comma-separated list of warning texts. byte0 is read from bit 0 to bit 7 first,
        /// then byte1, so items appear in bit order. For example, byte0 0x05 with byte1 0 gives
        /// texts 159 and 161.
        /// </summary>
        private string ShowWarningFlag(byte byte1, byte byte0)
        {
            string warningflag = "";
            if ((byte0 & 0x01) == 0x01) { warningflag += LanguagePack.GetLanguageText(159) + ","; }
            if ((byte0 & 0x02) == 0x02) { warningflag += LanguagePack.GetLanguageText(160) + ","; }
            if ((byte0 & 0x04) == 0x04) { warningflag += LanguagePack.GetLanguageText(161) + ","; }
            if ((byte0 & 0x08) == 0x08) { warningflag += LanguagePack.GetLanguageText(162) + ","; }
            if ((byte0 & 0x10) == 0x10) { warningflag += LanguagePack.GetLanguageText(164) + ","; }
            if ((byte0 & 0x20) == 0x20) { warningflag += LanguagePack.GetLanguageText(164.1) + ","; }
            if ((byte0 & 0x40) == 0x40) { warningflag += LanguagePack.GetLanguageText(164.2) + ","; }
            if ((byte0 & 0x80) == 0x80) { warningflag += LanguagePack.GetLanguageText(164.3) + ","; }
            if ((byte1 & 0x01) == 0x01) { warningflag += LanguagePack.GetLanguageText(164.5) + ","; }
            if ((byte1 & 0x02) == 0x02) { warningflag += LanguagePack.GetLanguageText(164.6) + ","; }
            if ((byte1 & 0x04) == 0x04) { warningflag += LanguagePack.GetLanguageText(164.7) + ","; }
            if ((byte1 & 0x08) == 0x08) { warningflag += LanguagePack.GetLanguageText(164.8) + ","; }
            if ((byte1 & 0x10) == 0x10) { warningflag += LanguagePack.GetLanguageText(164.9) + ","; }
            if ((byte1 & 0x20) == 0x20) { warningflag += LanguagePack.GetLanguageText(164.11) + ","; }
            if ((byte1 & 0x40) == 0x40) { warningflag += LanguagePack.GetLanguageText(164.12) + ","; }
            if ((byte1 & 0x80) == 0x80) { warningflag += LanguagePack.GetLanguageText(164.13) + ","; }

            if (!string.IsNullOrEmpty(warningflag))
            {
                // Doubled commas are removed and the string is trimmed at both ends. If nothing
                // remains, the "none" text (659) is returned.
                warningflag = warningflag.Replace(",,", "");
                string tstr = warningflag.TrimEnd(new char[] { ',' });
                warningflag = tstr.TrimStart(new char[] { ',' });
            }
            warningflag = string.IsNullOrEmpty(warningflag) ? LanguagePack.GetLanguageText(659, "无") : warningflag;
            return warningflag.TrimEnd(new char[] { ',' });
        }
        /// <summary>
        /// Same scheme as the warning list, with the low byte read first. The high-byte keys run
        /// 171.5 down to 171.1 for bits 0–4, then 172 to 173.1.
        /// </summary>
        private string ShowProtectionFlag(byte bt1H, byte bt0low)
        {
            string ProtectionFlag = "";
            if ((bt0low & 0x01) == 0x01) { ProtectionFlag += LanguagePack.GetLanguageText(152) + ","; }
            if ((bt0low & 0x02) == 0x02) { ProtectionFlag += LanguagePack.GetLanguageText(153) + ","; }
            if ((bt0low & 0x04) == 0x04) { ProtectionFlag += LanguagePack.GetLanguageText(154) + ","; }
            if ((bt0low & 0x08) == 0x08) { ProtectionFlag += LanguagePack.GetLanguageText(155) + ","; }
            if ((bt0low & 0x10) == 0x10) { ProtectionFlag += LanguagePack.GetLanguageText(156) + ","; }
            if ((bt0low & 0x20) == 0x20) { ProtectionFlag += LanguagePack.GetLanguageText(157) + ","; }
            if ((bt0low & 0x40) == 0x40) { ProtectionFlag += LanguagePack.GetLanguageText(158) + ","; }
            if ((bt0low & 0x80) == 0x80) { ProtectionFlag += LanguagePack.GetLanguageText(158.1) + ","; }
            if ((bt1H & 0x01) == 0x01) { ProtectionFlag += LanguagePack.GetLanguageText(171.5) + ","; }
            if ((bt1H & 0x02) == 0x02) { ProtectionFlag += LanguagePack.GetLanguageText(171.4) + ","; }
            if ((bt1H & 0x04) == 0x04) { ProtectionFlag += LanguagePack.GetLanguageText(171.3) + ","; }
            if ((bt1H & 0x08) == 0x08) { ProtectionFlag += LanguagePack.GetLanguageText(171.2) + ","; }
            if ((bt1H & 0x10) == 0x10) { ProtectionFlag += LanguagePack.GetLanguageText(171.1) + ","; }
            if ((bt1H & 0x20) == 0x20) { ProtectionFlag += LanguagePack.GetLanguageText(172) + ","; }
            if ((bt1H & 0x40) == 0x40) { ProtectionFlag += LanguagePack.GetLanguageText(173) + ","; }
            if ((bt1H & 0x80) == 0x80) { ProtectionFlag += LanguagePack.GetLanguageText(173.1) + ","; }

            if (!string.IsNullOrEmpty(ProtectionFlag))
            {
                ProtectionFlag = ProtectionFlag.Replace(",,", "");
                string tstr = ProtectionFlag.TrimEnd(new char[] { ',' });
                ProtectionFlag = tstr.TrimStart(new char[] { ',' });
            }
            ProtectionFlag = string.IsNullOrEmpty(ProtectionFlag) ? LanguagePack.GetLanguageText(659, "无") : ProtectionFlag;
            return ProtectionFlag.TrimEnd(new char[] { ',' });
        }
        /// <summary>
        /// Bit 7 drives the heater label, bit 4 the limit label, bit 3 the discharge switch, bit 2
        /// the charge switch, bit 1 discharging and bit 0 charging. Bits 5 and 6 are not read.
        /// Highlight means on and ControlDarkDark means off, and SetLabelColor swaps the on/off
        /// text to match.
        /// </summary>
        private void ShowSystemStatus(byte bt1)
        {
            SetLabelColor(lblHeater, (bt1 & 0x80) == 0x80 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            SetLabelColor(lblLimit, (bt1 & 0x10) == 0x10 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            SetLabelColor(lblDisChargeMos, (bt1 & 0x08) == 0x08 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            SetLabelColor(lblChargeMos, (bt1 & 0x04) == 0x04 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            SetLabelColor(lblDisCharge, (bt1 & 0x02) == 0x02 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            SetLabelColor(lblCharge, (bt1 & 0x01) == 0x01 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
        }
        /// <summary>
        /// Only one fault byte is decoded, with bits 0–7 in order. Empty or comma-only results
        /// become the "none" text.
        /// </summary>
        private string ShowFaultFlag(byte fault_Low)
        {
            string FaultFlag = "";
            if ((fault_Low & 0x01) == 0x01) { FaultFlag += LanguagePack.GetLanguageText(165) + ","; }
            if ((fault_Low & 0x02) == 0x02) { FaultFlag += LanguagePack.GetLanguageText(166) + ","; }
            if ((fault_Low & 0x04) == 0x04) { FaultFlag += LanguagePack.GetLanguageText(167) + ","; }
            if ((fault_Low & 0x08) == 0x08) { FaultFlag += LanguagePack.GetLanguageText(167.1) + ","; }
            if ((fault_Low & 0x10) == 0x10) { FaultFlag += LanguagePack.GetLanguageText(168) + ","; }
            if ((fault_Low & 0x20) == 0x20) { FaultFlag += LanguagePack.GetLanguageText(169) + ","; }
            if ((fault_Low & 0x40) == 0x40) { FaultFlag += LanguagePack.GetLanguageText(170) + ","; }
            if ((fault_Low & 0x80) == 0x80) { FaultFlag += LanguagePack.GetLanguageText(171) + ","; }
            if (!string.IsNullOrEmpty(FaultFlag))
            {
                FaultFlag = FaultFlag.Replace(",,", "");
                string tstr = FaultFlag.TrimEnd(new char[] { ',' });
                FaultFlag = tstr.TrimStart(new char[] { ',' });
            }
            FaultFlag = string.IsNullOrEmpty(FaultFlag) ? LanguagePack.GetLanguageText(659, "无") : FaultFlag;

            return FaultFlag.TrimEnd(new char[] { ',' });
        }
        #endregion

        #region 监控发送

        /// <summary>
        /// Wait used by the monitor loop. It gives the device 110 ms to start answering, then 500
        /// ms to finish the frame. The result is TimeOut when no byte arrived, Fail when data
        /// arrived but _finishReceived stayed false, and Success otherwise.
        /// </summary>
        private ResponseInfo WaitForFinish_Monitor()
        {
            ResponseInfo responseInfo = new ResponseInfo();

            #region 无数据响应

            DateTime dtTimeOut = DateTime.Now.AddMilliseconds(110);
            // Both loops also stop as soon as _hasMonitorStart is cleared, so stopping monitoring
            // cuts a pending wait short.
            while (DateTime.Now < dtTimeOut && _hasMonitorStart && !_hasDataRec)
            {
                Thread.Sleep(1);
            }

            #endregion


            if (_hasDataRec)
            {
                #region 有数据

                DateTime dttimeout = DateTime.Now.AddMilliseconds(500);
                while (!_finishReceived && DateTime.Now < dttimeout && _hasMonitorStart)
                {
                    Thread.Sleep(1);
                }
                responseInfo.Result = _finishReceived ? EnumObj.RequestResult.Success : EnumObj.RequestResult.Fail;
                #endregion

                // The flag is left true after the wait, whichever way it ended.
                _finishReceived = true;
            }
            else
            {
                responseInfo.Result = EnumObj.RequestResult.TimeOut;
            }
            return responseInfo;
        }
        /// <summary>
        /// Wait used for manual commands. It allows 1500 ms for the first byte, then waitTime
        /// milliseconds for the reply to be analysed. On Success, the parsed _responseInfo is
        /// passed back as ResultInfo.
        /// </summary>
        private ResponseInfo WaitForFinish_Manually(int waitTime)
        {
            ResponseInfo responseInfo = new ResponseInfo();
            #region 无数据响应

            DateTime dtTimeOut = DateTime.Now.AddMilliseconds(1500);
            while (!_hasDataRec && DateTime.Now < dtTimeOut)
            {
                Thread.Sleep(1);
            }

            #endregion
            if (_hasDataRec)
            {
                #region 有数据
                DateTime dttimeout = DateTime.Now.AddMilliseconds(waitTime);
                // This loop waits for the analysis flag, and success is decided by it. A frame
                // that was received but not yet analysed when waitTime runs out counts as
                // TimeOut.
                while (!_isManuallyAnalysisFinshed && DateTime.Now < dttimeout)
                {
                    Thread.Sleep(1);
                }

                if (_isManuallyAnalysisFinshed)
                {
                    #region 全部响应完成

                    responseInfo.ResultInfo = _responseInfo;
                    responseInfo.Result = EnumObj.RequestResult.Success;

                    #endregion
                }
                else
                {
                    responseInfo.Result = EnumObj.RequestResult.TimeOut;
                }
                #endregion
            }
            else
            {
                // No data in 1500 ms is reported the same way as a late analysis: TimeOut.
                responseInfo.Result = EnumObj.RequestResult.TimeOut;
            }

            return responseInfo;
        }

        #endregion

        #region 手动发送

        /// <summary>
        /// 串口，发送指令
        /// </summary>
        private void ManualSendCmd(SenderInfo sendInfo, int waitTime)
        {

            // Runs on a worker thread. It shows a waiting message, pauses monitoring, sends the
            // command, reports the outcome, and always resumes monitoring in the finally block.
            try
            {
                string strOrder = LanguagePack.GetLanguageText(592, "正在执行中，请稍候...");

                ShowWaiting(strOrder);

                // Resetting the event blocks the progress timer callback and any other code that
                // waits on MonitorPauseEvent, until Set is called below.
                MonitorPauseEvent.Reset();

                if (_hasMonitorStart)
                {
                    // While monitoring is running, 800 ms pass before the port is used, giving the
                    // monitor cycle time to reach the pause.
                    Thread.Sleep(800);
                }
                ResponseInfo responseInfo = SerialPortPortSend(sendInfo, waitTime);

                if (responseInfo.Result == EnumObj.RequestResult.Success)
                {
                    // A successful exchange can still carry a device error text in
                    // _manuallyResponseErrorMsg, and that text is shown instead of the read/write
                    // success message.
                    if (string.IsNullOrEmpty(_manuallyResponseErrorMsg))
                    {
                        strOrder = "";
                        // For a mode other than Read or Write, strOrder stays empty and an empty
                        // message is shown.
                        switch (sendInfo.CmdModeWriteOrRead)
                        {
                            case EnumObj.Mode.Read:
                                {
                                    strOrder = LanguagePack.GetLanguageText(541, "读取完成。");
                                    break;
                                }
                            case EnumObj.Mode.Write:

                                {
                                    strOrder = LanguagePack.GetLanguageText(543, "设置成功。");
                                    break;
                                }

                        }
                        ShowWaiting(strOrder);
                    }
                    else
                    {
                        ShowWaiting(_manuallyResponseErrorMsg);
                    }
                }
                else
                {
                    ShowWaiting(LanguagePack.GetLanguageText(79, "通讯超时"));
                }

                CloseWaiting();
            }
            finally
            {
                // The 50 ms pause runs before monitoring resumes, even when the send throws.
                Thread.Sleep(50);
                MonitorPauseEvent.Set();
            }
        }

        /// <summary>
        /// Checks the port first and shows a message box on the UI thread if it is closed.
        /// Otherwise it queues a read with command byte 0x03 on the thread pool, so the waits in
        /// ManualSendCmd do not block the form. The reply gets 1000 ms to be analysed.
        /// </summary>
        private void ManualRegisters_Read(ushort startAddress, byte registerNum, byte controllerAddress)
        {

            if (!bms_SerialPort.IsOpen)
            {
                CloseWaiting();
                string strshow = LanguagePack.GetLanguageText(30, "请先打开串口");
                CommonMethod.MessageBox(this, strshow);
                Activate();
                return;
            }

            //读操作
            SenderInfo sendInfo = new SenderInfo
            {
                Cmd = 0x03,
                RegisterStartAddress = startAddress,
                RegisterNum = registerNum,
                CmdType = EnumObj.CmdType.Manually,
                ControllerAddress = controllerAddress
            };

            ThreadPool.QueueUserWorkItem((_) =>
            {
                ManualSendCmd(sendInfo, 1000);
            });
            Thread.Sleep(1);
        }

        /// <summary>
        /// Write counterpart of the read method, using command byte 0x10, Write mode and the
        /// caller's register bytes. The reply gets 1100 ms to be analysed.
        /// </summary>
        private void ManualRegisters_Write(ushort startAddress, byte registerNum, byte controllerAddress, byte[] registerByteList)
        {

            if (!bms_SerialPort.IsOpen)
            {
                CloseWaiting();
                string strshow = LanguagePack.GetLanguageText(30, "请先打开串口");
                CommonMethod.MessageBox(this, strshow);
                Activate();
                return;
            }

            //写操作
            SenderInfo sendInfo = new SenderInfo
            {
                Cmd = 0x10,
                RegisterStartAddress = startAddress,
                RegisterNum = registerNum,
                CmdType = EnumObj.CmdType.Manually,
                CmdModeWriteOrRead = EnumObj.Mode.Write,
                ControllerAddress = controllerAddress,
                WriteRegisterBytes = registerByteList
            };

            ThreadPool.QueueUserWorkItem((_) =>
            {
                ManualSendCmd(sendInfo, 1100);
            });
            Thread.Sleep(1);
        }

        #endregion

        #region 串口实现方法

        /// <summary>
        /// Returns the number of ports found. When called from another thread it runs itself on the
        /// combo box's thread through Invoke and passes the count back. The first port is selected
        /// when any exist.
        /// </summary>
        private int ShowPorts()
        {
            if (cmbPort.InvokeRequired)
            {
                ShowPortsCallBack d = new ShowPortsCallBack(ShowPorts);
                return (int)cmbPort.Invoke(d);
            }
            else
            {
                String[] ports = SerialPort.GetPortNames();
                cmbPort.Items.Clear();
                foreach (string comPort in ports)
                {
                    cmbPort.Items.Add(comPort);
                }
                if (ports.Length > 0)
                {
                    cmbPort.SelectedIndex = 0;
                }
                return ports.Length;
            }
        }

        /// <summary>
        /// Marks that a connection attempt is in progress and resets the attempt counter to 1. It
        /// shows the optional message for 1.5 s, then refreshes the port list and warns when the
        /// list is empty.
        /// </summary>
        private void TryConnected(string connectMsg = null)
        {
            _isTryContect = true;

            _tryConnectedCount = 1;
            if (!string.IsNullOrEmpty(connectMsg))
            {
                ShowWaiting(connectMsg);
                Thread.Sleep(1500);
                CloseWaiting();
            }
            int ports = this.ShowPorts();
            if (ports < 1)
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(7, "没有串口..."));
                Activate();
            }
        }
        /// <summary>
        /// 串口通讯时，显示进度
        /// </summary>
        private void StartProgressBarTimer()
        {
            // One-shot timer: the first call fires after 100 ms, and each callback re-arms it in
            // its finally block, so calls never overlap.
            TimerCallback timerDelegate = new TimerCallback(ProgressBarTimerCall);
            _progressBarTimer = new System.Threading.Timer(timerDelegate);
            _progressBarTimer.Change(100, Timeout.Infinite);
        }

        /// <summary>
        /// 定时显示与检测监控模块状态
        /// </summary>
        /// <param name="obj"></param>
        private void ProgressBarTimerCall(object obj)
        {
            try
            {
                // Blocks while a manual command has monitoring paused. The timer is re-armed only
                // after this returns.
                MonitorPauseEvent.WaitOne();
                //1、获取通讯状态
                //2、更新状态显示
                if (_hasMonitorStart && (DateTime.Now - _lastRecieveTime).TotalMilliseconds < 1500)
                {
                    // Data received within the last 1500 ms counts as a live link: the miss
                    // counter is cleared and the bar advances.
                    _progressTimeOutNum = 0;
                    SetProgressBarValue();
                }
                else
                {
                    if (_hasMonitorStart)
                    {
                        _progressTimeOutNum++;
                        // 1000 / 6 is integer division, giving 166. The link label turns red on
                        // the 167th consecutive miss, which is roughly 83 seconds at about 500 ms
                        // per tick, and the count then restarts.
                        if (_progressTimeOutNum > 1000 / 6)
                        {
                            _progressTimeOutNum = 0;
                            LanguagePack.GetLanguageText(595, "无效", lblUSB);
                            SetControlForeColor2(lblUSB, Color.Red);
                        }
                        if (_progressTimeOutNum > 10000)
                        {
                            _progressTimeOutNum = 0;
                        }
                    }
                    else
                    {
                        _progressTimeOutNum = 0;
                    }
                }
            }
            finally
            {
                // Re-arming in finally keeps the timer running every 500 ms even if the body
                // throws.
                _progressBarTimer.Change(500, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 设置进度条的值
        /// 
        /// </summary>
        private void SetProgressBarValue()
        {
            if (this.pgbarDoing.InvokeRequired)
            {
                ToolStripProgressBarCallback d = new ToolStripProgressBarCallback(SetProgressBarValue);
                this.pgbarDoing.Invoke(d);
            }
            else
            {
                // The bar steps up to Maximum, stays there for one extra call, then restarts at 1.
                // _isFirstMaxValOfCycle tracks which of the two calls at the top is current.
                if (pgbarDoing.Value < pgbarDoing.Maximum)
                {
                    pgbarDoing.PerformStep();
                }
                else
                {
                    if (_isFirstMaxValOfCycle)
                    {
                        pgbarDoing.Value = pgbarDoing.Maximum;
                        _isFirstMaxValOfCycle = false;
                    }
                    else
                    {
                        pgbarDoing.Value = 1;
                        _isFirstMaxValOfCycle = true;
                    }
                }
            }
        }

        /// <summary>
        /// 设置标签颜色
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="color"></param>
        private void SetLabelColor(Control ctrl, Color color)
        {
            // Colour setter that also keeps on/off wording in step with the colour.
            // ControlDarkDark replaces the "on" text with "off" and Highlight does the reverse.
            // Any other colour, such as Red or Green, only changes ForeColor.
            if (ctrl.InvokeRequired)
            {
                LabelColorCallback d = new LabelColorCallback(SetLabelColor);
                ctrl.Invoke(d, new object[] { ctrl, color });
            }
            else
            {
                ctrl.ForeColor = color;
                if (color == SystemColors.ControlDarkDark)
                {
                    ctrl.Text = ctrl.Text.Replace(LanguagePack.GetLanguageText(118, "开"), LanguagePack.GetLanguageText(29, "关"));
                }
                else if (color == SystemColors.Highlight)
                {
                    ctrl.Text = ctrl.Text.Replace(LanguagePack.GetLanguageText(29, "关"), LanguagePack.GetLanguageText(118, "开"));
                }
            }
        }
        /// <summary>
        /// Plain cross-thread ForeColor setter with no text change, used where the label text must
        /// not be touched.
        /// </summary>
        private void SetControlForeColor2(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                LabelColorCallback d = new LabelColorCallback(SetControlForeColor2);
                ctrl.Invoke(d, new object[] { ctrl, color });
            }
            else
            {
                ctrl.ForeColor = color;
            }
        }
        /// <summary>
        /// Static cross-thread BackColor setter that uses the same delegate type as the fore-colour
        /// setters.
        /// </summary>
        private static void SetControlBackColor(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                LabelColorCallback d = new LabelColorCallback(SetControlBackColor);
                ctrl.Invoke(d, new object[] { ctrl, color });
            }
            else
            {
                ctrl.BackColor = color;
            }
        }
        #endregion

        #region 自动通讯（开启/关闭）

        /// <summary>
        /// Toggles monitoring. It runs on the form's thread, marshalling itself through this.Invoke
        /// when called from the thread pool.
        /// </summary>
        private void StartOrStopListen()
        {
            if (btnListen.InvokeRequired)
            {
                StartOrStopListenCallBack d = new StartOrStopListenCallBack(StartOrStopListen);
                this.Invoke(d);
            }
            else
            {
                if (_hasMonitorStart) //停止轮询
                {
                    // The flag is cleared first so that the monitor wait loops and
                    // ShowMonitorDataToUi stop right away. The address combo box is re-enabled
                    // because an address can be chosen again once polling has stopped.
                    _hasMonitorStart = false;
                    LanguagePack.GetLanguageText(4, "停止监控", pgbarDoing); //停止监控
                    LanguagePack.GetLanguageText(4, "停止监控", lblcomm);  //停止监控
                    LanguagePack.GetLanguageText(3, "启动监控", btnListen);//启动监控
                    btnListen.ForeColor = SystemColors.MenuText;
                    btnListen.BackColor = Color.FromArgb(192, 64, 0);
                    
                    cmbxControllerAddress.Enabled = true;
                }
                else
                {
                    if (bms_SerialPort.IsOpen)
                    {
                        // The communication status and the monitor request are set up before
                        // _hasMonitorStart is set, so the first poll uses the configured start
                        // address and register count.
                        CommStatusInit();
                        LanguagePack.GetLanguageText(3, "启动监控", pgbarDoing); //启动监控
                        LanguagePack.GetLanguageText(3, "启动监控", lblcomm);  //启动监控
                        LanguagePack.GetLanguageText(4, "停止监控", btnListen); //停止监控
                        btnListen.ForeColor = SystemColors.MenuBar;
                        btnListen.BackColor = Color.Green; 
                        cmbxControllerAddress.Enabled = false;
                        MonitorSenderInfoInit();
                        _hasMonitorStart = true;
                    }
                    else
                    {
                        // With the port closed, the message depends on the button caption. If the
                        // button still reads "close port", the port is reported missing; otherwise
                        // the user is asked to open it.
                        if (btnOpenOrClose.Text ==
                            LanguagePack.GetLanguageText(2, "关闭串口"))
                        {
                            CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(7, "没有串口..."));
                        }
                        else
                        {
                            string strshow = LanguagePack.GetLanguageText(30, "请先打开串口");
                            CommonMethod.MessageBox(this, strshow);
                        }
                        Activate();
                    }
                }
            }
        }
        private void btnStartOrStopListen_Click(object sender, EventArgs e)
        {
            // The toggle is queued so the click handler returns at once. StartOrStopListen then
            // marshals back to the UI thread itself.
            ThreadPool.QueueUserWorkItem((_) =>
            {
                StartOrStopListen();//是否开启轮询
            });
            Thread.Sleep(1);
        }

        /// <summary>
        /// Prepares a monitoring run. It resets the UI-show event and counters and marks the first
        /// cycle. It then builds the read request (command 0x03) from the "start" and "cNum" app
        /// settings.
        /// </summary>
        private void MonitorSenderInfoInit()
        {
            uiShowPauseEvent.Reset();
            _uiShowCount = 0;
            _monitorCount = 0;
            _isFirstStartMonitor = true;
            // TryParse leaves 0 when a setting is missing or invalid. cNum parses as a byte, so a
            // value above 255 also gives 0.
            ushort.TryParse(ConfigurationManager.AppSettings["start"] ?? "", out _startAddrCongfig);
            byte.TryParse(ConfigurationManager.AppSettings["cNum"] ?? "", out _registerCountConfig);
            MonitorSenderInfo.CmdType = EnumObj.CmdType.Monitor;
            MonitorSenderInfo.Cmd = 0x03;
            MonitorSenderInfo.RegisterStartAddress = _startAddrCongfig;
            MonitorSenderInfo.RegisterNum = _registerCountConfig;
        }

        #region 其他

        /// <summary>
        /// 根据数组chk的start位置开始，长度leng，求出数值和，再取补码得出
        /// 检验和，以ASCII码的形式输出。
        /// </summary>
        /// <param name="chk"></param>
        /// <param name="start"></param>
        /// <param name="leng"></param>
        /// <returns></returns>
        public byte[] ChkSum(byte[] chk, int start, int leng)
        {
            // Adds leng bytes from start, keeping the running sum to 16 bits, then takes the two's
            // complement and returns it as four uppercase hex ASCII characters. For example, bytes
            // 0x01 and 0x03 sum to 4, and the complement 0xFFFC is returned as "FFFC".
            int chksum = 0;

            for (int i = 0; i < leng; i++)
            {
                chksum = (ushort)(chk[i + start] + chksum);
            }

            string hex = ((ushort)(~(chksum % 65536) + 1)).ToString("X4");

            return Encoding.ASCII.GetBytes(hex);
        }
        /// <summary>
        /// 根据返回数据验证检验码是否正确。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ChkResponseData(byte[] data)
        {

            /*
             * 响应明细=1 字节（读写命令）+1 字节（设备 ID）+1 字节（功能码） + 1字节（数据长度）+ N 字节（数据域）+ 2 字节（校验和）
              */

            int chksum = 0;
            // Layout assumed here: the last byte is a terminator and the four bytes before it hold
            // the ASCII checksum. For a 14-byte frame, indexes 9–12 are compared, and bytes 1–8
            // are summed.
            string chkStr = Encoding.ASCII.GetString(data, data.Length - 5, 4);
            // The sum starts at index 1, skipping the leading start byte, and stops before the
            // checksum characters. The computed value must match the received text exactly,
            // including case.
            for (int i = 1; i < data.Length - 5; i++)
            {
                chksum = (ushort)(data[i] + chksum);
            }

            string hex = ((ushort)(~(chksum % 65536) + 1)).ToString("X4");
            return hex == chkStr;
        }

        /// <summary>
        /// 将ASCII码得响应数据，转换成16进制数据，队列这取得数据 ，01030059000BDA08 得到的数据为 010330590B96BA08 (减少一半)
        /// 转换公式，将{0x31,0x41}转换成 0x1A  等于 A=0x41-0x37，1=0x31-0x30，所以将两个ASCII数值组合得到一个新字节数值
        /// </summary>
        /// <param name="responseData"></param>
        /// <returns></returns>
        public byte[] Ascii2Hex(byte[] responseData)
        {
            // The first and last bytes are kept as they are. Each pair of ASCII hex characters
            // between them becomes one byte, so an 18-byte frame with 16 hex characters yields 10
            // bytes.
            List<byte> listData = new List<byte>
             {
                  responseData[0]//取第一个符号
             };

            for (int i = 1; i < responseData.Length - 1; i += 2)
            {
                listData.Add(GetValByASCII(responseData, i));
            }

            listData.Add(responseData[responseData.Length - 1]);

            return listData.ToArray();
        }

        /// <summary>
        /// 取得数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        private byte GetValByASCII(byte[] data, int start)
        {
            // Characters below 0x40 are treated as digits (minus 0x30) and characters above it as
            // uppercase letters (minus 0x37). For example, "1A" gives (0x31−0x30)<<4 + (0x41−0x37)
            // = 0x1A. A character of exactly 0x40 adds nothing.
            byte value = 0x00;

            if ((data[start]) < 0x40)
            {
                value = (byte)((data[start] - 0x30) << 4);
            }
            if ((data[start]) > 0x40)
            {
                value = (byte)((data[start] - 0x37) << 4);
            }

            if (data[start + 1] < 0x40)
            {
                value = (byte)(value + (data[start + 1] - 0x30));
            }
            if (data[start + 1] > 0x40)
            {
                value = (byte)(value + (data[start + 1] - 0x37));
            }

            return value;
        }

        private void btnOpenCloseSerialPort_Click(object sender, EventArgs e)
        {
            // Opening and closing is handled by OpenOrClosePort.
            OpenOrClosePort();
        }
        #endregion
    }

    #endregion
}
