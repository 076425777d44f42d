/*
 * Gives derived forms a yellow status strip along the bottom edge for waiting or result messages,
 * which worker threads may also set. A close request hides the strip 1.5 seconds later unless a
 * newer message has been shown since. The class also starts timed serial-port polling, turns
 * device error codes into localized text, and passes control reads and writes to
 * MireRex.CommonMethod.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 窗体基类：等待提示，以及跨线程设置控件（交给 MireRex.CommonMethod）
    /// </summary>
    public class FrmBase : Form
    {
        private readonly Label _lblWaiting = new Label
        {
            AutoSize = false,
            Dock = DockStyle.Bottom,
            Height = 28,
            TextAlign = ContentAlignment.MiddleCenter,
            BackColor = Color.LightYellow,
            BorderStyle = BorderStyle.FixedSingle,
            Visible = false
        };

        /// <summary>
        /// Raised on the UI thread for every message shown. A pending hide keeps the value it got
        /// and hides the strip only if that value is still current. Example: CloseWaiting("done")
        /// takes id 5; a ShowWaiting 1 s later makes it 6, so the hide is skipped and the strip
        /// stays.
        /// </summary>
        private int _waitingId;

        private delegate void WaitingCallBack(string msg, bool close);

        public FrmBase()
        {
            Controls.Add(_lblWaiting);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The hidden label gets its handle on the UI thread, so later calls from worker threads are marshalled.
            IntPtr handle = _lblWaiting.Handle;
        }

        /// <summary>
        /// 显示等待（或结果）提示；可在工作线程调用
        /// </summary>
        public void ShowWaiting(string msg)
        {
            Waiting(msg, false);
        }

        /// <summary>
        /// 关闭等待提示；msg 不为空时先显示 msg。提示停留片刻后消失
        /// </summary>
        public void CloseWaiting(string msg = null)
        {
            Waiting(msg, true);
        }

        private void Waiting(string msg, bool close)
        {
            if (IsDisposed) return;
            // Calls from other threads post themselves back to the UI thread with BeginInvoke and
            // return at once, so the caller never waits for the window.
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new WaitingCallBack(Waiting), msg, close);
                }
                catch (InvalidOperationException)
                {
                    // The window closed while a worker thread still had a text for it.
                }
                return;
            }
            int id = ++_waitingId;
            // With a null msg the previous text is kept, so CloseWaiting() shows the last message
            // again until it is hidden.
            if (msg != null) _lblWaiting.Text = msg;
            _lblWaiting.Visible = true;
            _lblWaiting.BringToFront();
            if (!close) return;
            // The 1.5 s pause runs on a pool thread so the UI thread is never blocked. The id is
            // checked before posting and again on the UI thread, because another message can
            // arrive between the two checks.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(1500);
                try
                {
                    if (id == _waitingId && !IsDisposed) BeginInvoke(new MethodInvoker(() => { if (id == _waitingId) _lblWaiting.Visible = false; }));
                }
                catch (InvalidOperationException)
                {
                }
            });
        }

        private System.Threading.Timer _dataReceivedPollTimer;

        /// <summary>
        /// Mono下SerialPort.DataReceived不触发，接收改为定时轮询：串口有数据时交给窗体的接收处理（received）
        /// </summary>
        protected void DataReceivedPollStart(SerialPort port, SerialDataReceivedEventHandler received)
        {
            // The handler is called with the port as sender and null event args, so it must not
            // read the args. The timer is kept in a field.
            _dataReceivedPollTimer = MireRex.CommonMethod.PollSerialPort(port, () => received(port, null));
        }

        /// <summary>  
        /// 根据错误码获取错误信息
        /// </summary>  
        /// <param name="errorCode">错误码</param>  
        ///<returns>返回错误信息</returns> 
        protected string GetMsgByErrorCode(byte errorCode)
        {
            string msg = "";
            // Any code not listed here, 0x04 among them, gives an empty string.
            switch (errorCode)
            {
                case 0x01:
                    msg = LanguagePack.GetLanguageText(661, "功能码错误");
                    break;
                case 0x02:
                    msg = LanguagePack.GetLanguageText(662, "寄存器地址错误");
                    break;
                case 0x03:
                    msg = LanguagePack.GetLanguageText(663, "操作错误");
                    break;
                case 0x05:                  
                    msg = LanguagePack.GetLanguageText(660.1, "无更多数据");
                    break;
                default:
                    break;
            }
            return msg;
        }

        /// <summary>
        /// These wrappers let derived forms and callers reach MireRex.CommonMethod through the
        /// form, from any thread.
        /// </summary>
        public void SetControlText(Control ctrl, string txt) => MireRex.CommonMethod.SetControlText(ctrl, txt);

        public void SetLabelVisible(Label label, bool bl) => MireRex.CommonMethod.SetLabelVisible(label, bl);

        public void SetControlVisible(Control ctrl, bool isVisible) => MireRex.CommonMethod.SetControlVisible(ctrl, isVisible);

        public string GetControlText(Control ctrl) => MireRex.CommonMethod.GetControlText(ctrl);

        public void SetControlEnable(Control ctrl, bool enable) => MireRex.CommonMethod.SetControlEnable(ctrl, enable);
    }
}
