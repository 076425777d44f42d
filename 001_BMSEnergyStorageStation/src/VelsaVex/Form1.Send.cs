/*
 * Turns polled serial bytes into checked frames, runs manual command exchanges and shows short
 * status messages. A receive timer reads whatever bytes are waiting, and ReceiveBytes joins them
 * to the unfinished tail kept in SurplusByte. It cuts out frames from 0x7E to 0x0D and queues
 * valid ones for parsing: to _monitorQue when the current request's Cid2_Type is 1, otherwise to
 * _listEntity. Manual commands go through ParamsSendCmd, which pauses monitoring, writes each
 * command and waits for its reply in turn, then resumes monitoring. WaitingShow and
 * WaitingShowThenClose write the status label on the UI thread and clear it later unless a newer
 * message has replaced it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MireRex;
using ZenriRen;
using CommonMethod = MireRex.CommonMethod;
using EnumObj = MireRex.EnumObj;

namespace VelsaVex
{
    /// <summary>
    /// 串口收发：接收组帧、手动命令发送、提示
    /// </summary>
    public partial class Form1
    {
        /// <summary>
        /// _receiveTimer is kept as returned by CommonMethod.PollSerialPort; _displayTimer is a
        /// one-shot timer re-armed in its own callback.
        /// </summary>
        private System.Threading.Timer _receiveTimer;
        private System.Threading.Timer _displayTimer;

        #region 接收

        /// <summary>
        /// Mono下SerialPort.DataReceived不触发，接收改为定时轮询
        /// </summary>
        private void ReceiveTimerStart()
        {
            _receiveTimer = CommonMethod.PollSerialPort(Bms_SerialPort, () =>
            {
                // Sized from BytesToRead at the moment of the poll; Read may return fewer bytes,
                // so n, not the buffer length, is passed on.
                var buffer = new byte[Bms_SerialPort.BytesToRead];
                int n = Bms_SerialPort.Read(buffer, 0, buffer.Length);
                ReceiveBytes(buffer, n);
            });
        }

        /// <summary>
        /// 收到的字节接到SurplusByte后面，取出"~"到CR的完整帧，校验后交给解析队列
        /// </summary>
        private void ReceiveBytes(byte[] buffer, int count)
        {
            // A poll that read nothing leaves the buffer and the reply state untouched.
            if (count <= 0) return;
            // Works on the ResponseInfo current at entry; any received byte marks its first-byte
            // state as Success, even if no full frame arrives.
            var response = Response;
            response.FirstByteRecieved = EnumObj.RequestResult.Success;
            // The leftover tail comes first, so a frame split across two polls is joined back
            // together.
            var bytes = new byte[SurplusByte.Length + count];
            Array.Copy(SurplusByte, bytes, SurplusByte.Length);
            Array.Copy(buffer, 0, bytes, SurplusByte.Length, count);
            // Without any 0x7E the whole buffer is discarded; otherwise frames are cut from each
            // 0x7E to the next 0x0D after it.
            int start = Array.IndexOf(bytes, (byte)0x7E);
            while (start >= 0)
            {
                int end = Array.IndexOf(bytes, (byte)0x0D, start);
                // No 0x0D yet means the frame is incomplete, so the loop stops and the bytes from
                // this 0x7E on are kept in SurplusByte for the next poll.
                if (end < 0) break;
                var frame = new byte[end - start + 1];
                Array.Copy(bytes, start, frame, 0, frame.Length);
                // Frames shorter than 18 bytes, or failing ChkResponseData, are not queued; they
                // set the reply to Error with the text for return code 0x02.
                if (frame.Length >= 18 && ChkResponseData(frame))
                {
                    // The frame is tagged with the Cid2 of the request in flight, not with
                    // anything read from the frame.
                    var entity = new Entity { Cid2 = response.Cid2, Data = frame };
                    var queue = response.Cid2_Type == 1 ? _monitorQue : _listEntity;
                    lock (queue)
                    {
                        queue.Enqueue(entity);
                    }
                }
                else
                {
                    response.Msg = GetMsgByRTN(0x02);
                    response.ResponseResult = EnumObj.RequestResult.Error;
                }
                // Trace with "xx~ABC\r~DE": the first frame runs from index 2 to 6 and is rejected
                // as too short, the search resumes at index 7, the array shrinks to "~DE", the
                // next pass finds no 0x0D, and "~DE" stays in SurplusByte.
                start = Array.IndexOf(bytes, (byte)0x7E, end);
                // With no further 0x7E, start becomes the array length, so SubBytes yields an
                // empty array and the next search returns -1, ending the loop.
                if (start < 0) start = bytes.Length;
                bytes = SubBytes(bytes, start);
                start = Array.IndexOf(bytes, (byte)0x7E);
            }
            // start points at the 0x7E of an unfinished frame, or is -1 when nothing is left to
            // keep.
            SurplusByte = start < 0 ? new byte[0] : SubBytes(bytes, start);
        }

        /// <summary>
        /// Returns a copy of everything from start onward; a start equal to the length gives an
        /// empty array.
        /// </summary>
        private static byte[] SubBytes(byte[] bytes, int start)
        {
            var rest = new byte[bytes.Length - start];
            Array.Copy(bytes, start, rest, 0, rest.Length);
            return rest;
        }

        #endregion

        #region 监控显示

        /// <summary>
        /// 监控时定时刷新所选PACK的显示
        /// </summary>
        private void DisplayTimerStart()
        {
            _displayTimer = new System.Threading.Timer(DisplayTimerCallback);
            // First refresh after 500 ms with no period; the callback re-arms it in finally, so
            // refreshes never overlap and keep running after an exception.
            _displayTimer.Change(500, Timeout.Infinite);
        }

        private void DisplayTimerCallback(object obj)
        {
            try
            {
                // The polling flag follows IsMonitorStarted on every tick, and a refresh is
                // skipped while a UI refresh is still in progress.
                IsDisplayPolling = IsMonitorStarted;
                if (IsDisplayPolling && !IsUi_Refreshing)
                {
                    ShowMonitorInfoToUi(PackDisplay_selected);
                }
            }
            catch
            {
            }
            finally
            {
                _displayTimer.Change(500, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 单体框、温度框的个数
        /// </summary>
        private int _cellBoxCount = 16;
        private int _tempBoxCount = 4;

        /// <summary>
        /// Rebuilds the cell and temperature boxes when the shown pack reports other counts than
        /// there are boxes. CreateVoltControlList and CreateTempControls only add boxes, so the
        /// old ones are disposed first (on the UI thread).
        /// </summary>
        private void FollowBoxCounts(PackInfo pack)
        {
            // A count of 0 from the pack keeps the current boxes.
            if (pack.CellCount_analog > 0 && pack.CellCount_analog != _cellBoxCount)
            {
                _cellBoxCount = pack.CellCount_analog;
                // Invoke waits until the UI thread has disposed the old boxes before the new ones
                // are created.
                Invoke(new Action(() => DisposeBoxes(panel1, "lblVoltCell", "cell_TextBox", "lblBalance")));
                CreateVoltControlList(_cellBoxCount);
            }
            if (pack.TempCount_analog > 0 && pack.TempCount_analog != _tempBoxCount)
            {
                _tempBoxCount = pack.TempCount_analog;
                Invoke(new Action(() => DisposeBoxes(panelTempAll, "lblTemp", "temp_TextBox", "lblUnit")));
                CreateTempControls(_tempBoxCount);
            }
        }

        private static void DisposeBoxes(Panel panel, params string[] names)
        {
            // ToList takes a snapshot first, because disposing a control removes it from
            // panel.Controls while the loop runs; a control matches when its name starts with any
            // of the given prefixes.
            foreach (var box in panel.Controls.Cast<Control>().Where(c => names.Any(c.Name.StartsWith)).ToList())
            {
                box.Dispose();
            }
        }

        #endregion

        #region 手动命令

        /// <summary>
        /// 发送一条手动命令并等待回复，showMsg时提示结果
        /// </summary>
        private ResponseInfo ManualSendCmd(Button btn, byte cid2, byte adr = 0, byte[] info = null, bool showMsg = true, int waitTime = 6000)
        {
            // Wraps one command, framed by GetData from info, adr and cid2, in a queue so single
            // and batch sends share ParamsSendCmd; adr defaults to 0 and the wait to 6000 ms.
            var queue = new Queue<Entity>();
            queue.Enqueue(new Entity { Cid2 = cid2, Data = GetData(info, adr, cid2) });
            return ParamsSendCmd(btn, queue, showMsg, waitTime);
        }

        /// <summary>
        /// 开关、控制类命令
        /// </summary>
        private ResponseInfo ControlerSendCmd(Button btn, byte cid2, byte adr, byte[] info, int waitTime)
        {
            // Same as ManualSendCmd, but it always shows the result and needs an explicit wait
            // time.
            return ManualSendCmd(btn, cid2, adr, info, true, waitTime);
        }

        /// <summary>
        /// 依次发送命令，每条等回复后再发下一条；发送期间暂停监控。
        /// 按钮的可用状态由回复的解析决定，这里不改动
        /// </summary>
        private ResponseInfo ParamsSendCmd(Button btn, Queue<Entity> cmds, bool showMsg, int waitTime)
        {
            // Starts as Fail, so a closed port or a failed first write returns a failure.
            var result = new ResponseInfo { ResponseResult = EnumObj.RequestResult.Fail };
            if (!Bms_SerialPort.IsOpen)
            {
                result.Msg = LanguagePack.GetLanguageText(30, "请先打开串口");
                if (showMsg) WaitingShowThenClose(EnumObj.ImgType.Warning, result.Msg, 1500);
                return result;
            }
            // Monitoring is paused before any write and resumed in finally, so it resumes even if
            // a send throws.
            MonitorPause();
            try
            {
                WaitingShow(EnumObj.ImgType.Loading, LanguagePack.GetLanguageText(592.0, "正在执行中，请稍候..."));
                while (cmds.Count > 0)
                {
                    var cmd = cmds.Dequeue();
                    // A failed write stops the remaining commands and replaces the message with a
                    // communication error.
                    if (!PortWrite(cmd.Data, cmd.Cid2))
                    {
                        result.Msg = LanguagePack.GetLanguageText(23, "通信错误");
                        break;
                    }
                    // Each command waits up to waitTime ms; a failed or timed-out reply does not
                    // stop the queue, and the returned result belongs to the last command sent.
                    result = RequestingUntillTimeOut(waitTime);
                    // Between commands the status line shows the previous reply's message.
                    if (showMsg && cmds.Count > 0) WaitingShow(EnumObj.ImgType.Loading, result.Msg);
                }
                if (showMsg)
                {
                    WaitingShowThenClose(result.ResponseResult == EnumObj.RequestResult.Success ? EnumObj.ImgType.Ok : EnumObj.ImgType.Warning, result.Msg, 2000);
                }
                else
                {
                    // Without showMsg the loading text is cleared at once.
                    WaitingShowThenClose(EnumObj.ImgType.None, "", 0);
                }
            }
            catch (Exception ex)
            {
                // An exception keeps the last result and only replaces its message.
                result.Msg = ex.Message;
            }
            finally
            {
                MonitorContinue();
            }
            return result;
        }

        #endregion

        #region 提示

        private int _waitingShowId;

        /// <summary>
        /// 在状态栏提示正在进行的操作
        /// </summary>
        private void WaitingShow(EnumObj.ImgType icon, string text)
        {
            // Calls from other threads are run again on the UI thread through the WaitingShowCb
            // delegate; Invoke blocks until that finishes, so _waitingShowId is already updated
            // when the caller continues.
            if (label181.InvokeRequired)
            {
                WaitingShowCb cb = WaitingShow;
                label181.Invoke(cb, icon, text);
                return;
            }
            // Every message gets a new id, which lets a pending WaitingShowThenClose tell whether
            // its text is still on screen.
            _waitingShowId++;
            // Warning is red, Ok is green, and any other icon uses the default text color.
            label181.ForeColor = icon == EnumObj.ImgType.Warning ? Color.Red : icon == EnumObj.ImgType.Ok ? Color.Green : SystemColors.ControlText;
            label181.Text = text;
        }

        /// <summary>
        /// 提示结果，ms毫秒后清除
        /// </summary>
        private void WaitingShowThenClose(EnumObj.ImgType icon, string text, int ms)
        {
            WaitingShow(icon, text);
            // Example: this call leaves the id at 5; if another message raises it to 6 before ms
            // elapse, the check fails and the newer message stays.
            int id = _waitingShowId;
            // The wait runs on a pool thread so neither the caller nor the UI thread is held;
            // exceptions while clearing are ignored.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(ms);
                try
                {
                    if (id == _waitingShowId) WaitingShow(EnumObj.ImgType.None, "");
                }
                catch
                {
                }
            });
        }

        #endregion

        /// <summary>
        /// 读取存储记录时禁用其它手动操作
        /// </summary>
        private void SetGroupBox15Enabled(bool isEnabled)
        {
            CommonMethod.SetControlEnable(groupBox15, isEnabled);
        }

        private void CompareVisible(bool isVisible)
        {
            // SuperAdmin users see the compare button whatever isVisible is.
            btnCompareSet.Visible = isVisible || UserType_Login == EnumObj.UserType.SuperAdmin;
        }

        private void DataToExcel(DataGridView mDataView)
        {
            // Success is announced only when CommonMethod.DataToExcel returns true; a false result
            // shows nothing.
            if (CommonMethod.DataToExcel(mDataView))
                WaitingShowThenClose(EnumObj.ImgType.Ok, LanguagePack.GetLanguageText(39.1, "保存EXCEL成功"), 1500);
        }
    }
}
