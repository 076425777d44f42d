/*
 * Keeps the port list in step with the system's serial ports, moves tab pages, and runs two
 * self-rescheduling thread timers around monitoring. One timer sweeps the monitored address range
 * through MonitorSend, sending each address the commands in _monitorCmdList via PortWrite and
 * storing a communication status per address in UiPacksInfoDic. The other timer counts those
 * statuses every 300 ms to colour and step the progress bar, show the protocol code and enable or
 * disable the UI. Both timers block on MonitorPause_Event and check IsMonitoring, and MonitorStart
 * resets every status to Init before releasing them. The parameter page queues read frames for
 * ParamsSendCmd on the thread pool and checks typed values against _paramsRange.
 */
using LanguagePack = MireRex.LanguagePack;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Data.SQLite;
using System.Windows.Forms;
using ZenriRen;
using Communication = ZenriRen.EnumObj.Communication;
using ComType = ZenriRen.EnumObj.ComType;
using ImgType = ZenriRen.EnumObj.ImgType;
using OperationType = ZenriRen.EnumObj.OperationType;
using PurposeType = ZenriRen.EnumObj.PurposeType;
using RequestResult = ZenriRen.EnumObj.RequestResult;
using CmdIndex = ZenriRen.EnumObj.CmdIndex;

namespace telreZo
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 通用方法
        /// <summary>
        /// Drops entries from cmbPort whose names SerialPort.GetPortNames no longer reports, then
        /// selects the first remaining entry or clears the selection; called from another thread it
        /// re-runs itself on the UI thread through Invoke, and any exception is swallowed.
        /// </summary>
        private void RemovePortNameList()
        {
            if (cmbPort.InvokeRequired)
            {
                RemovePortsCallBack d = RemovePortNameList;
                cmbPort.Invoke(d);
            }
            else
            {
                try
                {
                    //port中现在数量
                    string[] ports = SerialPort.GetPortNames();
                    //port变成的集合
                    List<string> nowPortList = new List<string>();

                    foreach (string port in ports)
                    {
                        nowPortList.Add(port);
                    }

                    // Stale names are gathered first and removed in a second loop, because
                    // removing from cmbPort.Items while the foreach enumerates it would break that
                    // enumeration.
                    List<string> removeList = new List<string>();

                    //串口打开后将不清楚
                    if (IsPortOpened)
                    {
                        return;
                    }

                    //遍历已经显示出来的串口名
                    foreach (string showName in cmbPort.Items)
                    {
                        if (!nowPortList.Contains(showName))   //并且不存在于串口组合中将其加入到需要删除的列表中
                        {
                            //删除不存在的串口
                            removeList.Add(showName);
                        }
                    }

                    //遍历到需要删除的值则从显示的集合中删除串口号
                    foreach (string removeItem in removeList)
                    {
                        if (cmbPort.Items.Contains(removeItem))
                        {
                            cmbPort.Items.Remove(removeItem);
                        }
                    }

                    // The selection is reset to the first item after every pass, even if a
                    // different port was selected before.
                    if (cmbPort.Items.Count > 0)
                    {
                        cmbPort.SelectedIndex = 0; //有串口的时候选择一个串口被选中
                    }
                    else
                    {
                        cmbPort.SelectedIndex = -1; //无串口的时候显示为空字符串
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Adds ports that the system reports but the list lacks and returns the list's item count;
        /// off the UI thread the result of Invoke is cast back to int, and on an exception 0 is
        /// returned.
        /// </summary>
        private int ShowPortNameList()
        {
            if (cmbPort.InvokeRequired)
            {
                ShowPortsCallBack d = ShowPortNameList;
                return (int)cmbPort.Invoke(d);
            }
            else
            {
                try
                {
                    string[] portNameList = SerialPort.GetPortNames();//获取端口名字的名称

                    foreach (string port in portNameList) //循环添加到显示的集合中
                    {
                        if (!cmbPort.Items.Contains(port))  //显示的集合不包含则添加上去
                        {
                            UiMethod.ComboxItemAdd(cmbPort, port);
                        }
                    }

                    // Picks a port only when nothing is selected; the index Length - 1 refers to
                    // cmbPort.Items, e.g. three reported ports select item 2, which exists because
                    // every reported port was just added.
                    if (portNameList.Length > 0 && cmbPort.SelectedIndex < 0)
                    {
                        cmbPort.SelectedIndex = portNameList.Length - 1;//选择最后面的端口
                    }

                    return cmbPort.Items.Count;
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Puts the parameter page at tab index 3 and then moves the help page to the end; off the
        /// UI thread it re-invokes itself on tabControl1.
        /// </summary>
        private void LoadParamsSettingPage()
        {
            if (tabControl1.InvokeRequired)
            {
                SelectTabPageCallBack d = LoadParamsSettingPage;
                tabControl1.Invoke(d);
            }
            else
            {
                TabPage page = tabpgParamsSetting;

                //移除再插入
                tabControl1.TabPages.Remove(page);
                tabControl1.TabPages.Insert(3, page);

                // Help is removed and appended again so it stays last after the settings page is
                // inserted.
                tabControl1.TabPages.Remove(tbpgHelp);//参数设置之后添加帮助页面
                tabControl1.TabPages.Add(tbpgHelp);
            }
        }

        /// <summary>
        /// 界面显示tbpg
        /// </summary>
        /// <param name="tbpg">tbpg</param>
        /// <param name="isAdd">isAdd</param>
        private void TabPageSet(TabPage tbpg, bool isAdd)
        {
            // When isAdd is true, only tabPage3 and TbpgGPS are inserted (both at index 5), and
            // only if no page with the same Name is shown; other pages are ignored. When isAdd is
            // false, the page is removed if a page with its Name is present.
            if (tabControl1.InvokeRequired)
            {
                TabPageSetCallBack d = TabPageSet;
                tabControl1.Invoke(d, new object[] { tbpg, isAdd });
            }
            else
            {
                if (isAdd)
                {
                    //查找Key 是否已经存在于记录中 
                    if (!tabControl1.TabPages.ContainsKey(tbpg.Name))
                    {
                        if (tbpg.Name == this.tabPage3.Name)
                        {
                            tabControl1.TabPages.Insert(5, tbpg);
                        }
                        else if (tbpg.Name == TbpgGPS.Name)
                        {
                            tabControl1.TabPages.Insert(5, tbpg);
                        }
                    }
                }
                else
                {
                    if (tabControl1.TabPages.ContainsKey(tbpg.Name))
                        tabControl1.TabPages.Remove(tbpg);
                }
            }
        }

        private void BtnShowDefault()
        {
            // Re-enables the open/close button and the port, type and baud-rate selectors.
            UiMethod.SetControlEnabled(btnOpenOrClose, true);
            UiMethod.SetControlEnabled(cmbPort, true);
            UiMethod.SetControlEnabled(CmbxComType, true);
            UiMethod.SetControlEnabled(cmbBaudRate, true);
        }

        private void SetParamComboBox(ComboBox comboBox, String value)
        {
            // Writes value into a parameter combo box and marks it bold when the shown value
            // differed from value, regular when it already matched; off the UI thread it
            // re-invokes itself.
            if (comboBox.InvokeRequired)
            {
                SetParamComboBoxCallback d = SetParamComboBox;
                comboBox.Invoke(d, new object[] { comboBox, value });
            }
            else
            {
                // For the parameterText combos, ParameterCmbx_TextChanged is detached for the
                // duration of this programmatic write so the handler does not treat it as user
                // input; it is reattached at the end.
                if (comboBox.Name.StartsWith("parameterText"))
                {
                    comboBox.TextChanged -= ParameterCmbx_TextChanged;
                }

                // Adding "" turns a null SelectedItem into an empty string before comparing; the
                // box turns bold if either the selected item or the text differs from value.
                if (comboBox.SelectedItem + "" != value || comboBox.Text + "" != value)
                {
                    comboBox.Font = new Font(Font.FontFamily.Name, 9, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(134)));
                    comboBox.SelectedItem = value;
                    comboBox.Text = value;
                }
                else
                {
                    comboBox.Font = new Font(Font.FontFamily.Name, 9, FontStyle.Regular,
                        GraphicsUnit.Point, ((byte)(134)));
                }

                if (comboBox.Name.StartsWith("parameterText"))
                {
                    // SelectionLength 0 clears the text highlight left by assigning Text.
                    comboBox.SelectionLength = 0;
                    comboBox.TextChanged += ParameterCmbx_TextChanged;
                }
            }
        }

        /// <summary>
        /// 设置按钮事件 读取参数
        /// </summary>
        private void SetButtonEvent()
        {
            // Runs the parameter-read click handler on the UI thread, passing btnParamsRead as
            // sender and no event args.
            if (btnParamsRead.InvokeRequired)
            {
                ButtonEventCallback d = SetButtonEvent;
                Invoke(d);
            }
            else
            {
                BtnParamsRead_Click(btnParamsRead, null);
            }
        }

        /// <summary>
        /// 设置进度条的值
        /// </summary>
        /// <param name="val"></param>
        private void SetProgressBarValue(int? val = null)
        {
            // With a value, sets the bar directly; with null, advances it by one step and cycles
            // once it reaches Maximum. Off the UI thread it re-invokes itself.
            if (prBar.InvokeRequired)
            {
                ToolStripProgressBarCallback d = SetProgressBarValue;
                prBar.Invoke(d, new object[] { val });
            }
            else
            {
                if (val == null)
                {
                    if (prBar.Value < prBar.Maximum)
                    {
                        prBar.PerformStep();
                    }
                    else
                    {
                        // At Maximum, calls alternate: the first call holds the bar at Maximum and
                        // clears _isFirstMaxValOfCycle, the next resets the value to 1 and sets
                        // the flag, so a full bar is shown for one tick before the cycle restarts.
                        if (_isFirstMaxValOfCycle)
                        {
                            prBar.Value = prBar.Maximum;//当前值显示最大值
                            _isFirstMaxValOfCycle = false;
                        }
                        else
                        {
                            prBar.Value = 1;
                            _isFirstMaxValOfCycle = true;
                        }
                    }
                }
                else
                {
                    prBar.Value = (int)val;
                }
            }
        }

        /// <summary>
        /// 开启定时器
        /// </summary>
        private void StartProgressBarTimer()
        {
            // Creates a one-shot timer (period Infinite) that first fires after 1000 ms;
            // ProgressBarTimerCall re-arms it itself, so two of its callbacks never run at the
            // same time.
            TimerCallback time = new TimerCallback(ProgressBarTimerCall);
            _progressBarTimer = new System.Threading.Timer(time);
            _progressBarTimer.Change(1000, Timeout.Infinite);
        }

        private void UiEnable(bool enable)
        {
            // _UiEnable caches the last state applied, so the repeated calls from the 300 ms timer
            // touch the controls only when the state actually changes.
            if (_UiEnable != enable)
            {
                UiMethod.SetControlEnabled(tableLayoutPanelLeft, enable);
                UiMethod.SetControlEnabled(grpSwicthControl, enable);
                UiMethod.SetControlEnabled(tabpgParamsSetting, enable);
                UiMethod.SetControlEnabled(tab_RealTimeData, enable);
                UiMethod.SetControlEnabled(tabPage2, enable);
                UiMethod.SetControlEnabled(groupBox1, enable);
                UiMethod.SetControlEnabled(groupBox34, enable);
                UiMethod.SetControlEnabled(tbpgUpperSetting, enable);

                _UiEnable = enable;
            }
        }
        /// <summary>
        /// 进度条timer
        /// </summary>
        /// <param name="obj"></param>
        private void ProgressBarTimerCall(object obj)
        {
            // Counts the statuses of addresses MonitorAddr_Start through MonitorAddr_End and shows
            // the overall state. Any protocol mismatch wins: red bar and the UI is disabled.
            // Otherwise, if at least one address is Normal, the bar steps and turns yellow when
            // some address failed or green when none did. If none is Normal but some failed, a red
            // timeout is shown. If every address is still Init, nothing changes. Example: statuses
            // Normal, TimeOut, Init give normalCount 1 and failCount 1, which shows yellow with
            // the address/pack timeout text.
            try
            {
                // Blocks here while monitoring is paused, so no re-arm happens in finally until
                // the pause is released.
                MonitorPause_Event.WaitOne();

                if (IsMonitoring)
                {
                    #region 显示正常或超时，协议错误
                    //异常总数
                    int failCount = 0;
                    //正常通讯总数
                    int normalCount = 0;
                    //协议错误总数
                    int protocolWrongCount = 0;
                    // UiPacksInfoDic is indexed by address, so it needs an entry for every address
                    // in the monitored range.
                    for (int i = MonitorAddr_Start; i <= MonitorAddr_End; i++)
                    {
                        switch (UiPacksInfoDic[i].Communication_Status)
                        {
                            case Communication.Init:
                                break;
                            case Communication.Normal:
                                normalCount++;
                                break;
                            case Communication.TimeOut:
                            case Communication.Fail:
                            case Communication.Error:
                                failCount++;
                                break;
                            case Communication.ProtocolWrong:
                                protocolWrongCount++;
                                break;
                        }
                    }

                    if (protocolWrongCount > 0)
                    {
                        // The bar is pinned at 2 rather than stepped, and the UI stays disabled
                        // until a later tick finds no protocol mismatch.
                        LanguagePack.GetLanguageText(651.5, "协议不匹配", prBar);

                        SetBarColor(Color.Red);
                        SetProgressBarValue(2);

                        UiMethod.SetControlText(TxtProtocolCode, BmsProtocolCode.Replace("PACE", "PC"));
                        UiMethod.SetControlBackColor(TxtProtocolCode, Color.Red);

                        UiEnable(false);
                    }
                    else
                    {
                        if (normalCount > 0)//有正常的轮循值,转换颜色
                        {
                            if (failCount > 0)
                            {
                                // Only the message wording depends on the communication type; both
                                // cases use the yellow bar.
                                if (MyComType == ComType.RS485)
                                {
                                    LanguagePack.GetLanguageText(651.28, "有地址超时", prBar);
                                }
                                else
                                {
                                    LanguagePack.GetLanguageText(651.31, "有pack超时", prBar);
                                }

                                SetBarColor(Color.Yellow);
                            }
                            else
                            {
                                LanguagePack.GetLanguageText(666, "正常", prBar);

                                SetBarColor(Color.FromArgb(46, 197, 102));
                            }

                            SetProgressBarValue();

                            // With no BmsProtocolCode, the box shows the localized "none" text
                            // followed by ProtocolCode_1, with "PACE" shown as "PC" in either
                            // case.
                            string codeStr = (string.IsNullOrEmpty(BmsProtocolCode) ?
                                LanguagePack.GetLanguageText(74d, "无", null)
                                + "," + ProtocolCode_1.Replace("PACE", "PC") : BmsProtocolCode.Replace("PACE", "PC"));
                            UiMethod.SetControlText(TxtProtocolCode, codeStr);
                            UiMethod.SetControlBackColor(TxtProtocolCode, Color.White);

                            UiEnable(true);
                        }
                        else
                        {
                            if (failCount > 0)
                            {
                                // With only failures, the UiRefreshNum counter and the
                                // _bmsWriteTimeNum countdown are cleared, and the countdown's
                                // status label is emptied and hidden.
                                UiRefreshNum = 0;
                                if (_bmsWriteTimeNum > 0) //此时自动设置地址是不能更改监视方式的
                                {
                                    _bmsWriteTimeNum = 0;

                                    UiMethod.SetControlText(lblTimeAutoWriteStatus, "");
                                    UiMethod.SetControlVisible(lblTimeAutoWriteStatus, false);
                                }

                                LanguagePack.GetLanguageText(79, "通讯超时", prBar);

                                SetBarColor(Color.Red);
                                SetProgressBarValue(2);

                                UiEnable(true);
                            }
                        }
                    }
                    #endregion

                }
            }
            catch (Exception exp)
            {
                
            }
            finally
            {
                // Re-arms the timer for 300 ms after every run, including runs that threw, so the
                // status refresh keeps going.
                _progressBarTimer.Change(300, Timeout.Infinite);
            }
        }

        #region grid
        private static void GridViewClear(DataGridView grdvw)
        {
            // Clears rows before columns; the static method marshals onto the grid's own thread
            // through the grid's Invoke.
            if (grdvw.InvokeRequired)
            {
                GridViewClearCallback d = GridViewClear;
                grdvw.Invoke(d, new object[] { grdvw });
            }
            else
            {
                grdvw.Rows.Clear();
                grdvw.Columns.Clear();
            }
        }
        #endregion

        #endregion

        #region 监听

        private void CmbxAddrMonitor_Start_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex to -1 while the list is rebuilt fires this handler too; the
            // early return ignores that case.
            if(CmbxAddrMonitor_Start.SelectedIndex < 0)
            {
                return;
            }
            int val;
            // If the item does not parse, val stays 0 and address 0 becomes the start.
            Int32.TryParse(CmbxAddrMonitor_Start.SelectedItem.ToString(), out val);
            MonitorAddr_Start = val;

            // The display event is held reset while the shown pack switches to val and is set
            // again afterwards.
            UiShow_Pause_Event.Reset();
            //更改按鈕樣式
            ShowCurrentPackBtnColor(val);
            _displayPackKey = val;
            ShowMonitorInfoToUi(val);
            UiShow_Pause_Event.Set();

            // Rebuilds the end list from val up to MonitorAddr_Max, so the end can never be below
            // the start; e.g. start 3 and max 15 give items 3 to 15. Selecting index 0 afterwards
            // fires the end handler with end equal to start.
            CmbxAddrMonitor_End.Items.Clear();
            CmbxAddrMonitor_End.SelectedIndex = -1;
            List<string> list = new List<string>();
            for (int i = val; i <= MonitorAddr_Max; i++)
            {
                list.Add(i + "");
            }
            CmbxAddrMonitor_End.Items.AddRange(list.ToArray());
            CmbxAddrMonitor_End.SelectedIndex = 0;
        }

        private void CmbxAddrMonitor_End_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies a new end address: polling is allowed only when the range covers more than
            // one address, every status from 0 to MonitorAddr_Max goes back to Init so old results
            // do not colour the bar, and the pack buttons are restyled.
            if (CmbxAddrMonitor_End.SelectedIndex < 0)
            {
                return;
            }
            int val;
            Int32.TryParse(CmbxAddrMonitor_End.SelectedItem.ToString(), out val);
            MonitorAddr_End = val;

            chkPolling.Enabled = MonitorAddr_End > MonitorAddr_Start;
            
            for (int i = 0; i <= MonitorAddr_Max; i++)
            {
                UiPacksInfoDic[i].Communication_Status = Communication.Init;
            }

            // Pack_button_List is indexed 0 to MonitorAddr_Max, so it needs MonitorAddr_Max + 1
            // buttons; buttons in range turn blue, bold and enabled, all others grey and disabled.
            for (int i = 0; i <= MonitorAddr_Max; i++)
            {
                bool show = i >= MonitorAddr_Start && i <= MonitorAddr_End;

                UiMethod.SetControlBackColor(Pack_button_List[i], show ? Color.LightSkyBlue : Color.LightGray);
                UiMethod.SetControlForeColor(Pack_button_List[i], System.Drawing.Color.White);
                Pack_button_List[i].Font = show ?
                    new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font("宋体", 9F);
                UiMethod.SetControlEnabled(Pack_button_List[i], show);
            }
        }

        private void MonitorStart(bool isShowMsg = true)
        {
            // Starts monitoring only when bms_SerialPort is open; off the UI thread it re-invokes
            // itself.
            if (this.InvokeRequired)
            {
                StartOrStopListenCallBack callBack = MonitorStart;
                this.Invoke(callBack, new object[] { isShowMsg });
            }
            else
            {
                if (bms_SerialPort.IsOpen)   //串口打开监视才会开启
                {
                    // Zeroes the counters, the bar and every address status, then sets
                    // _isMonitorstartAnew so MonitorSend restarts its command sequence at index 0.
                    _monitorCount = 0;
                    SetProgressBarValue(0);

                    //监视开始的时候
                    for (int i = 0; i <= MonitorAddr_Max; i++)
                    {
                        UiPacksInfoDic[i].Communication_Status = Communication.Init;
                    }

                    _isMonitorstartAnew = true;

                    // Setting MonitorPause_Event releases both timer callbacks that are blocked on
                    // it.
                    if (IsMonitorPause)
                    {
                        MonitorPause_Event.Set();
                        IsMonitorPause = false;
                    }

                    HasMonitorStart = true;
                }
                else if (isShowMsg)
                {
                    //串口是关闭状态和btn显示文字一致时候提示
                    if (btnOpenOrClose.Text == LanguagePack.GetLanguageText(2, "关闭串口", null))
                    {
                        frmDialog = UiMethod.MessageBox(this,
                            LanguagePack.GetLanguageText(7, "没有串口...", null),
                            null
                            );
                    }
                    else //串口是关闭状态和btn显示文字不一致时候提示
                    {
                        string msg = LanguagePack.GetLanguageText(30, "请先打开串口", null);

                        WaitingShowThenClose(ImgType.Warning, msg, 500);
                    }
                }
            }
        }

        private void MonitorStop(bool isAuto = false)
        {
            // Pauses the sending loop through MonitorPause, then marks monitoring as stopped and
            // empties the bar; off the UI thread it re-invokes itself.
            if (this.InvokeRequired)
            {
                StartOrStopListenCallBack callBack = MonitorStop;
                this.Invoke(callBack, new object[] { isAuto });
            }
            else
            {
                MonitorPause();

                HasMonitorStart = false;
                SetProgressBarValue(0);
            }
        }

        /// <summary>
        /// 开始或者关闭监听
        /// </summary>
        /// <param name="isShowMsg"></param>
        private void StartOrStopListen(bool isShowMsg)
        {
            // Toggles monitoring based on HasMonitorStart; isShowMsg matters only when starting.
            if (HasMonitorStart)   //串口监视已经开启是true
            {
                MonitorStop();
            }
            else
            {
                MonitorStart(isShowMsg);
            }
        }

        /// <summary>
        /// 监视开启Timer
        /// </summary>
        private void MonitorTimerStart()
        {
            // First run after 500 ms; MonitorTimerCall re-arms it 1 ms after each run, and since
            // MonitorSend performs a whole sweep, each run is one pass over the address range.
            TimerCallback time = new TimerCallback(MonitorTimerCall);
            _atuoSendTimer = new System.Threading.Timer(time);

            _atuoSendTimer.Change(500, Timeout.Infinite);
        }

        /// <summary>
        /// 监视Timer的触发事件
        /// </summary>
        /// <param name="obj"></param>
        private void MonitorTimerCall(object obj)
        {
            try
            {
                // IsMonitoring is checked before waiting on the pause event, so when monitoring is
                // off the callback returns at once and is simply re-armed.
                if(IsMonitoring)
                {
                    MonitorPause_Event.WaitOne();
                    MonitorSend();
                }
            }
            catch(Exception exp)
            {
            }
            finally
            {
                // Re-arms even after an exception, so a failing sweep is retried 1 ms later.
                _atuoSendTimer.Change(1, Timeout.Infinite);
            }
        }

        private void MonitorSend()
        {
            // Polls each address from MonitorAddr_Start to MonitorAddr_End in turn. Each address
            // gets a fresh FrameInfo and works through _monitorCmdList until it is fully read,
            // gives a definite error, or times out. The loop stops early when monitoring ends or
            // is paused.
            int addr = MonitorAddr_Start;

            while (true)
            {
                MonitorPause_Event.WaitOne();
                if (!IsMonitoring)
                {
                    return;
                }

                int cmdIndex = 0;

                FrameInfo frameInfo = new FrameInfo
                {
                    Adr = (byte)addr,
                    OperationType = OperationType.Monitor,
                    PurposeType = PurposeType.Read,
                    CmdTime = DateTime.Now
                };

                // Inner loop runs one command per pass; success moves on to the next command with
                // continue, and any final result breaks out to the next address.
                while (true)
                {
                    if (!IsMonitoring)
                    {
                        return;
                    }
                    MonitorPause_Event.WaitOne();
                    if (!IsMonitoring)
                    {
                        return;
                    }

                    // After a restart by MonitorStart, the current address starts its command list
                    // from index 0 again; addr itself is not reset.
                    if (_isMonitorstartAnew)
                    {
                        cmdIndex = 0;
                        _isMonitorstartAnew = false;
                    }

                    // A new PackInfo, tagged with the current language, is created whenever an
                    // address starts at command 0, including a resend of command 0 after a missed
                    // answer.
                    if (cmdIndex == 0)
                    {
                        _monitorInfo = new PackInfo() { LanguageName = LanguagePack.LanguageName };
                    }

                    // From command index 4 on, the frame carries one info byte holding the
                    // address; this method assigns no info bytes for indexes 0 to 3.
                    if (cmdIndex >= 4)
                    {
                        frameInfo.InfoBytes = new byte[] { frameInfo.Adr };
                    }

                    frameInfo.Cmd = _monitorCmdList[cmdIndex];

                    // _monitorCount is capped at 2000 so it cannot grow without bound.
                    if (_monitorCount < 2000)
                    {
                        _monitorCount++;
                    }

                    //写命令获取数据
                    ResponseInfo response = PortWrite(frameInfo);
                    if (!IsMonitoring)
                    {
                        return;
                    }

                    bool isAnswered = true;
                    switch (response.Result)
                    {
                        case RequestResult.Success:
                            {
                                // A success on any command but the last waits 50 ms and moves to
                                // the next command; only a success on the last one marks the
                                // address Normal and clears its timeout count.
                                if (cmdIndex < _monitorCmdList.Count - 1)
                                {
                                    Thread.Sleep(50);
                                    cmdIndex += 1;
                                    // Index 3 is sent only when BmsProtocolCode equals
                                    // ProtocolCode_3; otherwise it jumps from 2 straight to 4.
                                    if (cmdIndex == 3)
                                    {
                                        if (BmsProtocolCode != ProtocolCode_3)
                                        {
                                            cmdIndex++;
                                        }
                                    }
                                    continue;
                                }

                                UiPacksInfoDic[addr].TimeoutTime = 0;
                                UiPacksInfoDic[addr].Communication_Status = Communication.Normal;
                            }
                            break;
                        case RequestResult.ProtocolCodeWrong:
                            UiPacksInfoDic[addr].Communication_Status = Communication.ProtocolWrong;
                            break;
                        case RequestResult.RtnWrong:
                            UiPacksInfoDic[addr].Communication_Status = Communication.Fail;
                            break;
                        case RequestResult.Error:
                            UiPacksInfoDic[addr].Communication_Status = Communication.Error;
                            break;
                        // Any result not listed counts as no answer, and the same command is
                        // retried.
                        default:
                            isAnswered = false;
                            break;
                    }

                    if (isAnswered)
                    {
                        break;
                    }

                    // TimeoutTime is cleared only by a full successful read. Starting from 0, the
                    // first miss makes it 1 and the command is resent after 10 ms; the second
                    // makes it 2 and the address is marked TimeOut. An address that already timed
                    // out is marked TimeOut again on its first miss.
                    UiPacksInfoDic[addr].TimeoutTime++;
                    if (!(UiPacksInfoDic[addr].TimeoutTime < 2 && IsMonitoring))
                    {
                        UiPacksInfoDic[addr].Communication_Status = Communication.TimeOut;
                        break;
                    }
                    Thread.Sleep(10);
                }

                // Stopping or pausing ends the sweep after the current address; the timer starts
                // the next sweep from MonitorAddr_Start again.
                if (!HasMonitorStart || IsMonitorPause)
                {
                    break;
                }
                Thread.Sleep(80);
                // The sweep ends after MonitorAddr_End, with an 80 ms gap between addresses.
                if (addr >= MonitorAddr_End)
                {
                    break;
                }
                addr++;
            }
        }
        #endregion

        #region 串口

        /// <summary>
        /// ascii转hex
        /// </summary>
        /// <param name="responseData"></param>
        /// <returns></returns>
        public byte[] Ascii2Hex(byte[] responseData)
        {
            // Keeps the first and last bytes as they are and turns each pair of ASCII hex
            // characters between them into one byte. Example: '~','0','1','A','F','\r' gives '~',
            // 0x01, 0xAF, '\r'.
            List<byte> data = new List<byte>() { responseData[0] };
            for (int i = 1; i < responseData.Length - 1; i += 2)
            {
                data.Add(GetValByASCII(responseData, i));
            }
            data.Add(responseData[responseData.Length - 1]);
            return data.ToArray();
        }

        /// <summary>
        /// Builds one byte from two ASCII characters: codes below 64 are read as digits (minus 48)
        /// and codes above 64 as upper-case letters (minus 55), the first giving the high nibble.
        /// Example: 'A','F' gives (65-55)&lt;&lt;4 = 0xA0 plus 70-55 = 15, i.e. 0xAF. A code of
        /// exactly 64 adds nothing.
        /// </summary>
        private byte GetValByASCII(Byte[] data, int start)
        {
            byte value = 0;
            if (data[start] < 64)
            {
                value = (byte)((data[start] - ((byte)48)) << 4);
            }
            if (data[start] > 64)
            {
                value = (byte)((data[start] - ((byte)55)) << 4);
            }
            if (data[start + 1] < 64)
            {
                value += (byte)(data[start + 1] - ((byte)48));
            }
            if (data[start + 1] > 64)
            {
                value += (byte)(data[start + 1] - ((byte)55));
            }
            return value;
        }

        #endregion

        #region 参数设置页

        /// <summary>
        /// 参数读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnParamsRead_Click(object sender, EventArgs e)
        {
            // Ignored while a manual request is running. It queues read frames for
            // MonitorAddr_Start, marking the first as FirstOne and 0xDF as LastOne: 13 frames, or
            // 15 when Has_MOST adds 0xE1 and 0xE7.
            if (!_isManualRequesting)
            {
                Queue<FrameInfo> readCmdList = new Queue<FrameInfo>();
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xD1,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.FirstOne
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xD5,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xD3,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xD7,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xD9,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xDB,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xE3,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xE5,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xB6,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xA0,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xAF,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });
                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xDD,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.Other
                });

                if (this.Has_MOST)
                {
                    //热敏电阻
                    readCmdList.Enqueue(new FrameInfo()
                    {
                        PurposeType = PurposeType.Read,
                        OperationType = OperationType.Manual,
                        Cmd = 0xE1,
                        Adr = (byte)MonitorAddr_Start,
                        CmdIndex = CmdIndex.Other
                    });
                    readCmdList.Enqueue(new FrameInfo()
                    {
                        PurposeType = PurposeType.Read,
                        OperationType = OperationType.Manual,
                        Cmd = 0xE7,
                        Adr = (byte)MonitorAddr_Start,
                        CmdIndex = CmdIndex.Other
                    });
                }

                readCmdList.Enqueue(new FrameInfo()
                {
                    PurposeType = PurposeType.Read,
                    OperationType = OperationType.Manual,
                    Cmd = 0xDF,
                    Adr = (byte)MonitorAddr_Start,
                    CmdIndex = CmdIndex.LastOne
                });

                // Total and finished counts are set before the worker starts, so progress is
                // counted against the full queue.
                _paramsTotalCount = readCmdList.Count;
                _paramsFinishedCount = 0;
                // ParamsSendCmd works through the queue on a thread-pool thread, so the UI thread
                // does not wait for the serial replies.
                ThreadPool.QueueUserWorkItem((l) =>
                {
                    ParamsSendCmd(readCmdList);
                });
                Thread.Sleep(1);
            }
        }
        private bool IsRangePass()
        {
            // Checks parameterText_1 through parameterText_54 against their ranges and shows the
            // matching lblParamRed label for every bad field. It keeps looping after the first
            // failure, so every bad field is marked, and returns false if any failed.
            bool rt = true;
            for (int index = 1; index <= 54; index++)
            {
                // Indexes 44 to 46 are skipped without Has_MOST and 47 to 52 without Has_EnvT;
                // fields that are missing or hidden are skipped as well.
                if (!Has_MOST && (44 <= index && 46 >= index) )
                    continue;

                if (!Has_EnvT && (47 <= index && 52 >= index))
                    continue;

                string paramName = "parameterText_" + index;
                string paramNameRed = "lblParamRed" + index;
                Control[] pPs = tabpgParamsSetting.Controls.Find(paramName, true);

                if (pPs.Length == 0 || pPs[0].Visible == false)
                {
                    continue;
                }

                // Each visible field needs a matching red label and an entry in _paramsRange under
                // its name.
                Control pRs = tabpgParamsSetting.Controls.Find(paramNameRed, true)[0];

                ComboBox cbo = pPs[0] as ComboBox;
                var txt = cbo.Text;

                double val;
                bool parseOk = double.TryParse(txt, out val);

                // A value passes only if it is non-empty, parses as a number and lies within
                // Min..Max, both ends included; e.g. with Min 2.5 and Max 3.65, "3.65" passes and
                // "4" shows the red label and makes the result false.
                if (!string.IsNullOrEmpty(txt) && parseOk != false
                    && !(val < _paramsRange[paramName].Min)
                    && !(val > _paramsRange[paramName].Max))
                {
                    UiMethod.SetControlVisible(pRs, false);
                }
                else
                {
                    UiMethod.SetControlVisible(pRs, true);
                    pRs.Visible = true;
                    if (rt)
                    {
                        rt = false;
                    }
                }
            }
            return rt;
        }

        #endregion

        
    }
}
