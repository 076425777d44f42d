/*
 * Carries serial traffic for the form. PortWrite makes a frame the current request under
 * RecStatusLock, writes it, and polls until the receive side changes its status or a timeout
 * passes. A polling timer feeds ReceiveBytes, which cuts the buffered bytes into frames running
 * from 0x7E to 0x0D. It passes each valid frame to the monitor or manual parser along with the
 * current request's command and address, and marks the request as an error on a bad frame.
 * ParamsSendCmd pauses monitoring, sends manual commands one at a time, reports the result in the
 * status label and resumes. A one-shot UI timer refreshes the shown pack and drains the row queues
 * each second, and StopTimers shuts everything down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LorroRix;
using ZenriRen;
using static ZenriRen.EnumObj;
using LanguagePack = MireRex.LanguagePack;

namespace telreZo
{
    /// <summary>
    /// 串口收发：打开关闭、写命令等回复、接收组帧、手动命令、提示、界面刷新
    /// </summary>
    public partial class FrmMain
    {
        private System.Threading.Timer _receiveTimer;
        private System.Threading.Timer _uiShowTimer;

        /// <summary>
        /// 已收到但尚未组成完整帧的字节
        /// </summary>
        private byte[] _surplusBytes = new byte[0];

        #region 串口

        /// <summary>
        /// Returns false with the exception text in cause instead of throwing. This covers a
        /// non-numeric baud text from int.Parse, an unknown port and a port that is already open,
        /// since changing PortName or calling Open on an open port throws.
        /// </summary>
        private bool SerialPortOpen(ref string cause)
        {
            try
            {
                bms_SerialPort.PortName = cmbPort.Text;
                bms_SerialPort.BaudRate = int.Parse(cmbBaudRate.Text);
                bms_SerialPort.Open();
                return true;
            }
            catch (Exception e)
            {
                cause = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Closes only an open port and ignores any exception from Close.
        /// </summary>
        private void SerialPortClose()
        {
            try
            {
                if (bms_SerialPort.IsOpen)
                {
                    bms_SerialPort.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 写一条命令并等它的回复（监控1秒，手动3秒）
        /// </summary>
        private ResponseInfo PortWrite(FrameInfo frameInfo)
        {
            // Cid2 is set before anything can fail, so even an error response says which command
            // it belongs to.
            var response = new ResponseInfo { Cid2 = frameInfo.Cmd };
            // Inside the lock, the frame becomes the request that replies are parsed against, and
            // any half-received bytes are dropped so they cannot be joined with this reply.
            lock (CommonMethod.RecStatusLock)
            {
                frameInfo.Msg = "";
                frameInfo.ReqestStatus = RequestResult.Reqesting;
                _serialPortFrmInfo = frameInfo;
                _surplusBytes = new byte[0];
            }
            try
            {
                byte[] data = frameInfo.SendBytes();
                bms_SerialPort.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                // An unwritten request is marked Error at once, so waiters such as MonitorPause do
                // not wait for a reply that will never come.
                lock (CommonMethod.RecStatusLock)
                {
                    frameInfo.ReqestStatus = RequestResult.Error;
                }
                response.Result = RequestResult.Error;
                response.Msg = e.Message;
                return response;
            }
            // Monitor requests wait 1000 ms and all others wait 3000 ms. The loop polls every 2 ms
            // and ends early as soon as the receive side moves the status away from Reqesting.
            DateTime endTime = DateTime.Now.AddMilliseconds(frameInfo.OperationType == OperationType.Monitor ? 1000 : 3000);
            while (DateTime.Now < endTime && frameInfo.ReqestStatus == RequestResult.Reqesting)
            {
                Thread.Sleep(2);
            }
            // The final check runs under the same lock the receiver uses, so a reply cannot change
            // the status between the timeout test and the copy into response.
            lock (CommonMethod.RecStatusLock)
            {
                if (frameInfo.ReqestStatus == RequestResult.Reqesting)
                {
                    frameInfo.ReqestStatus = RequestResult.TimeOut;
                    frameInfo.Msg = LanguagePack.GetLanguageText(79, "通讯超时");
                }
                response.Result = frameInfo.ReqestStatus;
                response.Msg = frameInfo.Msg;
            }
            return response;
        }

        /// <summary>
        /// 根据RTN响应码获取提示信息
        /// </summary>
        private string GetMsgByRtn(byte rtn)
        {
            // Passes the code straight to VelsaVex.Form1.GetMsgByRTN. This file calls it with 0x00
            // for a successful reply that has no text and 0x02 for a bad frame.
            return VelsaVex.Form1.GetMsgByRTN(rtn);
        }

        #endregion

        #region 接收

        /// <summary>
        /// Mono下SerialPort.DataReceived不触发，接收改为定时轮询
        /// </summary>
        private void ReceiveTimerStart()
        {
            // Only the n bytes that Read actually returns are passed on, since Read can return
            // fewer than BytesToRead.
            _receiveTimer = MireRex.CommonMethod.PollSerialPort(bms_SerialPort, () =>
            {
                var buffer = new byte[bms_SerialPort.BytesToRead];
                int n = bms_SerialPort.Read(buffer, 0, buffer.Length);
                ReceiveBytes(buffer, n);
            });
        }

        /// <summary>
        /// 收到的字节接到_surplusBytes后面，取出"~"到CR的完整帧，校验后按当前请求交给解析
        /// </summary>
        private void ReceiveBytes(byte[] buffer, int count)
        {
            // Example: leftover bytes 7E 31 plus new bytes 32 0D 7E 33. The first frame is 7E 31
            // 32 0D. The remaining 7E 33 has no 0x0D, so the loop ends and it is kept for the next
            // call. Bytes before the first 0x7E are dropped.
            var bytes = _surplusBytes.Concat(buffer.Take(count)).ToArray();
            int start = Array.IndexOf(bytes, (byte)0x7E);
            int end = start < 0 ? -1 : Array.IndexOf(bytes, (byte)0x0D, start);
            while (end >= 0)
            {
                byte[] frame = bytes.Skip(start).Take(end - start + 1).ToArray();
                // The frame is paired with whatever request is current when it is read. Nothing
                // here checks the frame's command or address against that request.
                FrameInfo request = _serialPortFrmInfo;
                // A frame shorter than 18 bytes or failing ChkResponseData only turns a request
                // that is still Reqesting into Error. A request that has already timed out or
                // succeeded keeps its result.
                if (frame.Length >= 18 && CommonMethod.ChkResponseData(frame))
                {
                    var entity = new Entity
                    {
                        Cmd = request.Cmd,
                        CmdAdr = request.Adr,
                        Data = frame,
                        OperationType = request.OperationType
                    };
                    if (entity.OperationType == OperationType.Monitor)
                    {
                        AnalysisMonitor(entity);
                    }
                    else
                    {
                        AnalysisManual(entity);
                    }
                }
                else
                {
                    lock (CommonMethod.RecStatusLock)
                    {
                        if (request.ReqestStatus == RequestResult.Reqesting)
                        {
                            request.Msg = GetMsgByRtn(0x02);
                            request.ReqestStatus = RequestResult.Error;
                        }
                    }
                }
                // Continues after the 0x0D, so several frames in one read are each handled in
                // turn.
                bytes = bytes.Skip(end + 1).ToArray();
                start = Array.IndexOf(bytes, (byte)0x7E);
                end = start < 0 ? -1 : Array.IndexOf(bytes, (byte)0x0D, start);
            }
            // With no 0x7E left, everything is discarded. Otherwise bytes from that 0x7E on wait
            // for the rest of the frame.
            _surplusBytes = start < 0 ? new byte[0] : bytes.Skip(start).ToArray();
        }

        #endregion

        #region 监控暂停

        /// <summary>
        /// 暂停监控发送，等正在进行的请求结束
        /// </summary>
        private void MonitorPause()
        {
            // Acts only when not already paused. It waits up to 2 s, polling every 10 ms, for the
            // current request to leave Reqesting, which is longer than the 1 s PortWrite gives a
            // monitor request.
            if (!IsMonitorPause)
            {
                MonitorPause_Event.Reset();
                IsMonitorPause = true;
                DateTime endTime = DateTime.Now.AddSeconds(2);
                while (_serialPortFrmInfo.ReqestStatus == RequestResult.Reqesting && DateTime.Now < endTime)
                {
                    Thread.Sleep(10);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 继续监控发送（监控已开启时）
        /// </summary>
        private void MonitorContinue()
        {
            // Does nothing if monitoring was never started, so a manual command sent before
            // monitoring starts leaves it paused. The flag is cleared before the event is set.
            if (HasMonitorStart && IsMonitorPause)
            {
                IsMonitorPause = false;
                MonitorPause_Event.Set();
            }
        }

        #endregion

        #region 手动命令

        /// <summary>
        /// 发送一条手动命令并等待回复，isShowMsg时提示结果
        /// </summary>
        private ResponseInfo ManualSendCmd(Button btn, FrameInfo frameInfo, bool isShowMsg)
        {
            // Wraps the single frame in a one-item queue and returns ParamsSendCmd's result.
            var cmds = new Queue<FrameInfo>();
            cmds.Enqueue(frameInfo);
            return ParamsSendCmd(cmds, isShowMsg);
        }

        /// <summary>
        /// 开关、控制类命令
        /// </summary>
        private ResponseInfo ControlerSendCmd(byte cid2, byte adr, byte[] info)
        {
            // Builds a manual write frame and always shows the outcome in the status label.
            var frameInfo = new FrameInfo
            {
                OperationType = OperationType.Manual,
                PurposeType = PurposeType.Write,
                InfoBytes = info,
                Adr = adr,
                Cmd = cid2
            };
            return ManualSendCmd(null, frameInfo, true);
        }

        /// <summary>
        /// 依次发送命令，每条等回复后再发下一条；发送期间暂停监控
        /// </summary>
        private ResponseInfo ParamsSendCmd(Queue<FrameInfo> cmds, bool isShowMsg = true)
        {
            // Result starts as Failed. With the port closed, the method returns here without
            // pausing monitoring.
            var response = new ResponseInfo { Result = RequestResult.Failed };
            if (!bms_SerialPort.IsOpen)
            {
                response.Msg = LanguagePack.GetLanguageText(30, "请先打开串口");
                if (isShowMsg) WaitingShowThenClose(ImgType.Warning, response.Msg, 1500);
                return response;
            }
            // Pausing happens before the try block, so the finally block resumes monitoring on
            // every later exit, including the early IsDisposed return.
            _isManualRequesting = true;
            MonitorPause();
            try
            {
                // 窗体已关闭时不再提示
                if (IsDisposed) return response;
                WaitingShow(ImgType.Loading, LanguagePack.GetLanguageText(592, "正在执行中，请..."));
                while (cmds.Count > 0)
                {
                    // Each response replaces the previous one, and a failed command does not stop
                    // the rest. For example, with three commands where the second times out and
                    // the third succeeds, the method returns Success.
                    response = PortWrite(cmds.Dequeue());
                    // 解析没有给出文字的回复按RTN提示
                    if (string.IsNullOrEmpty(response.Msg) && response.Result == RequestResult.Success)
                    {
                        response.Msg = GetMsgByRtn(0x00);
                    }
                    // Shows the intermediate result only while more commands remain. The final
                    // result is shown below.
                    if (isShowMsg && cmds.Count > 0) WaitingShow(ImgType.Loading, response.Msg);
                }
                if (isShowMsg)
                {
                    // Green Ok on success and red Warning otherwise, cleared after 2 s unless a
                    // newer message replaces it first.
                    WaitingShowThenClose(response.Result == RequestResult.Success ? ImgType.Ok : ImgType.Warning, response.Msg, 2000);
                }
            }
            catch (Exception ex)
            {
                // Only Msg takes the exception text. Result keeps whatever the last command
                // returned.
                response.Msg = ex.Message;
            }
            finally
            {
                MonitorContinue();
                _isManualRequesting = false;
            }
            return response;
        }

        #endregion

        #region 提示

        private delegate void WaitingShowCallBack(ImgType imgType, string msg);

        /// <summary>
        /// Incremented by every WaitingShow on the UI thread. WaitingClose compares it with the
        /// value it captured to see whether a newer message came.
        /// </summary>
        private int _waitingShowId;

        /// <summary>
        /// 在状态栏提示正在进行的操作
        /// </summary>
        private void WaitingShow(ImgType imgType, string msg)
        {
            // Invoke runs the call on the label's UI thread and waits for it to finish.
            if (lblWaiting.InvokeRequired)
            {
                WaitingShowCallBack d = WaitingShow;
                lblWaiting.Invoke(d, imgType, msg);
                return;
            }
            _waitingShowId++;
            lblWaiting.ForeColor = imgType == ImgType.Warning ? Color.Red : imgType == ImgType.Ok ? Color.Green : SystemColors.ControlText;
            lblWaiting.Text = msg;
        }

        /// <summary>
        /// 提示结果，ms毫秒后清除
        /// </summary>
        private void WaitingShowThenClose(ImgType imgType, string msg, int ms)
        {
            WaitingShow(imgType, msg);
            WaitingClose(ms);
        }

        /// <summary>
        /// ms毫秒后清除提示（其间有新的提示则不清除）
        /// </summary>
        private void WaitingClose(int ms)
        {
            // Example: message A is shown with a 2000 ms close, and message B follows 500 ms
            // later. When A's wait ends the id has changed, so B stays. The clear itself goes
            // through WaitingShow and bumps the id. Exceptions in the clear are swallowed, such as
            // when the form is disposed after the check.
            int id = _waitingShowId;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(ms);
                try
                {
                    if (id == _waitingShowId && !IsDisposed) WaitingShow(ImgType.None, "");
                }
                catch
                {
                }
            });
        }

        private delegate void SetBarColorCallBack(Color color);

        private void SetBarColor(Color color)
        {
            if (prBar.InvokeRequired)
            {
                SetBarColorCallBack d = SetBarColor;
                prBar.Invoke(d, color);
                return;
            }
            prBar.ChunkColor = color;
        }

        /// <summary>
        /// 读取存储记录时禁用其它手动操作
        /// </summary>
        private void SetGroupBox15Enabled(bool isEnabled)
        {
            UiMethod.SetControlEnabled(groupBox15, isEnabled);
        }

        #endregion

        #region 界面刷新

        /// <summary>
        /// 标出正在显示的PACK的按钮
        /// </summary>
        private void ShowCurrentPackBtnColor(int packKey)
        {
            // Gives a 2-pixel red border to the button whose index equals packKey and a 1-pixel
            // grey border to the rest. It touches the controls directly, so it must run on the UI
            // thread.
            for (int i = 0; i < Pack_button_List.Count; i++)
            {
                Pack_button_List[i].FlatAppearance.BorderColor = i == packKey ? Color.Red : Color.Gray;
                Pack_button_List[i].FlatAppearance.BorderSize = i == packKey ? 2 : 1;
            }
        }

        private delegate void ShowMonitorInfoToUiCallBack(int packKey);

        /// <summary>
        /// 显示一个PACK的监控数据
        /// </summary>
        private void ShowMonitorInfoToUi(int packKey)
        {
            if (InvokeRequired)
            {
                ShowMonitorInfoToUiCallBack d = ShowMonitorInfoToUi;
                Invoke(d, packKey);
                return;
            }
            PackInfo pack;
            // The lock covers only the lookup. The PackInfo object is then read outside the lock.
            lock (UiPacksInfoDic)
            {
                if (!UiPacksInfoDic.TryGetValue(packKey, out pack)) return;
            }
            AnalogInfo analog = pack.AnalogPackNinfo;
            AlarmInfo alarm = pack.AlarmPackNinfo;
            lblVersion.Text = pack.Version;
            txtBmsSn.Text = pack.BmsSn;
            txtPackSn.Text = pack.PackSn;
            txtCurrent.Text = (analog.Current / 100)?.ToString("f2");
            txtTotalVolt.Text = (analog.TotalVolt / 1000)?.ToString("f3");
            txtSoc.Text = analog.Soc + "";
            txtSoh.Text = analog.Soh + "";
            // Divides by 1000.0 and shows three decimals, so a remaining capacity of 52000 shows
            // as 52.000. A null value leaves the text box empty.
            txtRemainCap.Text = (analog.RemainingCapacity / 1000.0)?.ToString("f3");
            txtFullCap.Text = (analog.FullyCapacity / 1000.0)?.ToString("f3");
            txtDesignCap.Text = (analog.DesignCapacity / 1000.0)?.ToString("f3");
            txtCycle.Text = analog.Cycle + "";
            txtMaxCell.Text = analog.Max_cell_value + "";
            txtMinCell.Text = analog.Min_cell_value + "";
            txtAlarm.Text = alarm.AlarmState;
            txtProtect.Text = alarm.ProtectStr;
            txtFault.Text = alarm.FaultStr;
            txtGps.Text = BmsProtocolCode == ProtocolCode_3 ? pack.GpsData_monitoring.GpsStatus_Str : "";
            // Only entries with keys up to CellCount are listed, one per line, so higher entries
            // left from a larger count stay hidden. Temperatures below are limited by
            // Cell_TempCount in the same way.
            txtCellVolts.Text = string.Join("\r\n", analog.VoltDic.Where(v => v.Key <= analog.CellCount)
                .Select(v => LanguagePack.GetLanguageText(122, "单体") + v.Key + ": " + v.Value));
            txtCellTemps.Text = string.Join("\r\n", analog.TempDic.Where(t => t.Key <= analog.Cell_TempCount)
                .Select(t => LanguagePack.GetLanguageText(123, "温度") + t.Key + ": " + t.Value.ToString("f1")));
            // 开关按钮跟随监控到的状态（状态3：充电MOS位1，放电MOS位2；状态4：蜂鸣器位0）
            if (alarm.Is_0x44_OK)
            {
                // The switches are updated only after a good 0x44 alarm reply. Otherwise the
                // buttons keep their last state.
                ShowSwitch(btnCharMos, (alarm.Status3_Instructions & 0x02) != 0);
                ShowSwitch(btnDisCharMos, (alarm.Status3_Instructions & 0x04) != 0);
                ShowSwitch(btnAudioAlarm, (alarm.Status4_Control & 0x01) != 0);
            }
        }

        private static void ShowSwitch(Button btn, bool on)
        {
            // Skips the work when an image is already set and the tag already matches, so the
            // image is not reassigned every second. When no image has been set yet, it always sets
            // one.
            if (btn.BackgroundImage != null && btn.Tag + "" == (on ? "ON" : "OFF")) return;
            UiMethod.SetControlTag(btn, on ? "ON" : "OFF");
            UiMethod.SetControlBackImg(btn, on ? global::Properties.Resources.ON : global::Properties.Resources.OFF);
        }

        /// <summary>
        /// 监控时每秒刷新显示的PACK，整理实时数据到列表并自动保存
        /// </summary>
        private void UiShowTimerStart()
        {
            // A one-shot timer that is rearmed in the finally block, so ticks never overlap and
            // each tick starts 1 s after the previous one ends.
            _uiShowTimer = new System.Threading.Timer(UiShowTimerCall);
            _uiShowTimer.Change(1000, Timeout.Infinite);
        }

        private void UiShowTimerCall(object obj)
        {
            try
            {
                // Blocks this pool thread for as long as UiShow_Pause_Event is reset.
                UiShow_Pause_Event.WaitOne();
                if (HasMonitorStart && !IsDisposed)
                {
                    UiRefreshNum++;
                    ShowMonitorInfoToUi(_displayPackKey);
                    var packs = new List<PackInfo>();
                    lock (UiPacksInfoDic)
                    {
                        // Indexes the dictionary directly over the inclusive address range and
                        // keeps only packs whose communication status is Normal.
                        for (int i = MonitorAddr_Start; i <= MonitorAddr_End; i++)
                        {
                            if (UiPacksInfoDic[i].Communication_Status == Communication.Normal)
                            {
                                packs.Add(UiPacksInfoDic[i]);
                            }
                        }
                    }
                    RealDataFormat(packs);
                    SaveRealRows();
                }
            }
            catch
            {
            }
            finally
            {
                // Rearms the timer even after an exception, which the empty catch swallows, so a
                // failing tick only skips that second.
                _uiShowTimer.Change(1000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 取出排队的实时数据，显示到列表并存入数据库
        /// </summary>
        private void SaveRealRows()
        {
            // Each queue is copied and cleared under its lock, so the grid update and the database
            // write run without holding the lock.
            List<Dictionary<double, string>> rows;
            lock (_realRowsToListViewQue)
            {
                rows = _realRowsToListViewQue.ToList();
                _realRowsToListViewQue.Clear();
            }
            RealTimeDataToListView(gridvwRealData, rows);
            lock (_realRowsToDataBaseQue)
            {
                rows = _realRowsToDataBaseQue.ToList();
                _realRowsToDataBaseQue.Clear();
            }
            // No AllaZo is created when there are no rows. The total grows by rows.Count rather
            // than by SaveData's return value.
            if (rows.Count > 0 && new AllaZo(_autoSaveTableName).SaveData(rows) > 0)
            {
                _totalRecordRowCount += rows.Count;
            }
        }

        /// <summary>
        /// 端口类型、协议、串数或温度数变了，另建一张表保存，列表也重新建列
        /// </summary>
        private void CreateNewTableToSave(string protocolCode, int cellsCount, int tempsCount)
        {
            UiDataInfo.Com_Type = MyComType;
            UiDataInfo.ProtocolCode = protocolCode;
            UiDataInfo.CellsCount = cellsCount;
            UiDataInfo.TempsCount = tempsCount;
            UiDataInfo.IsReSaveRealtimeTable = false;
            // The name is the port type followed by the local time to the second, and it is also
            // shown in lblSaveTbName.
            _autoSaveTableName = MyComType + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            UiMethod.SetControlText(lblSaveTbName, _autoSaveTableName);
            GridViewClear(gridvwRealData);
        }

        /// <summary>
        /// 窗体关闭后停止定时器（定时器在回调的finally里重新开启，换成不做事的定时器让它停下；接收轮询的定时器释放即停）
        /// </summary>
        private void StopTimers()
        {
            // Clears HasMonitorStart first, so a UI tick that is released later skips its refresh.
            HasMonitorStart = false;
            SerialPortClose();
            var idle = new System.Threading.Timer(_ => { });
            var timers = new[] { _atuoSendTimer, _progressBarTimer, _receiveTimer, _uiShowTimer };
            _atuoSendTimer = _progressBarTimer = _receiveTimer = _uiShowTimer = idle;
            foreach (var timer in timers)
            {
                timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
            timers[2]?.Dispose();
            // The events are set last. A UI tick blocked in WaitOne then runs, finds monitoring
            // stopped and rearms only the idle timer.
            MonitorPause_Event.Set();
            UiShow_Pause_Event.Set();
        }

        #endregion
    }
}
