/*
 * Polls a device on a serial port and reflects the link state in the form. A one-shot thread timer
 * calls MonitorSend. MonitorSend walks a command list for each pack number from PackStart to
 * PackEnd, frames every command with GetData and ChkSum, writes it through PortWrite, and polls
 * the shared Response object until a reply or a deadline. The outcome goes into CommStatus, which
 * a second self-rearming timer turns into progress-bar colour, status text and control visibility.
 * Background threads reach controls by re-entering a method through Invoke. MonitorPause_Event
 * gates every send, and each wait replaces Response with a new ResponseInfo once it has read it.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using MireRex;
using ZenriRen;
using CommonMethod = MireRex.CommonMethod;
using RequestResult = MireRex.EnumObj.RequestResult;
using CommunitcationStatus = MireRex.EnumObj.CommunitcationStatus;

namespace VelsaVex
{
    /// <summary>
    ///     Form1
    /// </summary>
    public partial class Form1 : Form
    {
        #region 状态机监控

        /// <summary>
        /// Appends one log row to dgv_RealTimeData and builds the columns from the row's cells when
        /// the grid has none.
        /// </summary>
        private void ReadDataToGridview(List<LogColumnCell> logRow)
        {
            try
            {
                // Re-enters on the UI thread; the return stops the body from also running on the
                // calling thread.
                if (dgv_RealTimeData.InvokeRequired)
                {
                    ReadDataToGridviewCallBack cb = ReadDataToGridview;
                    dgv_RealTimeData.Invoke(cb, new object[] {logRow});
                    return;
                }
                // A row whose cell count differs from the current column count wipes rows and
                // columns, so the block below rebuilds the layout; e.g. a 12-cell row arriving at
                // a 10-column grid starts a fresh grid.
                if (dgv_RealTimeData.ColumnCount != logRow.Count)
                {
                    dgv_RealTimeData.Rows.Clear();
                    dgv_RealTimeData.Columns.Clear();
                }
                // Columns are created only on an empty grid, which means the first call or the
                // call right after the reset above.
                if (dgv_RealTimeData.ColumnCount <= 0)
                {
                    foreach (LogColumnCell logColumnCell in logRow)
                    {
                        var gridCol = new DataGridViewTextBoxColumn
                            {
                                Tag = logColumnCell.Tag,
                                Name = logColumnCell.ColumnName,
                                HeaderText = logColumnCell.HeaderText,
                                SortMode = DataGridViewColumnSortMode.NotSortable
                            };
                        // Column "601" gets a fixed width of 181 and is frozen, so it stays in
                        // view while the other columns scroll sideways.
                        if (logColumnCell.ColumnName == "601") //cell voltage
                        {
                            gridCol.Width = 181;
                            gridCol.Frozen = true;
                        }
                        else
                        {
                            if (logColumnCell.ColumnName == "609" || logColumnCell.ColumnName == "610" ||
                                logColumnCell.ColumnName == "611") //temperature
                            {
                                gridCol.Width = VcellsBoxCount;
                            }
                            else
                            {
                                // Columns "602.1" to "602.3" size to their widest cell; every
                                // other column not handled above sizes to its header only.
                                if (logColumnCell.ColumnName == "602.1" || logColumnCell.ColumnName == "602.2" ||
                                    logColumnCell.ColumnName == "602.3")
                                {
                                    gridCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                                }
                                else
                                {
                                    gridCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                                }
                            }
                        }
                        dgv_RealTimeData.Columns.Add(gridCol);
                    }
                }
                // Keeps the grid bounded: once more than 2000 rows exist, all rows are dropped
                // before the new one is added, so the grid restarts with a single row.
                if (dgv_RealTimeData.RowCount > 2000) //每次达到2000行就清空
                {
                    dgv_RealTimeData.Rows.Clear();
                }
                var rowData = new String[logRow.Count];
                for (int i = 0; i < logRow.Count; i++)
                {
                    // Both branches give the same text: a null value becomes an empty string and
                    // any other value is copied as is.
                    if (logRow[i].LanguageId == 612)
                    {
                        if (string.IsNullOrEmpty(logRow[i].CellValue))
                            rowData[i] = "";
                        else
                            rowData[i] = logRow[i].CellValue;
                    }
                    else
                    {
                        rowData[i] = logRow[i].CellValue ?? "";
                    }
                }
                dgv_RealTimeData.Rows.Add(rowData);
                // Scrolls the new last row to the top of the view and selects it, so the newest
                // reading is always the one shown.
                int lastRowIndex = dgv_RealTimeData.Rows.Count - 1;
                dgv_RealTimeData.FirstDisplayedScrollingRowIndex = lastRowIndex;
                dgv_RealTimeData.Rows[lastRowIndex].Selected = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Waits in two phases on the shared Response: up to 800 ms for the first byte, then for
        /// the full result. The second phase keeps the same deadline, except for 0x42 and 0x44,
        /// where it restarts at 3 s. For example, a first byte at 300 ms leaves only 500 ms for the
        /// rest of an ordinary command.
        /// </summary>
        private ResponseInfo WaitRequest_monitor(byte cmd)
        {
            var requestResult = new ResponseInfo();
            DateTime endTime = DateTime.Now.AddMilliseconds(800);
            // Busy-waits in 1 ms sleeps; the loop only reads Response and ends when
            // FirstByteRecieved is no longer Reqesting.
            while (Response.FirstByteRecieved == RequestResult.Reqesting && DateTime.Now < endTime)
                Thread.Sleep(1);
            if (Response.FirstByteRecieved == RequestResult.Reqesting)
            {
                requestResult.Msg = "time out";
                requestResult.ResponseResult = RequestResult.TimeOut;
            }
            else
            {
                // The longer window counts from the moment the first byte was seen, not from the
                // moment the command was sent.
                if (cmd == 0x42 || cmd == 0x44) //读系统参数、读内阻时延长等待时间
                {
                    endTime = DateTime.Now.AddSeconds(3);
                }
                while (DateTime.Now < endTime && Response.ResponseResult == RequestResult.Reqesting)
                    Thread.Sleep(1);
                if (Response.ResponseResult == RequestResult.Reqesting)
                {
                    requestResult.Msg = "time out";
                    requestResult.ResponseResult = RequestResult.TimeOut;
                }
                else
                {
                    requestResult.Msg = Response.Msg;
                    requestResult.ResponseResult = Response.ResponseResult;
                }
            }
            // Replaces Response with a new instance, so the next command's wait does not start
            // from this reply's state.
            Response = new ResponseInfo();
            return requestResult;
        }

        /// <summary>
        ///     等待服务器的监控响应
        /// </summary>
        private ResponseInfo RequestingUntillTimeOut(int time = 5000)
        {
            // Uses the same two-phase wait as WaitRequest_monitor, but with a fixed 1200 ms
            // first-byte window and an overall deadline of `time` ms counted from the call, plus a
            // localized timeout message. With time = 2000, a first byte at 1000 ms leaves 1000 ms
            // for the complete reply.
            var requestResult = new ResponseInfo();
            DateTime endTime = DateTime.Now.AddMilliseconds(time);
            DateTime endByteTime = DateTime.Now.AddMilliseconds(1200);
            while (DateTime.Now < endByteTime && Response.FirstByteRecieved == RequestResult.Reqesting)
                Thread.Sleep(1);
            if (Response.FirstByteRecieved == RequestResult.Reqesting)
            {
                requestResult.Msg = LanguagePack.GetLanguageText(79, "通讯超时");
                requestResult.ResponseResult = RequestResult.TimeOut;
            }
            else
            {
                while (DateTime.Now < endTime && Response.ResponseResult == RequestResult.Reqesting)
                    Thread.Sleep(1);
                if (Response.ResponseResult == RequestResult.Reqesting)
                {
                    requestResult.Msg = LanguagePack.GetLanguageText(79, "通讯超时");
                    requestResult.ResponseResult = RequestResult.TimeOut;
                }
                else
                {
                    requestResult.Msg = Response.Msg;
                    requestResult.ResponseResult = Response.ResponseResult;
                }
            }
            // Resets the shared Response after reading it, as WaitRequest_monitor does, so the
            // next request's wait begins from a new object.
            Response = new ResponseInfo();
            return requestResult;
        }

        #endregion

        #region 匹配监控

        /// <summary>
        ///     刷新下拉列表框的内容
        /// </summary>
        private int ShowPorts()
        {
            // Only adds port names not already in cmbPort; entries for ports that have disappeared
            // stay in the list.
            string[] allPorts = SerialPort.GetPortNames();
            foreach (string port in allPorts)
            {
                if (!cmbPort.Items.Contains(port))
                {
                    cmbPort.Items.Add(port);
                }
            }
            // Picks the first entry when nothing is selected yet and at least one port exists. The
            // return value is the number of ports present now, which is 0 when there are none.
            if (allPorts.Length > 0 && cmbPort.SelectedIndex < 0)
            {
                cmbPort.SelectedIndex = 0;
            }
            return allPorts.Length;
        }

        /// <summary>
        ///     加载参数设置界面的控件
        /// </summary>
        private void LoadParamsSettingPage()
        {
            if (tabControl1.InvokeRequired)
            {
                SelectTabPageCallBack cb = LoadParamsSettingPage;
                tabControl1.Invoke(cb);
            }
            else
            {
                // Removes the page before inserting it, so it ends up once at index 3 whatever its
                // earlier position, then takes tabPage3 and tabPage7 off the control.
                TabPage page = tabpgParamsSetting;
                tabControl1.TabPages.Remove(page);
                tabControl1.TabPages.Insert(3, page);
                tabControl1.TabPages.Remove(tabPage3); //基本操作的页面下掉
                tabControl1.TabPages.Remove(tabPage7);
            }
        }

        /// <summary>
        ///     向产品配置页面中增加标签
        /// </summary>
        /// <param name="tbPage"> 标签页 </param>
        /// <param name="isVisible">是否显示</param>
        private void LoadTabPage(TabPage tbPage, bool isVisible)
        {
            if (tabControl1.InvokeRequired)
            {
                LoadTabPageCallBack cb = LoadTabPage;
                tabControl1.Invoke(cb, new object[] { tbPage, isVisible });
            }
            else
            {
                // Pages are matched by Name, so a repeated show or hide is ignored. New pages go
                // in before the last two tabs.
                if (isVisible)
                {
                    if (!tabControl1.TabPages.ContainsKey(tbPage.Name))
                    {
                        tabControl1.TabPages.Insert(tabControl1.TabPages.Count - 2, tbPage);
                    }
                }
                else
                {
                    if (tabControl1.TabPages.ContainsKey(tbPage.Name))
                    {
                        tabControl1.TabPages.Remove(tbPage);
                    }
                }
            }
        }

        /// <summary>
        ///     更改ProgressBar的颜色（用于表示通讯状态）
        /// </summary>
        private void SetBarColor(Color color)
        {
            if (progressBarAndMsg.InvokeRequired)
            {
                SetBarColorCb cb = SetBarColor;
                progressBarAndMsg.Invoke(cb, new object[] {color});
            }
            else
                progressBarAndMsg.ChunkColor = color;
        }

        /// <summary>
        ///     触发读取参数按钮的Click事件
        /// </summary>
        private void SetButtonEvent()
        {
            // Checks button28 for cross-thread access but invokes on the form; either way
            // Button28_Click runs on the UI thread with a null EventArgs.
            if (button28.InvokeRequired)
            {
                ButtonEventCallback cb = SetButtonEvent;
                Invoke(cb);
            }
            else
            {
                Button28_Click(button28, null);
            }
        }

        /// <summary>
        ///     启动timer中断后台通讯显示
        /// </summary>
        private void StartProgressBarTimer()
        {
            // Sets up a one-shot timer (period Timeout.Infinite) whose first tick comes after
            // TcellsBoxCount ms. ProgressBarTimerCallback re-arms it in its finally block, so
            // ticks run one after another and never overlap.
            var ts = new TimerCallback(ProgressBarTimerCallback);
            _progressBarTimer = new System.Threading.Timer(ts);
            _progressBarTimer.Change(TcellsBoxCount, Timeout.Infinite);
        }

        /// <summary>
        ///     使下位机参数设置和开关控制控件是失效
        /// </summary>
        private void SetWriteEnable(bool isEnable)
        {
            // Enables or disables the four containers that hold the writable parameters and the
            // switch controls as a group.
            CommonMethod.SetControlEnable(grpSwicthControl, isEnable);
            CommonMethod.SetControlEnable(tableLayoutPanel30, isEnable);
            CommonMethod.SetControlEnable(groupBox2, isEnable);
            CommonMethod.SetControlEnable(tableLayoutPanelParamAll, isEnable);
        }

        /// <summary>
        ///     后台通讯不正常的时候显示正在通讯的波浪（timer中断）
        /// </summary>
        private void ProgressBarTimerCallback(object obj)
        {
            try
            {
                // Changes nothing on screen unless monitoring is on, but the finally block still
                // schedules the next tick.
                if (IsMonitorStarted)
                {
                    switch (CommStatus)
                    {
                        // On a protocol mismatch, the protocol box turns red and the bar turns red
                        // but keeps stepping. Writes are disabled and the cached monitor data is
                        // cleared.
                        case CommunitcationStatus.ProtocolError:
                            CommonMethod.SetControlBackColor(txtP_number, Color.Red);
                            CommonMethod.SetControlText(txtP_number, BmsProtocolCode);
                            LanguagePack.GetLanguageText(598.2, "协议不匹配", progressBarAndMsg);
                            SetBarColor(Color.Red);
                            SetProgressBarValue();
                            SetWriteEnable(false);
                            MonitorGridDataCache_Clear();
                            break;
                        case CommunitcationStatus.Normal:
                            CommonMethod.SetControlBackColor(txtP_number, Color.White);
                            CommonMethod.SetControlText(txtP_number, BmsProtocolCode);
                            LanguagePack.GetLanguageText(594, "通讯正常", progressBarAndMsg);
                            SetBarColor(Color.Green);
                            SetProgressBarValue();
                            SetWriteEnable(true);
                            // For the listed protocols, the shutdown-delay label switches to the
                            // minutes text and label100, label101, parameterText_28 and
                            // parameterText_29 are shown. Other protocols get the mS text and hide
                            // them all. The red range markers 28 and 29 are hidden in both cases.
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
                                BmsProtocolCode == SurportProtocol_LG_V1_1
                                ) //单体关机延时(min)
                            {
                                LanguagePack.GetLanguageText(238.1, "单体关机延时(min)", label100);
                                CommonMethod.SetControlVisible(label101, true);
                                CommonMethod.SetControlVisible(lblparameterText_28, false);
                                CommonMethod.SetControlVisible(parameterText_28, true);
                                CommonMethod.SetControlVisible(lblParamRed28, false);
                                CommonMethod.SetControlVisible(label100, true);
                                CommonMethod.SetControlVisible(lblparameterText_29, false);
                                CommonMethod.SetControlVisible(parameterText_29, true);
                                CommonMethod.SetControlVisible(lblParamRed29, false);
                            }
                            else
                            {
                                LanguagePack.GetLanguageText(238, "单体关机延时(mS)", label100);
                                CommonMethod.SetControlVisible(label101, false);
                                CommonMethod.SetControlVisible(lblparameterText_28, false);
                                CommonMethod.SetControlVisible(parameterText_28, false);
                                CommonMethod.SetControlVisible(lblParamRed28, false);
                                CommonMethod.SetControlVisible(label100, false);
                                CommonMethod.SetControlVisible(lblparameterText_29, false);
                                CommonMethod.SetControlVisible(parameterText_29, false);
                                CommonMethod.SetControlVisible(lblParamRed29, false);
                            }
                            // LblAutoCode is shown only for this narrower subset of the protocols
                            // listed above.
                            bool isVisible = BmsProtocolCode == SurportProtocol_UN_V1_3 ||
                                             BmsProtocolCode == SurportProtocol_UN_V1_4 ||
                                             BmsProtocolCode == SurportProtocol_UN_V1_5 ||
                                             BmsProtocolCode == SurportProtocol_UN_V1_6 ||
                                             BmsProtocolCode == SurportProtocol_UN_V1_7 ||
                                             BmsProtocolCode == SurportProtocol_UN_V1_8 ||
                                             BmsProtocolCode == SurportProtocol_UN_V1_9 ||
                                             BmsProtocolCode == SurportProtocol_YY_V1_0 ||
                                             BmsProtocolCode == SurportProtocol_LG_V1_0 ||
                                             BmsProtocolCode == SurportProtocol_LG_V1_1;
                            CommonMethod.SetControlVisible(LblAutoCode, isVisible);
                            break;
                        // On a timeout, the bar is pinned at 3 and turns red, and the cached data
                        // is cleared; write enabling is left as it was.
                        case CommunitcationStatus.Timeout:
                            SetProgressBarValue(3);
                            SetBarColor(Color.Red);
                            LanguagePack.GetLanguageText(79, "通讯超时", progressBarAndMsg);
                            MonitorGridDataCache_Clear();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Re-arms in finally, so an exception or a stopped monitor still schedules the
                // next tick after VcellsBoxCount ms.
                _progressBarTimer.Change(VcellsBoxCount, Timeout.Infinite);
            }
        }

        /// <summary>
        ///     刷新ProgressBar的数值（用于指示通讯状态）
        /// </summary>
        /// <param name="value">指定间隔</param>
        private void SetProgressBarValue(int? value = null)
        {
            // With an explicit value, the bar jumps straight to it. A null value advances it by
            // one step below Maximum. At Maximum, _isFirstMaxValOfCycle makes it alternate: the
            // first tick holds the full bar for one more interval and clears the flag, and the
            // next tick restarts at 1 and sets the flag again.
            if (progressBarAndMsg.InvokeRequired)
            {
                SetProgressBarValueCallback cb = SetProgressBarValue;
                progressBarAndMsg.Invoke(cb, new object[] {value});
            }
            else
            {
                if (value != null)
                {
                    progressBarAndMsg.Value = (int) value;
                }
                else
                {
                    if (progressBarAndMsg.Value < progressBarAndMsg.Maximum)
                    {
                        progressBarAndMsg.PerformStep();
                    }
                    else
                    {
                        //interval间隔后，progressBarAndMsg再增加一个Step的长度
                        if (_isFirstMaxValOfCycle)
                        {
                            progressBarAndMsg.Value = progressBarAndMsg.Maximum;
                            _isFirstMaxValOfCycle = false;
                        }
                        else
                        {
                            progressBarAndMsg.Value = 1;
                            _isFirstMaxValOfCycle = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     设置DataGridView数据，并刷新显示
        /// </summary>
        /// <param name="rowCellValues"></param>
        private void SetDataGridView(Dictionary<double, string> rowCellValues)
        {
            // Rebuilds the columns through DataGridViewAddColumn only when the column count
            // differs from the number of values, then appends the row.
            if (dataGridView1.InvokeRequired)
            {
                DataGridViewCallback cb = SetDataGridView;
                dataGridView1.Invoke(cb, new object[] {rowCellValues});
            }
            else
            {
                if (dataGridView1.Columns.Count != rowCellValues.Count)
                {
                    DataGridViewAddColumn(rowCellValues);
                }
                DataGridViewAddRow(rowCellValues);
            }
        }

        /// <summary>
        ///     开始监控(给后台线程使用）
        /// </summary>
        private void MonitorStart()
        {
            if (btnListen.InvokeRequired)
            {
                StartOrStopListenCallBack cb = MonitorStart;
                btnListen.Invoke(cb);
            }
            else
            {
                // Monitoring is flagged as started only while Bms_SerialPort is open. Otherwise
                // the message depends on whether btnOpenOrClose shows the localized text 2.
                if (Bms_SerialPort.IsOpen)
                {
                    LanguagePack.GetLanguageText(3, "启动监控", progressBarAndMsg);
                    LanguagePack.GetLanguageText(4, "停止监控", btnListen);
                    btnListen.BackColor = Color.Green;
                    IsMonitorStarted = true;
                }
                else
                {
                    if (btnOpenOrClose.Text == LanguagePack.GetLanguageText(2, "关闭串口"))
                    {
                        CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(7, "没有串口..."));
                        CommonMethod.FrmActivate(this);
                    }
                    else
                    {
                        string msg = LanguagePack.GetLanguageText(30, "请先打开串口");
                        CommonMethod.MessageBox(this, msg);
                        CommonMethod.FrmActivate(this);
                    }
                }
            }
        }

        /// <summary>
        ///     等待上一个监控周期结束
        /// </summary>
        private void WaitMonitorStop()
        {
            // Waits up to 2 s for an outstanding first byte, so a cycle already in flight can
            // finish before monitoring is flagged off.
            if (IsMonitorStarted)
            {
                DateTime endTime = DateTime.Now.AddMilliseconds(2000);
                while (Response.FirstByteRecieved == RequestResult.Reqesting && DateTime.Now < endTime)
                    Thread.Sleep(1);
            }
        }

        /// <summary>
        ///     停止监控(给后台线程使用）
        /// </summary>
        private void MonitorStop()
        {
            if (btnListen.InvokeRequired)
            {
                StartOrStopListenCallBack cb = MonitorStop;
                btnListen.Invoke(cb);
            }
            else
            {
                // Runs on the UI thread, so the wait above can freeze the form for up to 2 s
                // before the flag clears and the bar, button and protocol box are reset.
                WaitMonitorStop();
                IsMonitorStarted = false;
                LanguagePack.GetLanguageText(4, "停止监控", progressBarAndMsg);
                LanguagePack.GetLanguageText(3, "启动监控", btnListen);
                btnListen.BackColor = Color.FromArgb(192, 64, 0);
                SetProgressBarValue(0);
                txtP_number.Text = "";
                txtP_number.BackColor = Color.White;
            }
        }

        /// <summary>
        ///     开始/结束监控按钮Click事件（给后台线程使用）
        /// </summary>
        private void StartOrStopListen()
        {
            // Runs before the thread check, so a call from a background thread clears the cache
            // twice: once here and again on the UI re-entry.
            MonitorGridDataCache_Clear();
            if (btnListen.InvokeRequired)
            {
                StartOrStopListenCallBack cb = StartOrStopListen;
                btnListen.Invoke(cb);
            }
            else if (IsMonitorStarted)
            {
                MonitorStop();
            }
            else
            {
                MonitorStart();
            }
        }

        /// <summary>
        ///     开始/结束监控按钮Click事件，增加后台线程的控制
        /// </summary>
        private void BtnStartOrStopListen_Click(object sender, EventArgs e)
        {
            // The toggle runs on a pool thread, so the click handler returns at once;
            // StartOrStopListen then marshals back to the UI thread itself.
            ThreadPool.QueueUserWorkItem(l =>
            {
                StartOrStopListen();
            });
            Thread.Sleep(1);
        }

        /// <summary>
        ///     监控中用到的timer定时器启动（timer中断回调函数）
        /// </summary>
        private void MonitorSend_Timer_Start(int startTime = 5)
        {
            // Sets up a one-shot timer with a first tick after startTime ms (default 5). The
            // callback re-arms it 80 ms after each MonitorSend returns, so polling cycles never
            // overlap.
            var ts = new TimerCallback(MonitorSendTimerCallback);
            _monitorSendTimer = new System.Threading.Timer(ts);
            _monitorSendTimer.Change(startTime, Timeout.Infinite);
        }

        /// <summary>
        ///     监控中用到的timer定时器启动（timer中断回调函数）
        /// </summary>
        private void MonitorSendTimerCallback(object obj)
        {
            try
            {
                if (IsMonitorStarted)
                {
                    // Blocks this timer thread for as long as MonitorPause keeps the event reset.
                    MonitorPause_Event.WaitOne();
                    MonitorSend();
                }
            }
            catch
            {
            }
            finally
            {
                // Re-arms even after an exception or while monitoring is off, so the loop keeps
                // ticking until the timer is replaced.
                _monitorSendTimer.Change(80, Timeout.Infinite);
            }
        }

        /// <summary>
        ///     暂停监控发送
        /// </summary>
        private void MonitorPause()
        {
            // Resets the event first, so no new command gets past the WaitOne gates in
            // MonitorSend. It then waits up to 2 s for the in-flight reply plus 50 ms. A repeated
            // call does nothing while already paused.
            if (!IsMonitorPaused)
            {
                MonitorPause_Event.Reset();
                IsMonitorPaused = true;
                DateTime endTime = DateTime.Now.AddSeconds(2);
                while (Response.ResponseResult == RequestResult.Reqesting && DateTime.Now < endTime)
                {
                    Thread.Sleep(10);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        ///     继续监控发送
        /// </summary>
        private void MonitorContinue()
        {
            if (IsMonitorPaused)
            {
                // Releases every thread blocked on the event, then sleeps 500 ms before returning.
                MonitorPause_Event.Set();
                IsMonitorPaused = false;
                Thread.Sleep(500);
            }
        }

        /// <summary>
        ///     监控发送命令,收到数据后发送下一条命令
        /// </summary>
        private void MonitorSend()
        {
            // Runs one monitoring cycle. The outer loop goes through pack numbers PackStart to
            // PackEnd inclusive, and the inner loop sends _monitorCmdList entries 1 through Count
            // to each pack.
            MonitorPause_Event.WaitOne();
            int packCount = PackStart;
            while (true)
            {
                // The loop has no increment: i moves on only after a successful reply, so a single
                // timeout resends the same command.
                for (int i = 1; i <= _monitorCmdList.Count;)
                {
                    MonitorPause_Event.WaitOne();
                    byte cmd = _monitorCmdList[i];
                    // 0x00, 0x90, 0xC1 and 0xC2 go without info bytes, while 0x42 and 0x44 carry
                    // the pack number as one byte (cast, so values above 255 wrap). Any other code
                    // is sent nothing but is still waited on.
                    switch (cmd)
                    {
                        case 0x00:
                        case 0x90:
                        case 0xC1:
                            MonitorSendData(cmd, null, 1);
                            break;
                        case 0xC2:
                            MonitorSendData(cmd, null, 1);
                            break;
                        case 0x42: //读系统参数
                            MonitorSendData(cmd, new[] { (byte)packCount }, 1);
                            break;
                        case 0x44: //读内阻
                            MonitorSendData(cmd, new[] { (byte)packCount }, 1);
                            break;
                    }
                    ResponseInfo respInfo = WaitRequest_monitor(cmd);
                    // Stopping or pausing during the wait abandons the rest of this pack's list,
                    // and the check after the loop then ends the cycle.
                    if (IsMonitorStarted && !IsMonitorPaused)
                    {
                        if (respInfo.ResponseResult == RequestResult.Success)
                        {
                            if (i < _monitorCmdList.Count)
                            {
                                Thread.Sleep(50);
                                i++;
                            }
                            else
                            {
                                // Completing a whole list clears the timeout counter, marks the
                                // link Normal and moves on to the next pack.
                                MonitorTimeoutTimes = 0;
                                CommStatus = CommunitcationStatus.Normal;
                                break;
                            }
                        }
                        else if (respInfo.ResponseResult == RequestResult.ProtocolError)
                        {
                            MonitorTimeoutTimes = 0;
                            CommStatus = CommunitcationStatus.ProtocolError;
                            // A protocol error ends the whole cycle at once; the status timer then
                            // shows the mismatch.
                            return;
                        }
                        else
                        {
                            // MonitorTimeoutTimes is cleared only by a completed list or a
                            // protocol error. So a timeout followed by a timeout on the retry sets
                            // Timeout and ends the cycle. Any failure other than TimeOut ends it
                            // on the first occurrence.
                            MonitorTimeoutTimes++;
                            if (MonitorTimeoutTimes >= 2 ||
                                respInfo.ResponseResult != RequestResult.TimeOut)
                            {
                                CommStatus = CommunitcationStatus.Timeout;
                                return;
                            }
                        }
                    }
                    else
                        break;
                }
                // With PackStart 1 and PackEnd 3, packs 1, 2 and 3 are polled with 50 ms gaps and
                // the loop then breaks. A closed port, a stop or a pause ends it early.
                if (IsPortOpened && IsMonitorStarted && !IsMonitorPaused)
                {
                    if (packCount >= PackEnd)
                    {
                        break;
                    }
                    Thread.Sleep(50);
                    packCount++;
                }
                else
                    break;
            }
        }

        /// <summary>
        ///     监控发送命令
        /// </summary>
        /// <param name="cid2">命令码</param>
        private void MonitorSendData(byte cid2, byte[] infoBytes, byte adr)
        {
            // Frames the command with GetData and writes the bytes through PortWrite.
            byte[] data = GetData(infoBytes, adr, cid2);
            PortWrite(data, cid2, 1);
        }

        #endregion

        #region 通讯协议处理

        /// <summary>
        ///     获取发送数据
        /// </summary>
        private byte[] GetData(byte[] infoBytes, byte adr, byte cid2)
        {
            // Builds an ASCII-hex frame: 0x7E, then the text "25", address, "46" and cid2 in hex,
            // a 4-char length field and the info bytes as hex, then 4 ASCII checksum chars and
            // 0x0D. With no info, adr 0 and cid2 0xD1, the body is "250046D10000" (12 chars),
            // giving an 18-byte frame.
            string strInfoLength = "0000";
            string strInfo = "";
            if (infoBytes != null && infoBytes.Length > 0)
            {
                for (int i = 0; i < infoBytes.Length; i++)
                {
                    strInfo += infoBytes[i].ToString("X2");
                }
                byte[] infoBytesAscii = Encoding.ASCII.GetBytes(strInfo);
                // The length field counts ASCII characters, two per info byte, not raw bytes.
                strInfoLength = InfoLength(infoBytesAscii.Length);
            }
            string cid1 = "25";
            string cidData = cid1 + adr.ToString("X2") + "46" + cid2.ToString("X2");
            byte[] ascii20 = Encoding.ASCII.GetBytes(cidData + strInfoLength + strInfo);
            // The checksum covers only the ASCII body, not the 0x7E start byte.
            byte[] calNum = ChkSum(ascii20, 0, ascii20.Length);
            // The six extra bytes are the start byte, four checksum chars and the end byte; the
            // checksum sits just before 0x0D.
            var data = new byte[ascii20.Length + 6];
            data[0] = 0x7E;
            data[data.Length - 1] = 0x0D;
            Array.Copy(ascii20, 0, data, 1, ascii20.Length);
            Array.Copy(calNum, 0, data, data.Length - 5, 4);
            return data;
        }

        /// <summary>
        ///     产生的校验码
        /// </summary>
        /// <param name="chk">校验数组</param>
        /// <param name="start">起始位</param>
        /// <param name="leng">长度</param>
        /// <returns>校验位</returns>
        public byte[] ChkSum(Byte[] chk, int start, int leng)
        {
            // Adds the bytes with 16-bit wraparound and returns the two's complement as four
            // uppercase hex chars. For the bytes of "AB": 0x41 + 0x42 = 0x83, and -0x83 as UInt16
            // is 0xFF7D, giving "FF7D".
            int sum = 0x0000;
            for (int i = 0; i < leng; i++)
            {
                sum = (UInt16)(chk[i + start] + sum);
            }
            string strCheckSum = ((UInt16)(~(sum % 0x10000) + 1)).ToString("X4");
            return Encoding.ASCII.GetBytes(strCheckSum);
        }

        /// <summary>
        ///     校验串口收到的响应数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Boolean ChkResponseData(byte[] data)
        {
            // Recomputes the ChkSum value over everything from index 1 up to the 4 checksum chars,
            // skipping the start byte, and compares it as text. The data needs at least 5 bytes
            // for the slice to exist.
            Int32 chkSum = 0;
            string chk = Encoding.ASCII.GetString(data, data.Length - 5, 4);
            for (int i = 1; i < data.Length - 5; i++)
            {
                chkSum = (UInt16)(data[i] + chkSum);
            }
            // "X2" followed by PadLeft(4) gives the same four uppercase digits as "X4"; the string
            // comparison is case-sensitive.
            string calChk = ((UInt16)(~(chkSum % 0x10000) + 1)).ToString("X2").PadLeft(4, '0');
            var resuslt = chk == calChk;
            return resuslt;
        }

        /// <summary>
        ///     ASCII码转换为16进制数
        /// </summary>
        /// <param name="responseData">响应数据</param>
        /// <returns></returns>
        public byte[] Ascii2Hex(byte[] responseData)
        {
            // Keeps the first and last bytes as they are and turns each pair of ASCII hex chars
            // between them into one byte. [0x7E,'A','1','2','3',0x0D] becomes
            // [0x7E,0xA1,0x23,0x0D].
            var data = new List<byte>(256) { responseData[0] };
            //循环计算info的字节并添加进返回的list中
            for (int i = 1; i < responseData.Length - 1; i += 2)
            {
                data.Add(GetValByASCII(responseData, i));
            }
            data.Add(responseData[responseData.Length - 1]);
            return data.ToArray();
        }

        /// <summary>
        ///     根据ascii码获取字节数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        private byte GetValByASCII(byte[] data, int start)
        {
            // Chars below 0x40 count as digits (value minus 0x30) and chars above it as uppercase
            // letters (value minus 0x37, so 'A' = 10). "3F" gives 0x3F. A char of exactly 0x40
            // adds nothing, and lowercase letters do not map to 10 to 15.
            byte value = 0x00;
            if (data[start] < 0x40)
            {
                value = (byte)((data[start] - 0x30) << 4);
            }
            if (data[start] > 0x40)
            {
                value = (byte)((data[start] - 0x37) << 4);
            }
            if (data[start + 1] < 0x40)
            {
                value += (byte)(data[start + 1] - 0x30);
            }
            if (data[start + 1] > 0x40)
            {
                value += (byte)(data[start + 1] - 0x37);
            }
            return value;
        }

        /// <summary>
        ///     计算INFO长度
        /// </summary>
        /// <param name="leng">info的长度</param>
        /// <returns>info长度的4byte字符串</returns>
        private string InfoLength(int leng)
        {
            // The lower 12 bits carry the length and the top nibble carries a check: the negated
            // sum of the nibble terms, mod 16. For a length of 0x002 whose sum temp is 2, flagByte
            // is 0xFE, the ushort cast keeps only 0xE000, and the result is "E002". A sum
            // divisible by 16 leaves the top nibble 0.
            var temp = (short)((leng & MaxPack) + ((leng & 0x00F0) >> 4) + ((leng & 0x0F00) >> 8));
            byte flagByte = (byte)(~(temp % 16) + 1);
            return ((ushort)(leng | (flagByte << 12))).ToString("X4");
        }

        #endregion

        #region 参数设置页面

        /// <summary>
        ///     读取自动校零与SOC等功能的开关的状态
        /// </summary>
        private void Button28_Click(object sender, EventArgs e)
        {
            // Queues read commands for the parameter page, each framed with address 0 and no info
            // bytes. They are sent in this order by ParamsSendCmd on a pool thread, so the click
            // returns at once.
            var readCmdList = new Queue<Entity>();
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xD1,
                Data = GetData(null, 0, 0xD1)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xD5,
                Data = GetData(null, 0, 0xD5)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xD3,
                Data = GetData(null, 0, 0xD3)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xD7,
                Data = GetData(null, 0, 0xD7)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xD9,
                Data = GetData(null, 0, 0xD9)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xDB,
                Data = GetData(null, 0, 0xDB)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xE3,
                Data = GetData(null, 0, 0xE3)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xE5,
                Data = GetData(null, 0, 0xE5)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xB6,
                Data = GetData(null, 0, 0xB6)
            });
            // Only the listed protocols get the extra 0xA0 read, and the same check shows or hides
            // the shutdown-delay controls. Their red range markers are hidden either way.
            bool result = BmsProtocolCode == SurportProtocol_UN_V1_1 ||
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
                          BmsProtocolCode == SurportProtocol_DD_V1_0 ||
                          BmsProtocolCode == SurportProtocol_LG_V1_0 ||
                          BmsProtocolCode == SurportProtocol_LG_V1_1;
            if (result)
                readCmdList.Enqueue(new Entity
                {
                    Cid2 = 0xA0,
                    Data = GetData(null, 0, 0xA0)
                }); //单体关机延时(min) 
            // These visibility calls run on the calling thread before the reads start. label100's
            // text is not changed here; the status timer sets it.
            CommonMethod.SetControlVisible(label101, result);
            CommonMethod.SetControlVisible(parameterText_28, result);
            CommonMethod.SetControlVisible(lblParamRed28, false);
            CommonMethod.SetControlVisible(label100, result);
            CommonMethod.SetControlVisible(parameterText_29, result);
            CommonMethod.SetControlVisible(lblParamRed29, false);
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xAF,
                Data = GetData(null, 0, 0xAF)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xDD,
                Data = GetData(null, 0, 0xDD)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xDF,
                Data = GetData(null, 0, 0xDF)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xE1,
                Data = GetData(null, 0, 0xE1)
            });
            readCmdList.Enqueue(new Entity
            {
                Cid2 = 0xE7,
                Data = GetData(null, 0, 0xE7)
            });
            // The progress counters are set from the final queue length, so they already include
            // the optional 0xA0 entry.
            _paramsTotalCount = readCmdList.Count;
            _paramsFinishedCount = 0;
            ThreadPool.QueueUserWorkItem(_ => ParamsSendCmd(button28, readCmdList, true, 2000));
            Thread.Sleep(1);
        }

        /// <summary>
        /// 检查参数范围
        /// </summary>
        /// <returns>检查结果</returns>
        private bool IsRangeOk()
        {
            // Checks parameterText_1 to parameterText_53 against their Min and Max, both
            // inclusive. Missing, hidden or non-TextBox controls are skipped. Every bad field gets
            // its red marker rather than stopping at the first one, and the result is false if any
            // failed.
            bool isOk = true;
            for (int i = 1; i <= 53; i++)
            {
                string paramTextName = "parameterText_" + i;
                string lblParamRedName = "lblParamRed" + i;
                var paramText = tabpgParamsSetting.Controls.Find(paramTextName, true);
                if (paramText.Length < 1 || !paramText[0].Visible)
                    continue;
                // Every visible parameter box needs a matching lblParamRed control and an
                // AllParamsRangeDic entry, otherwise these lookups throw.
                var lblParamRed = tabpgParamsSetting.Controls.Find(lblParamRedName, true)[0];
                var txt = paramText[0] as TextBox;
                if (txt == null)
                    continue;
                var param = AllParamsRangeDic[paramTextName];
                double result;
                // Text that does not parse counts as out of range; e.g. "abc" or 12 against a Max
                // of 10 shows the marker.
                if (!double.TryParse(txt.Text, out result) || result < param.Min || result > param.Max)
                {
                    CommonMethod.SetControlVisible(lblParamRed, true);
                    isOk = false;
                }
                else
                {
                    CommonMethod.SetControlVisible(lblParamRed, false);
                }
            }
            return isOk;
        }
        #endregion

    }
}
