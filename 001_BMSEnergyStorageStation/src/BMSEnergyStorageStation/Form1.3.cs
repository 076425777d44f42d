/*
 * Handles the serial-link side of the battery monitoring form. It decodes status bytes into
 * localized text and label colors, and sends manual read (command 3) and write (command 16)
 * requests on pool threads. While a manual request runs, the monitor loops are paused through
 * MonitorPauseEvent. It also builds and checks four-character ASCII hex checksums. It runs several
 * one-shot System.Threading.Timer loops (receive, monitor send, UI refresh, progress bar, grid
 * view, database save), each of which re-arms itself in a finally block. The loops share
 * _hasMonitorStart, the receive flags, and the locked row and entity queues.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using Timer = System.Threading.Timer;


namespace BMSEnergyStorageStation
{
    public partial class Form1 : FrmBase
    {
        /// <summary>
        /// Builds a comma-separated list of localized texts, one for each set bit. The low byte's
        /// bits 0 to 7 are checked first, then the high byte's, so the order follows bit order. For
        /// example, bt0low 0x05 and bt1H 0x20 give the texts for keys 152, 154 and 172 in that
        /// order. When no bit is set, the result is text 659, whose default is "无".
        /// </summary>
        private string ShowProtectionFlag(byte bt1H, byte bt0low)
        {
            string res = "";
            // Comparing with 1 works the same as comparing with 0x01, because the mask leaves only
            // bit 0.
            if ((bt0low & 0x01) == 1)
            {
                res += LanguagePack.GetLanguageText(152, null, null) + ",";
            }
            if ((bt0low & 0x02) == 0x02)
            {
                res += LanguagePack.GetLanguageText(153, null, null) + ",";
            }
            if ((bt0low & 0x04) == 0x04)
            {
                res += LanguagePack.GetLanguageText(154, null, null) + ",";
            }
            if ((bt0low & 0x08) == 0x08)
            {
                res += LanguagePack.GetLanguageText(155, null, null) + ",";
            }
            if ((bt0low & 0x10) == 0x10)
            {
                res += LanguagePack.GetLanguageText(156, null, null) + ",";
            }
            if ((bt0low & 0x20) == 0x20)
            {
                res += LanguagePack.GetLanguageText(157, null, null) + ",";
            }
            if ((bt0low & 0x40) == 0x40)
            {
                res += LanguagePack.GetLanguageText(158, null, null) + ",";
            }
            if ((bt0low & 0x80) == 0x80)
            {
                // Keys can be fractional (158.1), so GetLanguageText takes a numeric key that is
                // not limited to whole numbers.
                res += LanguagePack.GetLanguageText(158.1, null, null) + ",";
            }
            // For high-byte bits 0 to 4 the keys run downward from 171.5 to 171.1, so bit 0 maps
            // to 171.5 and bit 4 to 171.1.
            if ((bt1H & 0x01) == 0x01)
            {
                res += LanguagePack.GetLanguageText(171.5, null, null) + ",";
            }
            if ((bt1H & 0x02) == 0x02)
            {
                res += LanguagePack.GetLanguageText(171.4, null, null) + ",";
            }
            if ((bt1H & 0x04) == 4)
            {
                res += LanguagePack.GetLanguageText(171.3, null, null) + ",";
            }
            if ((bt1H & 0x08) == 0x08)
            {
                res += LanguagePack.GetLanguageText(171.2, null, null) + ",";
            }
            if ((bt1H & 0x10) == 0x10)
            {
                res += LanguagePack.GetLanguageText(171.1, null, null) + ",";
            }
            if ((bt1H & 0x20) == 0x20)
            {
                res += LanguagePack.GetLanguageText(172, null, null) + ",";
            }
            if ((bt1H & 0x40) == 0x40)
            {
                res += LanguagePack.GetLanguageText(173, null, null) + ",";
            }
            if ((bt1H & 0x80) == 0x80)
            {
                res += LanguagePack.GetLanguageText(173.1, null, null) + ",";
            }
            if (!string.IsNullOrEmpty(res))
            {
                // A doubled comma only appears when a looked-up text is empty. This Replace
                // deletes both characters of each pair, and the trims then drop any separator left
                // at either end.
                res = res.Replace(",,", "");
                res = res.TrimEnd(',').TrimStart(',');
            }
            // The final TrimEnd also runs on the fallback text, so a fallback ending in a comma
            // would lose it too.
            return (string.IsNullOrEmpty(res) ? LanguagePack.GetLanguageText(659, "无", null) : res).TrimEnd(',');
        }
        /// <summary>
        /// 显示系统状态
        /// </summary>
        /// <param name="bt1"></param>
        private void ShowSystemStatus(byte bt1)
        {
            //加热器开:0x80
            SetLabelColor(lblHeater, ((byte)(bt1 & 0x80)) == 0x80 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            //限流控制器开:0x10
            SetLabelColor(lblLimit, ((byte)(bt1 & 0x10)) == 0x10 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            //放电MOS开:0x08
            SetLabelColor(lblDisChargeMos, ((byte)(bt1 & 0x08)) == 0x08 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            // The on and off buttons are always enabled opposite to each other. Only the command
            // that changes the current discharge MOS state can be clicked. For example, bit 0x08
            // set disables "on" and enables "off".
            if (((byte)(bt1 & 0x08)) == 0x08)
            {
                SetControlEnable(btnDisCharMosOn, false);
                SetControlEnable(btnDisCharMosOff, true);
            }
            else
            {
                SetControlEnable(btnDisCharMosOn, true);
                SetControlEnable(btnDisCharMosOff, false);
            }
            //充电MOS开:0x04
            SetLabelColor(lblChargeMos, ((byte)(bt1 & 0x04)) == 0x04 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            // Same rule for the charge MOS, driven by bit 0x04.
            if (((byte)(bt1 & 0x04)) == 0x04)
            {
                SetControlEnable(btnCharMosOn, false);
                SetControlEnable(btnCharMosOff, true);
            }
            else
            {
                SetControlEnable(btnCharMosOn, true);
                SetControlEnable(btnCharMosOff, false);
            }
            //放电开关开:0x02
            SetLabelColor(lblDisCharge, ((byte)(bt1 & 0x02)) == 0x02 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
            //充电开关开:0x01
            SetLabelColor(lblCharge, ((byte)(bt1 & 0x01)) == 1 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
        }

        /// <summary>
        /// 显示故障状态
        /// </summary>
        /// <param name="byte0"></param>
        private string ShowFaultFlag(byte byte0)
        {
            // Uses the same pattern as ShowProtectionFlag but reads a single byte. Bits 0 to 7 map
            // in order to keys 165, 166, 167, 167.1 and 168 to 171, and the result falls back to
            // text 659 when nothing is set.
            string res = "";
            if ((byte0 & 0x01) == 0x01)
            {
                res += LanguagePack.GetLanguageText(165, null, null) + ",";
            }
            if ((byte0 & 0x02) == 0x02)
            {
                res += LanguagePack.GetLanguageText(166, null, null) + ",";
            }
            if ((byte0 & 0x04) == 0x04)
            {
                res += LanguagePack.GetLanguageText(167, null, null) + ",";
            }
            if ((byte0 & 0x08) == 0x08)
            {
                res += LanguagePack.GetLanguageText(167.1, null, null) + ",";
            }
            if ((byte0 & 0x10) == 0x10)
            {
                res += LanguagePack.GetLanguageText(168, null, null) + ",";
            }
            if ((byte0 & 0x20) == 0x20)
            {
                res += LanguagePack.GetLanguageText(169, null, null) + ",";
            }
            if ((byte0 & 0x40) == 0x40)
            {
                res += LanguagePack.GetLanguageText(170, null, null) + ",";
            }
            if ((byte0 & 0x80) == 0x80)
            {
                res += LanguagePack.GetLanguageText(171, null, null) + ",";
            }
            if (!string.IsNullOrEmpty(res))
            {
                res = res.Replace(",,", "");
                res = res.TrimEnd(',').TrimStart(',');
            }
            return (string.IsNullOrEmpty(res) ? LanguagePack.GetLanguageText(659, "无", null) : res).TrimEnd(',');
        }

        #region 数据接收和分析-等回复用
        /// <summary>
        /// Waits in two phases. The first waits up to 110 ms for _hasDataRec. The second, entered
        /// only if data arrived, waits up to 500 ms for _finishReceived. Both phases end early once
        /// _hasMonitorStart turns false. The result is TimeOut when no data arrived, Success when
        /// parsing finished, and Error otherwise. The method never clears _hasDataRec, so the flags
        /// must already be cleared before the request is sent.
        /// </summary>
        private EnumObj.RequestResult WaitForFinish_Monitor()
        {
            EnumObj.RequestResult _requestResult = EnumObj.RequestResult.None;

            DateTime timeOutOne = DateTime.Now.AddMilliseconds(110);
            //等到110ms
            while (DateTime.Now < timeOutOne && _hasMonitorStart && !_hasDataRec)
            {
                // Polls with 1 ms sleeps because the flags are set by the receive path on another
                // thread. The longest wait here is about 110 ms plus 500 ms.
                Thread.Sleep(1);
            }

            if (_hasDataRec)
            {
                DateTime timeOutTwo = DateTime.Now.AddMilliseconds(500);
                //收到数据开始解析，等到全部解析完成，最多等0.5秒
                while (!_finishReceived && DateTime.Now < timeOutTwo && _hasMonitorStart)
                {
                    Thread.Sleep(1);
                }
                _requestResult = _finishReceived ? EnumObj.RequestResult.Success : EnumObj.RequestResult.Error;
                // Runs after the result has been taken, so a later check of _finishReceived sees
                // it as finished even when this wait ended in Error.
                _finishReceived = true;
            }
            else
            {
                _requestResult = EnumObj.RequestResult.TimeOut;
            }
            return _requestResult;
        }

        /// <summary>
        /// 等接收数据解析
        /// </summary>
        /// <returns></returns>
        private EnumObj.RequestResult WaitForFinish_Manually(int waitTime)
        {
            // Unlike WaitForFinish_Monitor, neither loop tests _hasMonitorStart. Manual requests
            // therefore wait the full time even with monitoring off: up to 1500 ms for data, then
            // up to waitTime ms for _isManuallyAnalysisFinshed.
            EnumObj.RequestResult _requestResult = EnumObj.RequestResult.None;

            DateTime timeOutOne = DateTime.Now.AddMilliseconds(1500);
            //等到1500ms
            while (!_hasDataRec && DateTime.Now < timeOutOne)
            {
                Thread.Sleep(1);
            }

            if (_hasDataRec)
            {
                DateTime timeOutTwo = DateTime.Now.AddMilliseconds(waitTime);
                //收到数据开始解析，等到全部解析完成，最多等waitTime毫秒
                while (!_isManuallyAnalysisFinshed && DateTime.Now < timeOutTwo)
                {
                    Thread.Sleep(1);
                }
                // Error means a reply arrived but its parsing did not finish within waitTime.
                _requestResult = _isManuallyAnalysisFinshed ? EnumObj.RequestResult.Success : EnumObj.RequestResult.Error;
            }
            else
            {
                _requestResult = EnumObj.RequestResult.TimeOut;
            }
            return _requestResult;
        }
        #endregion 数据接收和分析-等回复用

        #region 手动部分
        /// <summary>
        /// Runs on a pool thread queued by ManualRegisters_Read or ManualRegisters_Write. It shows
        /// a waiting message, pauses the monitor loops, sends, and then reports the outcome.
        /// </summary>
        private void ManualSendCmd(SenderInfo sendInfo, int waitTime)
        {
            try
            {
                // Cleared before sending so that any message found after the send belongs to this
                // request's reply.
                _manuallyResponseErrorMsg = "";
                string sendingmsg = LanguagePack.GetLanguageText(592, "正在执行中，请稍候...", null);
                ShowWaiting(sendingmsg);
                // Resetting the event blocks MonitorSendTimerCall, UiShowTimerCall and
                // ProgressBarTimerCall at their WaitOne until the finally block sets it again, so
                // monitor polling cannot interleave with this request.
                MonitorPauseEvent.Reset();
                if (_hasMonitorStart)
                {
                    // With monitoring on, the paused loop may be partway through an exchange. The
                    // 800 ms delay keeps this send from overlapping it. With monitoring off, the
                    // send starts at once.
                    Thread.Sleep(800);
                }
                EnumObj.RequestResult requestResult = SerialPortPortSend(sendInfo, waitTime);//发送
                // Any result other than Success (TimeOut, Error or None) is reported with text 79,
                // whose default means a communication timeout.
                if (requestResult == EnumObj.RequestResult.Success)
                {
                    // A non-empty _manuallyResponseErrorMsg means the reply handling recorded an
                    // error. That message is shown instead of the success text.
                    if (string.IsNullOrEmpty(_manuallyResponseErrorMsg))
                    {
                        string msg = "";
                        switch (sendInfo.CmdModeWriteOrRead)
                        {
                            case EnumObj.Mode.Read:
                                msg = LanguagePack.GetLanguageText(541, "读取完成。", null);
                                break;
                            case EnumObj.Mode.Write:
                                if (sendInfo.CmdName == EnumObj.CmdName.ShowDown)
                                {
                                    msg = LanguagePack.GetLanguageText(59, "操作成功。", null);
                                    // After a successful ShowDown write, monitoring is stopped on
                                    // another pool thread. MonitorStop marshals itself onto the UI
                                    // thread, so calling it from here is allowed.
                                    ThreadPool.QueueUserWorkItem((x) => MonitorStop());
                                }
                                else
                                {
                                    msg = LanguagePack.GetLanguageText(543, "设置成功。", null);
                                }
                                break;
                        }
                        ShowWaiting(msg);
                    }
                    else
                    {
                        ShowWaiting(_manuallyResponseErrorMsg);
                    }
                }
                else
                {
                    ShowWaiting(LanguagePack.GetLanguageText(79, "通讯超时", null));
                }
                CloseWaiting();
            }
            finally
            {
                // Done in finally so the monitor loops resume even if the send or the UI updates
                // throw.
                MonitorPauseEvent.Set();
            }
        }

        /// <summary>
        /// 读
        /// </summary>
        /// <param name="startAddress"></param>
        /// <param name="registerNum"></param>
        /// <param name="controllerAddress"></param>
        private void ManualRegisters_Read(ushort startAddress, byte registerNum, byte controllerAddress)
        {
            // The port check happens on the caller's thread before anything is queued, so a closed
            // port produces a message box and no request.
            if (!bms_SerialPort.IsOpen)
            {
                CloseWaiting();
                string noOpenMsg = LanguagePack.GetLanguageText(30, "请先打开串口", null);
                CommonMethod.MessageBox(this, noOpenMsg);
                //摁住ShowWaiting时活动的界面的最前置
                Activate();
                return;
            }
            // Command code 3 is a register read. CmdModeWriteOrRead is not set here, so the
            // message ManualSendCmd picks depends on that property's default.
            SenderInfo sendInfo = new SenderInfo
            {
                Cmd = 3,
                RegisterStartAddress = startAddress,
                RegisterNum = registerNum,
                CmdType = EnumObj.CmdType.Manually,
                ControllerAddress = controllerAddress
            };
            // Queued to the pool so the caller's thread is not held by the 800 ms pause and the
            // wait loops. The send uses ConstantData.OneSecond as the parse wait.
            ThreadPool.QueueUserWorkItem((o) => ManualSendCmd(sendInfo, ConstantData.OneSecond));
            Thread.Sleep(1);
        }

        /// <summary>
        /// 写
        /// </summary>
        /// <param name="startAddress"></param>
        /// <param name="registerNum"></param>
        /// <param name="controllerAddress"></param>
        /// <param name="registerByteList"></param>
        /// <param name="cmdName"></param>
        private void ManualRegisters_Write(ushort startAddress, byte registerNum, byte controllerAddress, byte[] registerByteList, EnumObj.CmdName cmdName = EnumObj.CmdName.None)
        {
            if (!bms_SerialPort.IsOpen)
            {
                CloseWaiting();
                string noOpenMsg = LanguagePack.GetLanguageText(30, "请先打开串口", null);
                CommonMethod.MessageBox(this, noOpenMsg);
                //摁住ShowWaiting时活动的界面的最前置
                Activate();
                return;
            }
            // Command code 16 writes registerNum registers from registerByteList. Passing
            // CmdName.ShowDown makes a successful write also stop monitoring.
            SenderInfo sendInfo = new SenderInfo
            {
                Cmd = 16,
                RegisterStartAddress = startAddress,
                RegisterNum = registerNum,
                CmdType = EnumObj.CmdType.Manually,
                CmdModeWriteOrRead = EnumObj.Mode.Write,
                ControllerAddress = controllerAddress,
                WriteRegisterBytes = registerByteList,
                CmdName = cmdName
            };
            ThreadPool.QueueUserWorkItem((o) => ManualSendCmd(sendInfo, ConstantData.OneSecond));
            Thread.Sleep(1);
        }
        #endregion 手动部分

        #region 串口号加载
        /// <summary>
        /// When called off the UI thread, the method re-invokes itself through cmbPort.Invoke and
        /// unboxes the returned count. The list is rebuilt from scratch, the first port is selected
        /// if any exist, and the port count is returned, which is 0 when none exist.
        /// </summary>
        private int ShowPorts()
        {
            if (this.cmbPort.InvokeRequired)
            {
                ShowPortsCallBack d = new ShowPortsCallBack(ShowPorts);
                return (int)this.cmbPort.Invoke(d);
            }
            else
            {
                string[] nameList = System.IO.Ports.SerialPort.GetPortNames();
                this.cmbPort.Items.Clear();
                foreach (var name in nameList)
                {
                    this.cmbPort.Items.Add(name);
                }
                if (nameList.Length > 0)
                {
                    this.cmbPort.SelectedIndex = 0;
                }
                return nameList.Length;
            }
        }
        #endregion 串口号加载

        #region 连接串口/找串口
        private void TryConnected(string connectMsg = null)
        {
            // Sets the try-connect flag and resets the attempt counter to 1 before the port list
            // is refreshed.
            _isTryContect = true;
            _tryConnectedCount = 1;
            if (!string.IsNullOrEmpty(connectMsg))
            {
                // The optional message stays visible for 1.5 s on the calling thread before the
                // port scan runs.
                ShowWaiting(connectMsg);
                Thread.Sleep(1500);
                CloseWaiting();
            }
            int portCount = ShowPorts();
            if (portCount < 1)
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(7, "没有串口...", null));
                Activate();
            }
        }
        #endregion 连接串口/找检测台
        #region ProgressBar
        /// <summary>
        /// First tick after 100 ms. After that, ProgressBarTimerCall re-arms itself 500 ms after
        /// each run ends.
        /// </summary>
        private void StartProgressBarTimer()
        {
            TimerCallback timerAlarmDelegate = new TimerCallback(ProgressBarTimerCall);
            _progressBarTimer = new Timer(timerAlarmDelegate);
            _progressBarTimer.Change(100, -1);
        }

        private void ProgressBarTimerCall(object obj)
        {
            try
            {
                // Blocks while a manual command holds MonitorPauseEvent, so the bar and the stale
                // counter freeze during that command.
                MonitorPauseEvent.WaitOne();
                // Data counts as fresh when the last receive time is under 1500 ms old. Fresh data
                // advances the bar and resets the stale counter.
                if (_hasMonitorStart && (DateTime.Now - _lastRecieveTime).TotalMilliseconds < 1500)
                {
                    _progressTimeOutNum = 0;
                    SetProgressBarValue();
                }
                else if (_hasMonitorStart)
                {
                    _progressTimeOutNum++;
                    // One count is added per stale 500 ms tick. On the 167th consecutive stale
                    // tick, lblUSB gets text 595 (default "无效") in red and the counter restarts.
                    // The warning is therefore reapplied about every 83.5 s while data stays
                    // stale.
                    if (_progressTimeOutNum > 166)
                    {
                        _progressTimeOutNum = 0;
                        LanguagePack.GetLanguageText(595, "无效", this.lblUSB);
                        SetControlForeColor2(lblUSB, Color.Red);
                    }
                    if (_progressTimeOutNum > 10000)
                    {
                        _progressTimeOutNum = 0;
                    }
                }
                else
                {
                    // With monitoring off, the counter is kept at 0, so stale ticks from before
                    // monitoring started do not count.
                    _progressTimeOutNum = 0;
                }
            }
            finally
            {
                _progressBarTimer.Change(500, -1);
            }
        }

        /// <summary>
        /// Steps the bar until it reaches Maximum, then alternates on each further call. When
        /// _isFirstMaxValOfCycle is true, the bar is held at Maximum and the flag cleared. When it
        /// is false, the bar restarts at 1 and the flag is set. The full bar therefore stays
        /// visible for one extra tick before wrapping.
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
        #endregion ProgressBar

        #region Set界面控件值
        /// <summary>
        /// Besides the color, this rewrites the label's text. ControlDarkDark replaces every
        /// occurrence of text 118 (default "开") with text 29 (default "关"), and Highlight does the
        /// reverse. ShowSystemStatus relies on this to switch each label's on/off wording. Any
        /// other color changes only the color.
        /// </summary>
        private void SetLabelColor(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new LabelColorCallback(SetLabelColor), new object[]
                {
                    ctrl, color
                });
            }
            else
            {
                ctrl.ForeColor = color;
                try
                {
                    if (color == SystemColors.ControlDarkDark)
                    {
                        ctrl.Text = ctrl.Text.Replace(LanguagePack.GetLanguageText(118, "开", null), LanguagePack.GetLanguageText(29, "关", null));
                    }
                    else if (color == SystemColors.Highlight)
                    {
                        ctrl.Text = ctrl.Text.Replace(LanguagePack.GetLanguageText(29, "关", null), LanguagePack.GetLanguageText(118, "开", null));
                    }
                }
                finally
                { }
            }
        }

        /// <summary>
        /// Sets only the foreground color and leaves the text untouched, unlike SetLabelColor.
        /// </summary>
        private void SetControlForeColor2(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new LabelColorCallback(SetControlForeColor2), new object[]
                {
                    ctrl, color
                });
            }
            else
            {
                ctrl.ForeColor = color;
            }
        }
        /// <summary>
        /// Static because it touches only the control passed in. It marshals through that control's
        /// Invoke when needed.
        /// </summary>
        private static void SetControlBackColor(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new LabelColorCallback(SetControlBackColor), new object[]
                {
                    ctrl, color
                });
            }
            else
            {
                ctrl.BackColor = color;
            }
        }
        #endregion #region Set界面控件值

        #region 电池状态监控和手持命令监控
        /// <summary>
        /// Performs the same stop steps as StartOrStopListen, except that lblcomm keeps its text.
        /// It always sets _hasMonitorStart to false, so calling it when already stopped only
        /// reapplies the stopped look.
        /// </summary>
        public void MonitorStop()
        {
            if (this.btnListen.InvokeRequired)
            {
                StartOrStopListenCallBack d = new StartOrStopListenCallBack(MonitorStop);
                this.Invoke(d);//从main进程中调用invoke
            }
            else
            {
                _hasMonitorStart = false;
                LanguagePack.GetLanguageText(4, "停止监控", this.pgbarDoing);
                LanguagePack.GetLanguageText(3, "启动监控", this.btnListen);
                btnListen.ForeColor = SystemColors.MenuText;
                btnListen.BackColor = Color.FromArgb(192, 64, 0);
                cmbxControllerAddress.Enabled = true;
            }
        }

        /// <summary>
        ///启动、停止按钮
        /// </summary>
        private void StartOrStopListen()
        {
            // Toggles monitoring on the UI thread. Stopping clears _hasMonitorStart first, which
            // ends the early-exit waits in WaitForFinish_Monitor and makes the timer loops skip
            // their work.
            if (this.btnListen.InvokeRequired)
            {
                StartOrStopListenCallBack d = new StartOrStopListenCallBack(StartOrStopListen);
                this.Invoke(d);//从main进程中调用invoke
            }
            else
            {
                if (_hasMonitorStart)
                {
                    _hasMonitorStart = false;
                    LanguagePack.GetLanguageText(4, "停止监控", this.pgbarDoing);
                    LanguagePack.GetLanguageText(4, "停止监控", this.lblcomm);
                    LanguagePack.GetLanguageText(3, "启动监控", this.btnListen);
                    btnListen.ForeColor = SystemColors.MenuText;
                    btnListen.BackColor = Color.FromArgb(192, 64, 0);
                    cmbxControllerAddress.Enabled = true;
                }
                else
                {
                    try
                    {
                        if (bms_SerialPort.IsOpen)
                        {
                            CommStatusInit();
                            LanguagePack.GetLanguageText(3, "启动监控", this.pgbarDoing);
                            LanguagePack.GetLanguageText(3, "启动监控", this.lblcomm);
                            LanguagePack.GetLanguageText(4, "停止监控", this.btnListen);
                            btnListen.ForeColor = SystemColors.MenuBar;
                            btnListen.BackColor = Color.Green;
                            // The address combo is locked while monitoring so the target address
                            // cannot be changed by hand mid-poll.
                            cmbxControllerAddress.Enabled = false;
                            MonitorSenderInfoInit();
                            // Set last, after MonitorSenderInfoInit has filled MonitorSenderInfo.
                            // Timer callbacks that test this flag then never see a half-built
                            // request.
                            _hasMonitorStart = true;
                        }
                        else
                        {
                            // The port is not open but the button still shows the close text. In
                            // that case text 7 (default "没有串口...") is shown rather than the usual
                            // "open the port first" prompt.
                            if (this.btnOpenOrClose.Text.Equals(LanguagePack.GetLanguageText(2, "关闭串口", null)))
                            {
                                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(7, "没有串口...", null));
                            }
                            else
                            {
                                string noOpenMsg = LanguagePack.GetLanguageText(30, "请先打开串口", null);
                                CommonMethod.MessageBox(this, noOpenMsg);
                            }
                            Activate();
                        }
                    }
                    finally { }
                }
            }
        }

        private void btnStartOrStopListen_Click(object sender, EventArgs e)
        {
            // Queued so the click returns at once. StartOrStopListen then invokes back onto the UI
            // thread for its control updates.
            ThreadPool.QueueUserWorkItem((x) => StartOrStopListen());
            Thread.Sleep(1);
        }


        private void MonitorSenderInfoInit()
        {
            // Resetting uiShowPauseEvent makes UiShowTimerCall block until that event is set
            // elsewhere. The counters restart from 0, so the auto-poll advance in UiShowTimerCall
            // waits for two refreshes after each start.
            uiShowPauseEvent.Reset();
            _uiShowCount = 0;
            _monitorCount = 0;
            _isFirstStartMonitor = true;
            SetControllerAddressDefult();
            // A missing key becomes "", and TryParse then leaves the value at 0. Because the count
            // is parsed as a byte, values above 255 also become 0.
            ushort.TryParse(ConfigurationManager.AppSettings["start"] ?? "", out _startAddrCongfig);
            byte.TryParse(ConfigurationManager.AppSettings["cNum"] ?? "", out _registerCountConfig);
            MonitorSenderInfo.CmdType = EnumObj.CmdType.Monitor;
            MonitorSenderInfo.Cmd = 3;
            MonitorSenderInfo.RegisterStartAddress = _startAddrCongfig;
            MonitorSenderInfo.RegisterNum = _registerCountConfig;
        }

        #endregion 电池状态监控和手持命令监控
        #region  与下位机通信使用ASCII码收发
        public byte[] ChkSum(byte[] chk, int start, int leng)
        {
            // chk must hold at least start + leng bytes. The running sum is truncated to 16 bits
            // on every step.
            int sumtmp = 0;
            for (int i = 0; i < leng; i++)
            {
                sumtmp = (UInt16)(chk[i + start] + sumtmp);
            }
            // Two's-complement of the 16-bit byte sum, so the sum plus this value is zero mod
            // 65536. Example: a sum of 0x0123 gives 0xFEDD, sent as the ASCII text "FEDD"; results
            // below 0x1000 keep their leading zeros, so the text is always four characters.
            string x = ((UInt16)(~((UInt16)sumtmp % 65536) + 1)).ToString("X4");
            return System.Text.Encoding.ASCII.GetBytes(x);
        }

        public bool ChkResponseData(byte[] data)
        {
            int sumtmp = 0;
            // Expected frame layout is byte 0 as a start character, the payload, four ASCII
            // checksum characters, and one final byte. For a 20-byte frame, indices 1 to 14 are
            // summed, the checksum text sits at 15 to 18, and index 19 is ignored.
            string x = System.Text.Encoding.ASCII.GetString(data, data.Length - 5, 4);
            for (int i = 1; i < data.Length - 5; i++)
            {
                sumtmp = (UInt16)(data[i] + sumtmp);
            }
            // This uses the same formula as ChkSum, and the comparison is a plain string match of
            // the four characters.
            string y = ((UInt16)(~((UInt16)sumtmp % 65536) + 1)).ToString("X4");
            // The match is case-sensitive and "X4" produces uppercase, so a reply with lowercase
            // hex digits fails the check.
            return y == x;
        }

        /// <summary>
        /// Keeps the first and last bytes as they are and packs each pair of characters between
        /// them into one byte. For example, ':' '0' '1' 'A' 'F' followed by a final byte becomes
        /// ':' 0x01 0xAF and that final byte. With an odd number of middle characters, the last
        /// pair borrows the final byte, which is then appended raw as well.
        /// </summary>
        public byte[] Ascii2Hex(byte[] responseData)
        {
            List<byte> newByteList = new List<byte>();
            newByteList.Add(responseData[0]);
            for (int i = 1; i < responseData.Length - 1; i += 2)
            {
                newByteList.Add(GetValByASCII(responseData, i));
            }
            newByteList.Add(responseData[responseData.Length - 1]);
            return newByteList.ToArray();//返回data
        }

        private byte GetValByASCII(byte[] data, int start)
        {
            // Characters below 64 are treated as the digits '0' to '9' (minus 48). Characters
            // above 64 are treated as 'A' to 'F' (minus 55, giving 10 to 15). For example, "AF"
            // gives 0xA0 + 0x0F = 0xAF. A byte equal to 64 matches neither branch and contributes
            // 0.
            byte result = 0;
            if (data[start] < 64)
                result = (byte)((data[start] - 48) << 4);
            if (data[start] > 64)
                result = (byte)((data[start] - 55) << 4);
            if (data[start + 1] < 64)
                result += (byte)(data[start + 1] - 48);
            if (data[start + 1] > 64)
                result += (byte)(data[start + 1] - 55);
            return result;
        }
        #endregion ASCII

        #region 打开串口/关闭串口
        private void btnOpenCloseSerialPort_Click(object sender, EventArgs e)
        {
            OpenOrClosePort();
        }

        private void OpenOrClosePort()
        {
            // Runs on the UI thread, re-invoking itself through the button when needed.
            if (this.btnOpenOrClose.InvokeRequired)
            {
                OpenOrClosePortCallBack d = new OpenOrClosePortCallBack(OpenOrClosePort);
                this.btnOpenOrClose.Invoke(d);//从main进程中调用invoke
            }
            else
            {
                // The button text is tested as well as IsOpen, so a port that closed on its own is
                // still handled by the close path when the UI shows it as open.
                if (this.bms_SerialPort.IsOpen || this.btnOpenOrClose.Text.Equals(LanguagePack.GetLanguageText(2, "关闭串口", null)))
                {
                    if (_hasMonitorStart)
                    {
                        // Monitoring is stopped before the port closes, so the timer loops see
                        // _hasMonitorStart false by the time the port is gone.
                        StartOrStopListen();
                    }
                    SerialPortClose();
                    LanguagePack.GetLanguageText(1, "打开串口", this.btnOpenOrClose);
                    btnOpenOrClose.BackColor = Color.FromArgb(192, 64, 0);
                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                }
                else
                {
                    // The button and the port and baud combos change only when SerialPortOpen
                    // reports success, so a failed open leaves the controls editable.
                    if (SerialPortOpen())
                    {
                        LanguagePack.GetLanguageText(2, "关闭串口", this.btnOpenOrClose);
                        btnOpenOrClose.BackColor = Color.Green;
                        cmbPort.Enabled = false;
                        cmbBaudRate.Enabled = false;
                    }
                }
            }
        }

        #endregion 打开串口

        #region 监控的实时数据的显示和自动保存
        /// <summary>
        /// First tick after 1 ms. RealToGridViewTimerCall then re-arms itself 800 ms after each run
        /// ends.
        /// </summary>
        private void RealToGridViewTimerStart()
        {
            TimerCallback timerAlarmDelegate = new TimerCallback(RealToGridViewTimerCall);
            _realToGridViewTimer = new Timer(timerAlarmDelegate);
            _realToGridViewTimer.Change(1, -1);
        }

        private void RealToGridViewTimerCall(object obj)
        {
            try
            {
                // The count is read outside the lock, and exactly that many rows are dequeued
                // under it. Rows enqueued in between wait for the next tick.
                int queCount = _realRowsToGridViewQue.Count;
                if (queCount > 0)
                {
                    List<Dictionary<double, string>> realRowList = new List<Dictionary<double, string>>();
                    lock (_realRowsToGridViewQue)
                    {
                        for (int i = 0; i < queCount; i++)
                        {
                            realRowList.Add(_realRowsToGridViewQue.Dequeue());
                        }
                    }
                    List<ListViewItem> showRowList = new List<ListViewItem>();
                    List<double> realColumeKeyList = new List<double>();

                    foreach (var realRow in realRowList)
                    {
                        // Column keys come only from the first row of the batch. Each row's cells
                        // follow its own dictionary's enumeration order.
                        if (realColumeKeyList.Count < 1)
                        {
                            realColumeKeyList.AddRange(realRow.Keys);
                        }
                        List<string> valList = new List<string>();
                        valList.AddRange(realRow.Values);
                        ListViewItem showRow = new ListViewItem(valList.ToArray());
                        showRowList.Add(showRow);
                    }
                    if (realColumeKeyList.Count > 0)
                    {
                        RealTimeDataToListView(realColumeKeyList, showRowList);
                    }
                }
            }
            finally
            {
                _realToGridViewTimer.Change(800, -1);
            }
        }

        /// <summary>
        /// First save after three ConstantData.OneSecond periods. Later runs are spaced one
        /// ConstantData.OneSecond after each previous run ends.
        /// </summary>
        private void SaveToDataBaseTimerStart()
        {
            TimerCallback timerAlarmDelegate = new TimerCallback(SaveToDataBaseTimerCall);
            _saveToDataBaseTimer = new Timer(timerAlarmDelegate);
            _saveToDataBaseTimer.Change(ConstantData.OneSecond * 3, -1);
        }

        private void SaveToDataBaseTimerCall(object obj)
        {
            try
            {
                // Uses the same snapshot-then-dequeue pattern as the grid view loop. The whole
                // batch is handed to AutoSaveToDatabase in one call.
                int queCount = _realRowsToSaveQue.Count;
                if (queCount > 0)
                {
                    List<Dictionary<double, string>> realRowList = new List<Dictionary<double, string>>();
                    lock (_realRowsToSaveQue)
                    {
                        for (int i = 0; i < queCount; i++)
                        {
                            realRowList.Add(_realRowsToSaveQue.Dequeue());
                        }
                    }
                    AutoSaveToDatabase(realRowList);
                }
            }
            finally
            {
                _saveToDataBaseTimer.Change(ConstantData.OneSecond, -1);
            }
        }
        #endregion 监控的实时数据的显示和自动保存

        #region 串口监听线程
        private void RecStart()
        {
            RecEvent = new AutoResetEvent(false);
            RecTimerDelegate = new TimerCallback(RecTimer_Tick);
            // Like the other timers this one is one-shot: each tick starts the next 10 ms after
            // it ends, so ticks never run at the same time even if parsing is slow. It is armed
            // once stored, so the first tick always finds it to arm the next.
            _recTimer = new Timer(RecTimerDelegate, RecEvent, -1, -1);
            _recTimer.Change(0, -1);
        }

        void RecTimer_Tick(object mObject)
        {
            RecAny();
            // RecAny catches every exception, so this re-arm is always reached and the receive
            // loop keeps running after a failed parse.
            _recTimer.Change(10, -1);
        }


        private void RecAny()
        {
            try
            {
                // Entities are moved out under the lock and parsed after it is released, so
                // producers can keep enqueuing while parsing runs.
                int queCount = _recEntityQue.Count;
                if (queCount > 0)
                {
                    List<ReEntity> queList = new List<ReEntity>();
                    ReEntity reqEntity;
                    lock (_recEntityQue)
                    {
                        for (int i = 1; i <= queCount; i++)
                        {
                            reqEntity = _recEntityQue.Dequeue();
                            queList.Add(reqEntity);
                        }
                    }
                    foreach (var q in queList)
                    {
                        EntityAnalysis(q);
                    }
                }
            }
            catch { }
        }



        #endregion 串口监听线程

        private void btnPack_Click(object sender, EventArgs e)
        {
            // Acts only while monitoring runs with auto polling off. During auto polling,
            // UiShowTimerCall drives the address instead.
            if (_hasMonitorStart && !_isAutoPolling)
            {
                var curbtn = sender as Button;
                if (curbtn == null) return;
                int packNo;
                // The pack number is the button name's suffix, so "btnPack7" gives 7 and selects
                // combo index 6. A name that does not parse gives 0, which sets SelectedIndex to
                // -1.
                int.TryParse(curbtn.Name.Replace("btnPack", ""), out packNo);
                if (_currentUiShowAddress != packNo)
                {
                    CommStatusInit();
                    cmbxControllerAddress.SelectedIndex = packNo - 1;
                }
            }
        }

        private void ShowCurrentPackBtnColor(int packNo)
        {
            try
            {
                // The 15 pack buttons are collected on first use only. Later calls reuse the list.
                if (btns.Count == 0)
                {
                    btns.AddRange(new Button[] { btnPack1, btnPack2, btnPack3, btnPack4, btnPack5, btnPack6, btnPack7, btnPack8, btnPack9, btnPack10, btnPack11, btnPack12, btnPack13, btnPack14, btnPack15 });
                }
                // The button at the 1-based packNo is highlighted and all others are greyed. A
                // packNo outside 1 to 15 greys every button.
                for (int i = 1; i <= btns.Count; i++)
                {
                    if (i == packNo)
                    {
                        SetControlBackColor(btns[i - 1], Color.FromArgb(66, 174, 236));
                        SetControlForeColor2(btns[i - 1], Color.White);
                    }
                    else
                    {
                        SetControlBackColor(btns[i - 1], Color.Gainsboro);
                        SetControlForeColor2(btns[i - 1], Color.Gray);
                    }
                }
                // DoEvents and the 300 ms sleep both run on the calling thread, which is held for
                // that time.
                Application.DoEvents();
                Thread.Sleep(300);
            }
            finally
            {
            }
        }
        private void cmbBaudRate_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null selection becomes "", and a failed parse leaves _baudrate at 0.
            int.TryParse(cmbBaudRate.SelectedItem + "", out _baudrate);
        }


        #region 界面显示
        private void UiShowTimerStart()
        {
            TimerCallback timerAlarmDelegate = new TimerCallback(UiShowTimerCall);
            _uiShowTimer = new Timer(timerAlarmDelegate);
            // First refresh after 10 ms. UiShowTimerCall then re-arms itself every
            // ConstantData.OneSecond.
            _uiShowTimer.Change(10, -1);
        }

        private void UiShowTimerCall(object obj)
        {
            try
            {
                if (_hasMonitorStart)
                {
                    // Both events must be set: MonitorPauseEvent for manual commands, and
                    // uiShowPauseEvent, which MonitorSenderInfoInit resets on start.
                    MonitorPauseEvent.WaitOne();
                    uiShowPauseEvent.WaitOne();
                    // With auto polling, the address advances before the refresh only once
                    // _uiShowCount exceeds 1. The first two refreshes after a start (counts 0 and
                    // 1) therefore stay on the selected address.
                    if (_isAutoPolling && _uiShowCount > 1)
                    {
                        SetcmbxControllerAddressSelectedIndexAdd();
                    }
                    byte address = (byte)GetControllerAddressFromCmbx();
                    ShowMonitorDataToUi(address);
                    _uiShowCount++;
                }

            }
            finally
            {
                _uiShowTimer.Change(ConstantData.OneSecond * 1, -1);
            }
        }
        #endregion 界面显示

        #region 下位机地址轮循
        private void MonitorSendTimerStart()
        {
            TimerCallback timerAlarmDelegate = new TimerCallback(MonitorSendTimerCall);
            _monitorSendTimer = new Timer(timerAlarmDelegate);
            // First send after one tenth of ConstantData.OneSecond. Later sends are spaced by
            // _monitorSenderIntervalTime after each run ends.
            _monitorSendTimer.Change(ConstantData.OneSecond / 10, -1);
        }

        private void MonitorSendTimerCall(object obj)
        {
            try
            {
                // Blocks while a manual command is in progress, so no monitor request is sent
                // during it.
                MonitorPauseEvent.WaitOne();
                MonitorSend();
            }
            finally
            {
                // The interval is read again on every run, so a change to
                // _monitorSenderIntervalTime takes effect from the next send.
                _monitorSendTimer.Change(_monitorSenderIntervalTime, -1);
            }
        }
        #endregion 下位机地址轮循
    }
}
