/*
 * Runs the form's monitoring loop on one-shot System.Threading timers that re-arm themselves after
 * each tick: one sends monitor requests over the serial port, one hands received entities to
 * AnalysisEntity, one refreshes the selected controller's display, one moves formatted rows into
 * list views and one saves rows to SQLite. RealDataFormat turns a CollectedInfo into a row keyed
 * by language-text ids and puts that same dictionary into the real-time display queue and the
 * auto-save queue. The timer callbacks drain those queues under a lock and work on the snapshot
 * outside it. MonitorPauseEvent gates both sending and display, and uiShowPauseEvent holds the
 * display timer while the address combo changes and until the first monitor exchanges finish.
 * Serial exchanges go through one synchronized method, and controls are reached through Invoke
 * when called off the UI thread.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BMS_CANBUS;
using BMS_CANBUS.Agreements;
using BMSEnergyStorageStation.EnumObj;
using BMSEnergyStorageStation.Model;
using DevComponents.DotNetBar.Controls;

#endregion

namespace BMSEnergyStorageStation
{
    public partial class FrmMain : FrmBase
    {
        #region 串口打开关闭

        /// <summary>
        /// Toggles the serial port and the controls tied to it. The close branch runs when either
        /// the port reports open or the button already shows language text 2, so a close happens
        /// whenever either side says the port is open.
        /// </summary>
        private void OpenOrClosePort()
        {
            if (btnOpenOrClose.InvokeRequired)
            {
                // Called from another thread, the method re-enters itself on the UI thread through
                // Invoke and does nothing more here.
                OpenOrClosePortCallBack callBack = OpenOrClosePort;
                btnOpenOrClose.Invoke(callBack);
            }
            else
            {
                if (bms_SerialPort.IsOpen||btnOpenOrClose.Text == LanguagePack.GetLanguageText(2, "关闭串口"))
                {
                    // Monitoring is stopped first, while the port is still open; only then is the
                    // port closed and the port and baud-rate pickers re-enabled.
                    if (_hasMonitorStart)//停止监控
                    {
                        StartOrStopListen();
                    }

                    SerialPortClose();
                    LanguagePack.GetLanguageText(1, "打开串口", btnOpenOrClose);
                    btnOpenOrClose.BackColor = Color.FromArgb(192, 64, 0);
                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                }
                else
                {
                    // If the port fails to open, the button caption, colour and pickers are left
                    // as they were.
                    if (!SerialPortOpen()) return;
                    LanguagePack.GetLanguageText(2, "关闭串口", btnOpenOrClose);
                    btnOpenOrClose.BackColor = Color.Green;
                    cmbPort.Enabled = false;
                    cmbBaudRate.Enabled = false;
                }
            }
        }
        #endregion
        #region 实时显示数据至Listview的定时器方法

        /// <summary>
        /// The first refresh tick comes after 1 ms, and each later tick comes 800 ms after the
        /// previous one finishes, so refreshes never overlap.
        /// </summary>
        private void RealToGridViewTimerStart()
        {
            TimerCallback timerCallback = RealToGridViewTimerCall;
            _realToGridViewTimer = new System.Threading.Timer(timerCallback);
            _realToGridViewTimer.Change(1, Timeout.Infinite);
        }

        /// <summary>
        /// 实时显示数据至Listview的定时器回调方法
        /// </summary>
        /// <param name="obj"></param>
        private void RealToGridViewTimerCall(object obj)
        {
            try
            {
                DataToListView();
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
            finally
            {
                // Re-arming in finally keeps the refresh loop alive even when DataToListView
                // throws; the error is only logged.
                _realToGridViewTimer.Change(800, Timeout.Infinite);
            }
        }

        #endregion
        /// <summary>
        /// 实时显示数据至Listview的执行方法
        /// </summary>
        private void DataToListView()
        {
            // Each ListViewData holds its own queue of formatted rows. A non-empty queue is
            // drained into a local list under its lock, so RealDataFormat is blocked only for the
            // dequeue and not for the UI work that follows.
            foreach (var listViewData in _listViewData.Values)
            {
                if (listViewData._rowsQue.Count <= 0)
                {
                    continue;
                }

                List<Dictionary<double, string>> realRows = new List<Dictionary<double, string>>();
                lock (listViewData._rowsQue)
                {
                    // The count is read once, so rows enqueued while this loop runs wait for the
                    // next tick.
                    int quCount = listViewData._rowsQue.Count;
                    for (int i = 0; i < quCount; i++)
                    {
                        realRows.Add(listViewData._rowsQue.Dequeue());
                    }
                }

                List<ListViewItem> lviLst = new List<ListViewItem>();
                List<double> columnsLanguageIdList = new List<double>();
                // Column ids come from the first row's keys, and each row's values become the
                // item's subitems in the dictionary's enumeration order. Every row must therefore
                // carry the same keys in the same order as that first row for the cells to line up
                // under their headings.
                foreach (Dictionary<double, string> d in realRows)
                {
                    if (columnsLanguageIdList.Count < 1)
                    {
                        columnsLanguageIdList.AddRange(d.Keys);
                    }

                    var strLst = new List<string>();
                    strLst.AddRange(d.Values);
                    ListViewItem lvi = new ListViewItem(strLst.ToArray());

                    lviLst.Add(lvi);
                }

                if (columnsLanguageIdList.Count <= 0)
                {
                    continue;
                }

                switch (listViewData.DataType)
                {
                    // Real-time rows are still drained while the display is switched off but are
                    // then discarded, because continue here moves the foreach on. Re-enabling the
                    // display does not flush a backlog.
                    case ListViewDataType.RealTime:
                        if (!_isDisplayRealData)
                        {
                            continue;
                        }

                        DataToListView(lstVwRealDatas, columnsLanguageIdList, lviLst);
                       
                        break;
                    // Store rows are shown whatever the display checkbox says.
                    case ListViewDataType.Store:
                        DataToListView(lstVwStore, columnsLanguageIdList, lviLst);
                        break;
                }
            }
        }

        #region 保存实时数据至数据库

        /// <summary>
        /// 绑定数据库的数据通过定时器进行数据捡回
        /// </summary>
        private void SaveToDataBaseTimerStart()
        {
            // The first save attempt runs 3 s after start, and each later one runs 1 s after the
            // previous attempt ends.
            TimerCallback timerCallback = SaveToDataBaseTimerCall;
            _saveToDataBaseTimer = new System.Threading.Timer(timerCallback);
            _saveToDataBaseTimer.Change(3000, Timeout.Infinite);
        }

        private void SaveToDataBaseTimerCall(object obj)
        {
            try
            {
                // This uses the same snapshot pattern as the list-view queues. The count read
                // before locking bounds the dequeue, and the database write runs outside the lock
                // so RealDataFormat can keep enqueuing.
                int savePackQueCount = _realRowsToSaveQue.Count;
                if (savePackQueCount > 0)
                {
                    List<Dictionary<double, string>> currentSaveRows = new List<Dictionary<double, string>>();
                    lock (_realRowsToSaveQue)
                    {
                        for (int i = 0; i < savePackQueCount; i++)
                        {
                            currentSaveRows.Add(_realRowsToSaveQue.Dequeue());
                        }
                    }

                    AutoSaveToDatabase(currentSaveRows);
                }
            }
            finally
            {
                _saveToDataBaseTimer.Change(1000, Timeout.Infinite);
            }

        }
        #endregion
        #region 异步数据接收线程
        private void RecStart()
        {
            // RecEvent is handed to the timer as its state object; RecTimer_Tick does not read it.
            RecEvent = new AutoResetEvent(false);
            RecTimerDelegate = RecTimer_Tick;
            // One-shot timer, armed again 10 ms after each tick ends, so ticks never overlap and
            // entities are parsed one at a time. Received entities are taken in snapshots under
            // the lock, and any exception in parsing is swallowed so the timer keeps firing.
            _recTimer = new System.Threading.Timer(RecTimerDelegate, RecEvent, Timeout.Infinite,
                                                   Timeout.Infinite);
            // The first receive tick runs at once.
            _recTimer.Change(0, Timeout.Infinite);
        }

        private void RecTimer_Tick(object mObject)
        {
            try
            {
                RecAny();
            }
            finally
            {
                _recTimer.Change(10, Timeout.Infinite);
            }
        }
        #endregion

        private void RecAny()
        {
            try
            {
                // Entities that arrive after this count is read stay queued until the next tick.
                int entityQueCount = _recEntityQue.Count;
                if (entityQueCount > 0)
                {
                    List<ReEntity> reEntityLst = new List<ReEntity>();
                    lock (_recEntityQue)
                    {
                        for (int i = 1; i <= entityQueCount; i++)
                        {
                            ReEntity reEntity = _recEntityQue.Dequeue();
                            reEntityLst.Add(reEntity);
                        }
                    }

                    foreach (ReEntity r in reEntityLst)
                    {
                        AnalysisEntity(r);
                    }
                }
            }
            catch
            {
            }

           
        }

        #region 电池组按钮事件

        /// <summary>
        /// Switches the displayed pack from its button, but only while monitoring runs in manual
        /// mode; during auto polling the rotation owns the selection.
        /// </summary>
        private void btnPack_Click(object sender, EventArgs e)
        {
            if (!_hasMonitorStart||_isAutoPolling)//停止或自动轮寻时
            {
                return;
            }
            Button click = sender as Button;
            if (click == null)
            {
                return;
            }
            int addr;
            // The pack number is the text after "btnPack" in the button's name: btnPack7 gives 7,
            // which selects combo index 6. The SelectedIndexChanged handler then repaints and
            // redirects the monitor.
            int.TryParse(click.Name.Replace("btnPack", ""), out addr);
            if (_currentUiShowAddress == addr)//如果相同直接返回
            {
                return;
            }
            CommStatusInit();//轮寻状态重置
            cmbxControllerAddress.SelectedIndex = addr - 1;
        }

        #endregion

        /// <summary>
        /// 当前模块按钮颜色改变
        /// </summary>
        /// <param name="packNo"></param>
        private void ShowCurrentPackBtnColor(int packNo)
        {
            // The 15 pack buttons are collected on first use. packNo is 1-based, so btns[packNo -
            // 1] is highlighted and the rest are greyed; a packNo outside 1..15 leaves every
            // button grey.
            if (btns.Count == 0)
            {
                btns.AddRange(new Button[]
                    {
                        btnPack1, btnPack2, btnPack3,btnPack4,btnPack5,btnPack6,btnPack7,btnPack8,btnPack9,btnPack10,btnPack11,btnPack12,btnPack13,btnPack14,btnPack15
                    }
                    );
            }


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

            // The UI thread pumps pending messages so the new colours paint, then blocks for 300
            // ms before returning.
            Application.DoEvents();
            Thread.Sleep(300);
        }

        private void cmbBaudRate_SelectedValueChanged(object sender, EventArgs e)
        {
            // A selection that does not parse leaves _baudrate at 0, because int.TryParse sets its
            // out value to 0 on failure.
            int.TryParse(cmbBaudRate.SelectedItem + "", out _baudrate);
        }

        #region 界面显示定时器
        /// <summary>
        /// 界面显示定时器开启方法
        /// </summary>
        private void UiShowTimerStart()
        {
            // The first display tick comes after 10 ms, and each later tick comes 1 s after the
            // previous one finishes.
            TimerCallback timerCallback = UiShowTimerCall;
            _uiShowTimer = new System.Threading.Timer(timerCallback);
            _uiShowTimer.Change(10, Timeout.Infinite);
        }

        /// <summary>
        /// 界面显示案例
        /// </summary>
        /// <param name="obj"></param>
        private void UiShowTimerCall(object obj)
        {
            try
            {
                if (_hasMonitorStart)
                {
                    // Both waits block this timer thread. MonitorPauseEvent holds it while
                    // monitoring is paused, and uiShowPauseEvent holds it while the address combo
                    // is being changed, until MonitorSend sets it after the first exchanges of a
                    // fresh start.
                    MonitorPauseEvent.WaitOne();
                    uiShowPauseEvent.WaitOne();
                    // _uiShowCount is zeroed when polling is switched on, so the first two ticks
                    // show the current address and rotation starts on the third. Advancing the
                    // combo fires SelectedIndexChanged on the UI thread, which also redraws that
                    // address.
                    if (_isAutoPolling && _uiShowCount > 1)//是否多模块多监视自动轮寻
                    {
                        SetcmbxControllerAddressSelectedIndexAdd();
                    }
                    // The address is the 1-based combo position read on the UI thread; index 0
                    // shows controller 1.
                    byte controllerAddress = (byte)GetControllerAddressFromCmbx();
                    ShowMonitorDataToUi(controllerAddress);
                    _uiShowCount++;
                }

            }
            finally
            {
                _uiShowTimer.Change(1000, Timeout.Infinite);
            }


        }

        #endregion

        #region 监视命令发送线程
        /// <summary>
        /// 监视发送线程开启方法
        /// </summary>
        private void MonitorSendTimerStart()
        {
            // The first send comes after 100 ms. Later sends wait _monitorSenderIntervalTime,
            // which MonitorSend recomputes after every exchange.
            TimerCallback timerCallback = MonitorSendTimerCall;
            _monitorSendTimer = new System.Threading.Timer(timerCallback);
            _monitorSendTimer.Change(100, Timeout.Infinite);
        }

        /// <summary>
        /// 监视定时器回调用方法
        /// </summary>
        /// <param name="obj"></param>
        private void MonitorSendTimerCall(object obj)
        {
            try
            {

                // Blocks while monitoring is paused; since the timer is one-shot, no other send
                // starts during the wait.
                MonitorPauseEvent.WaitOne();
                MonitorSend();
            }
            finally
            {
                _monitorSendTimer.Change(_monitorSenderIntervalTime, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 监视命令发送方法
        /// </summary>
        private void MonitorSend()
        {
            // Nothing is sent until monitoring has started and a sender description exists, but
            // the timer keeps re-arming.
            bool go = _hasMonitorStart && MonitorSenderInfo != null;
            if (!go)
            {
                return;
            }

            ResponseInfo monitorResponseInfo = new ResponseInfo();
            try
            {
                // MonitorChangeToAddr is the target chosen by the UI or by the polling rotation.
                // Copying it into ControllerAddress here means an address change takes effect only
                // at the start of an exchange.
                if (MonitorSenderInfo.ControllerAddress != MonitorSenderInfo.MonitorChangeToAddr)
                {
                    MonitorSenderInfo.ControllerAddress = MonitorSenderInfo.MonitorChangeToAddr;
                }

                // _loopSenderStartTime marks the start of a loop: every full read in manual mode,
                // or the full read of address 1 when polling. SetSenderNextStartTime measures the
                // 1 s cycle from it.
                if (!MonitorSenderInfo.IsOnlyVerAndSn)
                {
                    if (!_isAutoPolling || (_isAutoPolling && MonitorSenderInfo.ControllerAddress == 1))
                    {
                     _loopSenderStartTime = DateTime.Now;  
                    }
                    
                }

                // A timeout result is recorded as a failure for this address. An exception
                // escaping the exchange goes to the catch below instead.
                monitorResponseInfo = SerialPortPortSend(MonitorSenderInfo, 0);
                if (monitorResponseInfo.Result == RequestResult.TimeOut)
                {
                    FaiedCommRecord(MonitorSenderInfo.ControllerAddress);
                }
                else
                {
                    SetControlText(pgbarDoing, "");
                }
                // On a fresh start, once _monitorCount passes 1 the display timer is released from
                // its wait on uiShowPauseEvent.
                _monitorCount++;
                if (_isFirstStartMonitor && _monitorCount > 1)
                {
                    _isFirstStartMonitor = false;
                    uiShowPauseEvent.Set();
                }
                // The counter wraps back above 2, so _monitorCount > 1 still holds after the wrap.
                if (_monitorCount > 99999)//防止数字过大
                {
                    _monitorCount = 3;//1、2可设置监视和轮寻
                }
            }
            catch
            {
                // Each failure marks the address, shows the failure text over about 1 s and tries
                // to reopen the port. _errorCount is cleared by every successful write, so the USB
                // label turns red only after six failures with no successful write between them.
                FaiedCommRecord(MonitorSenderInfo.ControllerAddress);
                _errorCount++;
                Thread.Sleep(500);
                LanguagePack.GetLanguageText(65, "通讯失败", pgbarDoing);
                Thread.Sleep(500);
                if (_errorCount > 5)
                {
                    _errorCount = 0;
                    LanguagePack.GetLanguageText(595, "无效", lblUSB);
                    SetControlForeColor2(lblUSB, Color.Red);
                }
                TryOpen();//端口重启方法
            }
            finally
            {
                // The finally picks the next request whatever happened above. A successful full
                // read is followed after 55 ms by a read of 30 registers from 150 with
                // IsOnlyVerAndSn set. After that read, or after a failed full read, the sender
                // returns to the configured register range and moves on.
                if (_isAutoPolling)
                {
                    if (MonitorSenderInfo.IsOnlyVerAndSn)
                    {
                        GetNextAddrWithPolling();
                    }
                    else
                    {
                        if (monitorResponseInfo.Result == RequestResult.Success)
                        {
                            MonitorSenderInfo.RegisterStartAddress = 150;
                            MonitorSenderInfo.RegisterNum = 30;
                            MonitorSenderInfo.IsOnlyVerAndSn = true;
                            SetSenderNextStartTime(true);
                        }
                        else
                        {
                            GetNextAddrWithPolling();
                        }
                    }
                }
                else
                {
                    // Without polling the address stays the same, so the cycle is full read, then
                    // the version read, then the next full read paced to the 1 s loop.
                    if (MonitorSenderInfo.IsOnlyVerAndSn)
                    {
                        GetNextAddrWithOutPolling();
                    }
                    else
                    {
                        if (monitorResponseInfo.Result == RequestResult.Success)
                        {
                            MonitorSenderInfo.RegisterStartAddress = 150;
                            MonitorSenderInfo.RegisterNum = 30;
                            MonitorSenderInfo.IsOnlyVerAndSn = true;
                            SetSenderNextStartTime(true);
                        }
                        else
                        {
                            GetNextAddrWithOutPolling();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rotates through addresses 1.._pollingCount. With _pollingCount 4, address 4 wraps to 1
        /// and waits out the rest of the 1 s loop, while addresses 1 to 3 move on after 55 ms.
        /// </summary>
        private void GetNextAddrWithPolling()
        {
            MonitorSenderInfo.RegisterStartAddress = _startAddrCongfig;
            MonitorSenderInfo.RegisterNum = _registerCountConfig;
            MonitorSenderInfo.IsOnlyVerAndSn = false;
            if (MonitorSenderInfo.ControllerAddress >= _pollingCount)
            {
                MonitorSenderInfo.MonitorChangeToAddr = 1;
                SetSenderNextStartTime();
            }
            else
            {
                MonitorSenderInfo.MonitorChangeToAddr += 1;
                SetSenderNextStartTime(true);
            }
        }

        /// <summary>
        /// Manual mode keeps the current address and paces the next full read to the 1 s loop.
        /// </summary>
        private void GetNextAddrWithOutPolling()
        {
            MonitorSenderInfo.RegisterStartAddress = _startAddrCongfig;
            MonitorSenderInfo.RegisterNum = _registerCountConfig;
            MonitorSenderInfo.IsOnlyVerAndSn = false;
            SetSenderNextStartTime();
        }

        /// <summary>
        /// Sets the delay before the next send, never below 55 ms. With isDefultTime it is a fixed
        /// 55 ms; otherwise it is what remains of a 1 s loop since _loopSenderStartTime. For
        /// example, 300 ms elapsed gives 700, 980 ms gives 20 which is raised to 55, and 1000 ms or
        /// more gives 55.
        /// </summary>
        private void SetSenderNextStartTime(bool isDefultTime = false)
        {
            if (isDefultTime)
            {
                _monitorSenderIntervalTime = 55;
                return;
            }

            double timeSpanMilliseconds = (DateTime.Now - _loopSenderStartTime).TotalMilliseconds;
            if (timeSpanMilliseconds >= 1000)
            {
                _monitorSenderIntervalTime = 55;
                return;
            }

            _monitorSenderIntervalTime = (int)(1000d - timeSpanMilliseconds);
            if (_monitorSenderIntervalTime < 55)
            {
                _monitorSenderIntervalTime = 55;
            }
        }

        #endregion

        #region 串口数据发送和接收公共方法
        /// <summary>
        /// 串口数据发送和接收通用方法
        /// </summary>
        /// <param name="sendInfo">发送条件对象</param>
        /// <param name="waitTime">等待时间(只当手工请求起作用)</param>
        /// <returns></returns>
        // 一次只进行一个收发：监控线程与手动指令的线程不会交错改写接收状态
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private ResponseInfo SerialPortPortSend(SenderInfo sendInfo, int waitTime)
        {
            // Resets the shared receive fields before writing, so state left by the previous
            // exchange is not read as part of this one.
            _serialPortSendInfo = new SenderInfo();
            _serialPortSendInfo = sendInfo;
            _hasDataRec = false;
            _finishReceived = false;
            _isManuallyAnalysisFinshed = false;
            _surplusBytes = new byte[0];
            _responseInfo = new object();
            ResponseInfo responseInfo = new ResponseInfo();

            try
            {
                // The manual error message is cleared only for manual commands, so a monitor
                // exchange in between leaves it intact.
                if (sendInfo.CmdType == CmdType.Manually)
                {
                    _manuallyResponseErrorMsg = "";
                }

                bms_SerialPort.Write(sendInfo.SendDatas, 0, sendInfo.SendDatas.Length);
                // A completed write clears the failure streak that MonitorSend counts.
                _errorCount = 0;

                // A command type other than Monitor or Manually returns the default ResponseInfo
                // without waiting.
                switch (sendInfo.CmdType)
                {
                    case CmdType.Monitor:
                        responseInfo = WaitForFinish_Monitor();
                        break;
                    case CmdType.Manually:
                        responseInfo = WaitForFinish_Manually(waitTime);
                        break;
                }

                return responseInfo;
            }
            catch
            {
                // Any exception from the write or the wait reopens the port if it has closed and
                // reports TimeOut. If Open itself throws, the exception leaves this method and
                // MonitorSend's catch handles it.
                if (!bms_SerialPort.IsOpen)
                {
                    bms_SerialPort.Open();
                }
                responseInfo.Result = RequestResult.TimeOut;
                return responseInfo;
            }
        }


        #endregion

        /// <summary>
        /// Advances the combo and returns the new 1-based address, wrapping to index 0 at the
        /// polling limit or at the last item. With _pollingCount 3, index 1 becomes 2 and returns
        /// 3, while index 2 wraps to 0 and returns 1.
        /// </summary>
        private int SetcmbxControllerAddressSelectedIndexAdd()
        {
            if (cmbxControllerAddress.InvokeRequired)
            {
                var controllerAddress = new SetcmbxControllerAddressSelectedIndexAddCb(SetcmbxControllerAddressSelectedIndexAdd);
                return (int)cmbxControllerAddress.Invoke(controllerAddress);
            }
            if (cmbxControllerAddress.SelectedIndex + 1 >= _pollingCount || cmbxControllerAddress.SelectedIndex == cmbxControllerAddress.Items.Count - 1)
            {
                cmbxControllerAddress.SelectedIndex = 0;
            }
            else
            {
                cmbxControllerAddress.SelectedIndex += 1;
            }

            return cmbxControllerAddress.SelectedIndex + 1;
        }

        /// <summary>
        /// Reuses the same int-returning delegate type to read the 1-based address on the UI
        /// thread.
        /// </summary>
        private int GetControllerAddressFromCmbx()
        {
            if (cmbxControllerAddress.InvokeRequired)
            {
                var controllerAddress = new SetcmbxControllerAddressSelectedIndexAddCb(GetControllerAddressFromCmbx);
                return (int)cmbxControllerAddress.Invoke(controllerAddress);
            }
            return (cmbxControllerAddress.SelectedIndex + 1);
        }

        /// <summary>
        /// Resets the selection to the first address, marshalling to the UI thread when needed;
        /// SelectedIndexChanged follows if the index actually changes.
        /// </summary>
        private void SetControllerAddressDefult()
        {
            if (cmbxControllerAddress.InvokeRequired)
            {
                var controllerAddress = new SetControllerAddressDefultCb(SetControllerAddressDefult);
                cmbxControllerAddress.Invoke(controllerAddress);
                return;
            }

            cmbxControllerAddress.SelectedIndex = 0;
        }

        /// <summary>
        /// Counts failures per address under the dictionary lock; the third recorded failure and
        /// each one after it marks the address Abnormal. The address must already be a key in
        /// _collectedInfoDic.
        /// </summary>
        private void FaiedCommRecord(byte addr)
        {
            lock (_collectedInfoDic)
            {
                _collectedInfoDic[addr].FailuresNum++;
                if (_collectedInfoDic[addr].FailuresNum > 2)
                {
                    _collectedInfoDic[addr].CommStatus = CommunicationStatus.Abnormal;
                }
            }
        }

        /// <summary>
        /// Switching mode resets communication status. Turning polling off returns both the combo
        /// and the sender target to address 1, and turning it on zeroes _uiShowCount so rotation
        /// waits two display ticks.
        /// </summary>
        private void chkAutopolling_CheckedChanged(object sender, EventArgs e)
        {
            _isAutoPolling = chkAutopolling.CheckState == CheckState.Checked;
            cmbxPollingCount.Enabled = _isAutoPolling;
            CommStatusInit();
            if (_isAutoPolling)
            {
                _uiShowCount = 0;
            }
            else
            {
                cmbxControllerAddress.SelectedIndex = 0;
                MonitorSenderInfo.MonitorChangeToAddr = 1;
            }
        }

        /// <summary>
        /// uiShowPauseEvent is reset for the length of this handler so the display timer does not
        /// redraw alongside it. In manual mode the sender is pointed at the chosen address, while
        /// polling keeps its own rotation; a selection that fails to parse gives address 0.
        /// </summary>
        private void cmbxControllerAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte addr;
            byte.TryParse(cmbxControllerAddress.SelectedItem + "", out addr);
            uiShowPauseEvent.Reset();
            ShowCurrentPackBtnColor(addr);
            ShowMonitorDataToUi(addr);
            if (!_isAutoPolling)
            {
                MonitorSenderInfo.MonitorChangeToAddr = addr;
            }
            _currentUiShowAddress = addr;
            uiShowPauseEvent.Set();
        }

        #region Save Real Data


        /// <summary>
        /// The result is used as a template: AutoSaveToXml passes it to string.Format with
        /// "address" plus a row's address as the argument. The suffix follows whether the current
        /// language name contains the Chinese marker.
        /// </summary>
        private string XmlAutoSavePath
        {
            get
            {
                string xmlAutoSavePath = _realTimeDataSavePathPrefix + _runTime + (LanguagePack.LanguageName.Contains("中文") ? "_CN.xml" : "_EN.xml");
                return xmlAutoSavePath;
            }
        }

        /// <summary>
        /// Builds one row keyed by language-text ids, and DataToListView later turns each key into
        /// its column heading. Fractional keys such as 606.1 and 648.1 sit between whole ids
        /// without clashing with them.
        /// </summary>
        public void RealDataFormat(CollectedInfo ci)
        {
            Dictionary<double, string> row = new Dictionary<double, string>
                                                 {
                                                     {601, ci.RecTimeStr},
                                                     {602, ci.Address + ""},
                                                     {603, ci.Current.ToString("f2")},
                                                     {604,ci.Voltage.ToString("f3")},
                                                     {605, ci.RemainingCapacity.ToString("f3")},
                                                     {606, ci.FullChargedCapacity.ToString("f3")},

                                                        {606.1, ci.CycleCount+""},
                                                     {648, (ci.DischargeKwh*0.001).ToString("f1")},
                {
                    648.1, (ci.DischargeAh*0.001).ToString("f1")
                },
                                                     {649, ci.Soc + ""},
                                                     {650, ci.Soh + ""},
                                                     {607, ci.MaxVolt.Value==null?"":(ci.MaxVolt.Value.Value) + ""},
                                                     {608, ci.MinVolt.Value == null ? "" : (ci.MinVolt.Value.Value) + ""},
                                                     {609, ci.WarningFlag},
                                                     {610, ci.ProtectionFlag},
                                                     {611, ci.FaultFlag}
                                                 };

            // Cell voltages take keys 611 plus the cell number, so cell 1 is 612 and cell 16 is
            // 627; cells missing from the dictionary get an empty string.
            for (int i = 1; i <= ci.CellsVoltDic.Count; i++)
            {
                double celVoltKey = 611 + i;
                if (!row.ContainsKey(celVoltKey))
                {
                    row.Add(celVoltKey, "");
                }

                row[celVoltKey] = ci.CellsVoltDic.ContainsKey(i) ? ci.CellsVoltDic[i] + "" : "";
            }

            // Cell temperatures take keys 627 plus the sensor number, so sensor 1 is 628. Each is
            // formatted to one decimal, or left empty when the reading has no value.
            for (int i = 1; i <= ci.CellsTemperatureDic.Count; i++)
            {
                double temperKey = 627 + i;
                if (!row.ContainsKey(temperKey))
                {
                    row.Add(temperKey, "");
                }

                double? temper = ci.CellsTemperatureDic[i];
                string temperStr = temper.HasValue ? temper.Value.ToString("f1") : "";

                row[temperKey] = ci.CellsTemperatureDic.ContainsKey(i) ? temperStr : "";
            }

            // The MOS and environment temperatures always occupy keys 646 and 647, and are left
            // empty when not measured.
            if (!row.ContainsKey(646))
            {
                row.Add(646, "");
            }

            row[646] = ci.MosTemperature == null ? "" : ci.MosTemperature.Value.ToString("f1");

            if (!row.ContainsKey(647))
            {
                row.Add(647, "");
            }
            row[647] = ci.EnvironmentTemperature == null ? "" : ci.EnvironmentTemperature.Value.ToString("f1");
            // rowAdd refers to the same dictionary as row, so both queues receive one shared
            // instance.
            var rowAdd = new Dictionary<double, string>();//+预留
            rowAdd = row;
            // A row goes into a queue only while that queue's checkbox is on. Each enqueue takes
            // the same lock the timer callbacks take when draining.
            if (_isDisplayRealData)
            {
                lock (_listViewData[ListViewDataType.RealTime]._rowsQue)
                {
                    _listViewData[ListViewDataType.RealTime]._rowsQue.Enqueue(row);
                }
            }
            if (_isAutoSave)
            {
                lock (_realRowsToSaveQue)
                {
                     _realRowsToSaveQue.Enqueue(rowAdd);
                }
            }
        }

      
        /// <summary>
        /// Appends rows to the XML file for the first row's address (key 602), creating the file
        /// with a dataList root if it does not exist. Each row becomes a data element with one
        /// attribute per entry.
        /// </summary>
        private void AutoSaveToXml(List<Dictionary<double, string>> rows)
        {
            if (!_isAutoSave || rows.Count < 1)
            {
                return;
            }

            var firstRow = rows[0];
            string xmlPath = string.Format(XmlAutoSavePath, "address" + firstRow[602]);
            XmlDocument doc = new XmlDocument();
            // With no resolver set, loading an existing file does not fetch external resources.
            doc.XmlResolver = null;

            XmlElement dataList;
            if (File.Exists(xmlPath))
            {
                doc.Load(xmlPath);
                dataList = doc.DocumentElement;
            }
            else
            {
                XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", null, null);
                doc.AppendChild(xmlDeclaration);
                dataList = doc.CreateElement("", "dataList", "");
                doc.AppendChild(dataList);
            }

            foreach (var dic in rows)
            {
                XmlNode dataEle = doc.CreateNode(XmlNodeType.Element, "data", "");
                dataList.AppendChild(dataEle);
                foreach (KeyValuePair<double, string> keyValuePair in dic)
                {
                    // Splits the localized heading into attribute name and unit. For example,
                    // "Current (A)" loses its spaces to become "Current(A)", the name becomes
                    // "Current" and the unit "A", and the unit is appended to the value. A heading
                    // with no "(" after its first character is used whole, with no unit.
                    string unit = "";
                    string language = LanguagePack.GetLanguageText(keyValuePair.Key);
                    language = language.Replace(" ", "");
                    int leftbracket = language.IndexOf('(');
                    int rightbracket = language.LastIndexOf(')');
                    if (leftbracket > 0)
                    {
                        unit = rightbracket > leftbracket ? language.Substring(leftbracket + 1, rightbracket - leftbracket - 1) : "";
                        language = language.Substring(0, leftbracket);
                    }
                    XmlAttribute attEle = doc.CreateAttribute(language);
                    attEle.Value = keyValuePair.Value + unit;
                    dataEle.Attributes.Append(attEle);
                }
            }

            doc.Save(xmlPath);
        }

        /// <summary>
        /// Writes the rows through SQLiteHelper into the auto-save table, adds the returned count
        /// to the running total and shows it in the label. Failures are logged and the rows are not
        /// requeued.
        /// </summary>
        public void AutoSaveToDatabase(List<Dictionary<double, string>> rows)
        {
            try
            {
                if (!_isAutoSave || rows.Count == 0)
                {
                    return;
                }

                SQLiteHelper sqlHelper = new SQLiteHelper(_atuoSaveTableName);
                int rowCount = sqlHelper.SaveData(rows);

                _totalRecordRowCount += rowCount;
                SetControlText(lblHasRecordCount, $"({_totalRecordRowCount})");

            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Called on a worker thread, it re-invokes itself on the list view's UI thread with the
        /// same arguments.
        /// </summary>
        private void DataToListView(ListViewNf listViewNf, List<double> columnsLanguageIdList, List<ListViewItem> lviLst)
        {
            if (lviLst.Count < 1)
            {
                return;
            }

            if (listViewNf.InvokeRequired)
            {
                var dgvRealTimeDataCallBack = new DgvRealTimeDataCallBack(DataToListView);
                listViewNf.Invoke(dgvRealTimeDataCallBack, listViewNf, columnsLanguageIdList, lviLst);
            }
            else
            {
                // Columns are created only when the list view has none, from the first batch's
                // ids, and each is sized to its heading text.
                if (listViewNf.Columns.Count <= 0)
                {
                    foreach (double languageId in columnsLanguageIdList)
                    {
                        double colLanguageId = languageId;
                        string columnText = LanguagePack.GetLanguageText(colLanguageId);
                        ColumnHeader columnHeader = new ColumnHeader
                            {
                                Text = columnText,
                                Name = colLanguageId + "",
                                Tag = colLanguageId
                            };
                        int width = CommonMethod.GetWordWidth(columnText, listViewNf.Font);
                        listViewNf.Columns.Add(columnHeader);
                        columnHeader.Width = width;
                        Application.DoEvents();
                    }
                }

                listViewNf.Items.AddRange(lviLst.ToArray());

                // Columns are widened, never narrowed, to fit the widest new cell text.
                if (lviLst.Count > 0)
                {
                    for (int i = 0; i < lviLst.Count; i++)
                    {
                        for (int j = 0; j < listViewNf.Columns.Count; j++)
                        {
                            int colWidth = CommonMethod.GetWordWidth(lviLst[i].SubItems[j].Text, listViewNf.Font);
                            if (listViewNf.Columns[j].Width < colWidth)
                            {
                                listViewNf.Columns[j].Width = colWidth;
                            }
                        }
                    }
                }

                // The new items are the last lviLst.Count entries, so only they get the content
                // font.
                for (int i = 0; i < lviLst.Count; i++)
                {
                    listViewNf.Items[listViewNf.Items.Count - 1 - i].Font = _listviewContentFont;
                }

                // The list keeps at most 2000 items by removing the oldest from the top; 2005
                // items lose 5.
                int itemCount = listViewNf.Items.Count;
                if (listViewNf.Items.Count > 2000)
                {
                    int removeCount = itemCount - 2000;
                    for (int i = 0; i < removeCount; i++)
                    {
                        listViewNf.Items.RemoveAt(0);
                    }
                }

                // The newest item is scrolled into view and selected, so the view follows incoming
                // data.
                listViewNf.Items[listViewNf.Items.Count - 1].EnsureVisible();
                listViewNf.Items[listViewNf.Items.Count - 1].Selected = true;
            }


        }

        /// <summary>
        /// Toggling the display empties the real-time queues, so rows collected under the previous
        /// setting are not shown later.
        /// </summary>
        private void chk_DisPlayRealTimeData_CheckedChanged(object sender, EventArgs e)
        {
            _isDisplayRealData = chk_DisPlayRealTimeData.Checked;
            _realTimeColledInfoQue.Clear();
            lock (_listViewData[ListViewDataType.RealTime]._rowsQue)
            {
                _listViewData[ListViewDataType.RealTime]._rowsQue.Clear();
            }
        }

        private void chk_AutoSave_CheckedChanged(object sender, EventArgs e)
        {
            _isAutoSave = chk_AutoSave.Checked;
        }

        /// <summary>
        /// The export dialog opens only if the auto-save table returns data. Otherwise a waiting
        /// message shows on a pool thread for 1 s, and then the form is reactivated on the UI
        /// thread.
        /// </summary>
        private void btn_SaveRealTimeData_Click(object sender, EventArgs e)
        {
            SQLiteHelper sqlHelper = new SQLiteHelper(_atuoSaveTableName);
            DataTable dtTop10 = sqlHelper.GetTop10Datas();
            if (dtTop10 == null)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                    {
                        ShowWaiting(LanguagePack.GetLanguageText(660, "没有可保存的数据。", null));
                        Thread.Sleep(1000);
                        CloseWaiting(null);
                        BeginInvoke(new MethodInvoker(Activate));
                    }
                      );
                Thread.Sleep(1);
                return;
            }
            FrmSaveData frmSaveData = new FrmSaveData(_atuoSaveTableName)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            frmSaveData.ShowDialog();
        }

    }
}
