/*
 * Handles a group of main-form actions: exporting and importing parameter combo-box values as XML,
 * opening and closing the serial port, sending control and manual read/write frames to the module
 * at MonitorAddr_Start, pausing stored-data reads, password login that decides which controls a
 * user sees, and the auto-save toggle. Export gets its control list from InitSystemParams and
 * writes the file on a pool thread. Import finds each control again by the parameterText_ name
 * rebuilt from the Index attribute, so export and import both depend on that naming. The command
 * buttons hand the actual send to a new thread or the thread pool, and the manual-request handlers
 * return at once while _isManualRequesting is set. Txt_AdminPwd_TextChanged works out the user
 * type and SetAdminStatus applies it to the login flags and to control visibility.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using NPOI.XSSF.UserModel;
using LanguagePack = MireRex.LanguagePack;
using SystemParams = BMSEnergyStorageStation.Model.SystemParams;
using UpdatePwdForm = VelsaVex.UpdatePwdForm;
using Encoding = System.Text.Encoding;

namespace telreZo;

public partial class FrmMain : Form
{
    /// <summary>
    /// Pairs each parameter combo box with the label that names it; on export the label text
    /// becomes the Name attribute. The list is not in numeric index order (32–37 come before
    /// 26–29), and that order is the order of the Param nodes in the exported file. The three
    /// Has_MOST entries, and the six Has_EnvT entries plus the start-current pair, are added only
    /// when those flags are set, so a file exported without them holds no such nodes.
    /// </summary>
    private List<SystemParams> InitSystemParams()
    {
        var paramsControlList = new List<SystemParams>();
        paramsControlList.Clear();
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_1, Label = label93 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_2, Label = label94 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_3, Label = label95 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_4, Label = label187 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_5, Label = label189 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_6, Label = label190 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_7, Label = label191 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_8, Label = label188 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_9, Label = label193 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_10, Label = label194 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_11, Label = label195 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_12, Label = label192 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_13, Label = label197 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_14, Label = label198 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_15, Label = label199 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_16, Label = label196 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_17, Label = label109 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_18, Label = label110 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_19, Label = label111 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_20, Label = label105 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_21, Label = label106 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_22, Label = label107 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_23, Label = label104 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_24, Label = label96 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_25, Label = label97 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_32, Label = label108 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_33, Label = label112 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_34, Label = label113 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_35, Label = label114 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_36, Label = label115 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_37, Label = label116 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_26, Label = label99 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_27, Label = label98 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_28, Label = label101 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_29, Label = label100 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_38, Label = label120 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_39, Label = label121 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_40, Label = label122 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_41, Label = label117 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_42, Label = label118 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_43, Label = label119 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_30, Label = label103 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_31, Label = label102 });
        paramsControlList.Add(new SystemParams { ComboBox = parameterText_53, Label = label214 });
        if (Has_MOST)
        {
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_44, Label = label206 });
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_45, Label = label207 });
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_46, Label = label208 });
        }

        if (Has_EnvT)
        {
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_47, Label = label137 });
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_48, Label = label138 });
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_49, Label = label139 });
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_50, Label = label135 });
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_51, Label = label136 });
            paramsControlList.Add(new SystemParams { ComboBox = parameterText_52, Label = label141 });

            // Unlike every other entry this one sets ControlFrom. The export loop keeps only
            // entries whose ControlFrom equals the enum default, so this pair is written only if
            // SystemParams is that default value.
            paramsControlList.Add(new SystemParams
            {
                ComboBox = cmbxStartCurrent, Label = lblStartCurrent, ControlFrom = ZenriRen.EnumObj.ParamsType.SystemParams
            });
        }
        return paramsControlList;
    }

    private void BtnParamsExport_Click(object sender, EventArgs e)
    {
        // Validation runs first, on the UI thread; if any range check fails, a warning shows for
        // 1000 ms and no save dialog opens.
        if (!IsRangePass())
        {
            var tipTitle = "(*)" + LanguagePack.GetLanguageText(504.1, "输入有误");
            WaitingShowThenClose(ZenriRen.EnumObj.ImgType.Warning, tipTitle, 1000);
            return;
        }

        var sfd = new SaveFileDialog
        {
            Title = LanguagePack.GetLanguageText(137, "保存xml文件"),
            Filter = $"{LanguagePack.GetLanguageText(138, "xml文件")}(*.xml) |*.xml ",
            FilterIndex = 1,
            FileName = tabpgParamsSetting.Text + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")"
        };
        var r = sfd.ShowDialog(this);
        if (r != DialogResult.OK)
        {
            return;
        }

        // The list is built before the work item is queued; the worker then reads the controls
        // only through the UiMethod helpers.
        var paramsControlList = InitSystemParams();
        ThreadPool.QueueUserWorkItem(i =>
        {
            try
            {
                WaitingShow(ZenriRen.EnumObj.ImgType.Loading, LanguagePack.GetLanguageText(592, "正在执行中，请..."));
                // Gives the loading indicator 500 ms on screen before the file is built.
                Thread.Sleep(500);
                var fileName = sfd.FileName;
                var doc = new XmlDocument();
                var xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
                doc.AppendChild(xmldecl);
                // The root element is named DocumentElement and has no namespace. Import never
                // checks this name, because it searches for Param nodes with //Param.
                var root = doc.CreateElement("", "DocumentElement", "");
                doc.AppendChild(root);

                foreach (var p in paramsControlList)
                {
                    // An entry is written only when its ControlFrom is the enum default and
                    // GetControlBool(p.ComboBox, 1) returns true; other entries are left out of
                    // the file.
                    if (p.ControlFrom == default(ZenriRen.EnumObj.ParamsType)
                        && UiMethod.GetControlBool(p.ComboBox, 1))
                    {
                        var newNode = doc.CreateNode(XmlNodeType.Element, "Param", "");
                        newNode.InnerText = UiMethod.GetControlText(p.ComboBox);
                        root.AppendChild(newNode);

                        //增加属性
                        var newAttribute = doc.CreateAttribute("Index");
                        // Index is the control name with its prefix removed, e.g. parameterText_17
                        // gives 17. Import adds the prefix back to find the control, so renaming
                        // these controls breaks the round trip.
                        newAttribute.Value = p.ComboBox.Name.Replace("parameterText_", "");
                        newNode.Attributes?.Append(newAttribute);
                        newAttribute = doc.CreateAttribute("Name");
                        // Name holds the label text in the current language. Import ignores it and
                        // relies on Index alone.
                        newAttribute.Value = UiMethod.GetControlText(p.Label);
                        newNode.Attributes?.Append(newAttribute);
                    }
                }

                // Save overwrites the chosen file. Any exception while building or saving goes to
                // the catch and shows only as a generic failure message.
                doc.Save(fileName);
                WaitingShow(ZenriRen.EnumObj.ImgType.Ok, LanguagePack.GetLanguageText(593, "全部完成"));
            }
            catch
            {
                WaitingShow(ZenriRen.EnumObj.ImgType.Warning, LanguagePack.GetLanguageText(65, "操作失败"));
            }
            finally
            {
                // Runs on success and on failure, so the waiting indicator is closed after 1000 ms
                // either way.
                WaitingClose(1000);
            }
        });
        Thread.Sleep(1);
    }

    private void BtnParamsImport_Click(object sender, EventArgs e)
    {
        // RestoreDirectory puts the process's current directory back after the dialog closes, so
        // later uses of Environment.CurrentDirectory are not moved to the folder the user browsed
        // to.
        var openFileDialog = new OpenFileDialog
        {
            InitialDirectory = Environment.CurrentDirectory,
            Filter = $"{LanguagePack.GetLanguageText(138, "xml文件")}(*.xml)|*.xml",
            RestoreDirectory = true,
            FilterIndex = 1
        };
        var r = openFileDialog.ShowDialog(this);
        if (r != DialogResult.OK)
        {
            return;
        }
        // The file is read on a separate thread; the dialog has already closed by then, and the
        // thread only reads its FileName.
        Thread threadParm = new Thread(delegate (object objParam)
        {
            try
            {
                WaitingShow(ZenriRen.EnumObj.ImgType.Loading, LanguagePack.GetLanguageText(592, "正在执行中，请..."));
                var doc = new XmlDocument();
                // With XmlResolver set to null, external resources such as DTDs or external
                // entities referenced by the file are not fetched during Load.
                doc.XmlResolver = null;
                doc.Load(openFileDialog.FileName);
                var root = doc.DocumentElement;
                if (root != null)
                {
                    // //Param matches Param elements at any depth, not only direct children of the
                    // root.
                    var xnList = root.SelectNodes("//Param");
                    if (xnList != null)
                    {
                        foreach (XmlNode xn in xnList)
                        {
                            if (xn.Attributes != null)
                            {
                                // Each Param needs an Index attribute. If it is missing, the
                                // indexer returns null and .Value throws, which ends the whole
                                // import in the catch with a failure message; nodes handled before
                                // it have already been applied.
                                var cName = "parameterText_" + xn.Attributes["Index"].Value;
                                var val = xn.InnerText;
                                // The search is recursive inside tbpnlParamsAll. Only the first
                                // match is used, and an Index with no matching control is skipped
                                // without a message.
                                var wcontrols = tbpnlParamsAll.Controls.Find(cName, true);
                                if (wcontrols.Length > 0)
                                    SetParamComboBox(wcontrols[0] as ComboBox, val);
                            }
                        }
                    }


                }
                // Pauses after all values are applied and before completion is reported.
                Thread.Sleep(800);
                WaitingShow(ZenriRen.EnumObj.ImgType.Ok, LanguagePack.GetLanguageText(593, "全部完成"));
            }
            catch
            {
                WaitingShow(ZenriRen.EnumObj.ImgType.Warning, LanguagePack.GetLanguageText(65, "操作失败"));
            }
            finally
            {
                WaitingClose(500);
            }
        });
        threadParm.Start();
    }

    /// <summary>
    /// 打开或关闭串口
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnOpenCloseSerialPort_Click(object sender, EventArgs e)
    {
        // The port state is read from the button caption. If the caption shows the close-port text
        // in the current language, the port is open and this click closes it.
        if (btnOpenOrClose.Text == LanguagePack.GetLanguageText(2, "关闭串口"))
        {
            OpenOrClosePort(false, true);
            return;
        }

        if (cmbPort.SelectedIndex < 0)
        {
            frmDialog = UiMethod.MessageBox(this, LanguagePack.GetLanguageText(7, "没有串口..."));
            return;
        }

        // Listening starts on a pool thread only after a successful open. A failed open has
        // already shown its own warning inside OpenOrClosePort.
        var isopened = OpenOrClosePort(true, true);
        if (isopened)
        {
            ThreadPool.QueueUserWorkItem(i => { StartOrStopListen(true); });
        }
    }

    /// <summary>
    /// 打开或关闭串口
    /// </summary>
    /// <param name="toOpen"></param>
    /// <param name="isShowMsg"></param>
    /// <returns></returns>
    private bool OpenOrClosePort(bool toOpen, bool isShowMsg)
    {
        // May be called from worker threads. It moves the call to the UI thread with a synchronous
        // Invoke and returns that call's result, so callers on any thread get the real outcome.
        if (btnOpenOrClose.InvokeRequired)
        {
            OpenOrClosePortCallBack back = OpenOrClosePort;
            return (bool)Invoke(back, toOpen, isShowMsg);
        }

        // Both counters are reset on every open and every close, before the branch.
        UiRefreshNum = 0;
        _bmsWriteTimeNum = 0;
        if (!toOpen)
        {
            // Close path: monitoring is stopped before the port is closed, then port, baud-rate
            // and com-type selection are enabled again. This path always returns true.
            MonitorStop(false);
            SerialPortClose();
            LanguagePack.GetLanguageText(1, "打开串口", btnOpenOrClose);
            btnOpenOrClose.BackColor = Color.OrangeRed;
            cmbPort.Enabled = true;
            cmbBaudRate.Enabled = true;
            CmbxComType.Enabled = true;
            IsPortOpened = false;
            LanguagePack.GetLanguageText(2.1, "串口已关闭", prBar);
            return true;
        }

        var cause = "";
        // On failure SerialPortOpen fills cause with the reason, and that text is added to the
        // warning below.
        if (SerialPortOpen(ref cause))
        {
            // Every entry from 0 through MonitorAddr_Max inclusive is reset to Init on each open,
            // so statuses from an earlier session do not carry over. UiPacksInfoDic must have an
            // entry for each of those keys.
            for (var i = 0; i <= MonitorAddr_Max; i++)
            {
                UiPacksInfoDic[i].Communication_Status = ZenriRen.EnumObj.Communication.Init;
            }

            LanguagePack.GetLanguageText(2, "关闭串口", btnOpenOrClose);
            btnOpenOrClose.BackColor = Color.Green;
            cmbPort.Enabled = false;
            cmbBaudRate.Enabled = false;
            CmbxComType.Enabled = false;
            IsPortOpened = true;
            LanguagePack.GetLanguageText(1.1, "串口已打开", prBar);
            return true;
        }

        // Callers pass isShowMsg = false to fail without a message; the method then just returns
        // false.
        if (isShowMsg)
        {
            var tipTitle = LanguagePack.GetLanguageText(65, "操作失败");
            WaitingShowThenClose(ZenriRen.EnumObj.ImgType.Warning, tipTitle + "\r\n" + cause, 1500);
        }

        return false;
    }

    /// <summary>
    /// Sends a manual write with Cmd 0xff and the single data byte 1 to MonitorAddr_Start on a new
    /// thread. It does nothing while another manual request is running.
    /// </summary>
    private void Button9_Click(object sender, EventArgs e)
    {
        if (_isManualRequesting) return;
        var data = new[] { (byte)1 };
        var fmInfo = new ZenriRen.FrameInfo
        {
            OperationType = ZenriRen.EnumObj.OperationType.Manual,
            PurposeType = ZenriRen.EnumObj.PurposeType.Write,
            InfoBytes = data,
            Adr = (byte)MonitorAddr_Start,
            Cmd = 0xff
        };
        // ManualSendCmd receives sender cast to Button, so this handler must stay attached only to
        // Button controls.
        var t = new Thread(h => { ManualSendCmd((Button)sender, fmInfo, true); });
        t.Start();
        Thread.Sleep(1);
    }

    /// <summary>
    /// The button Tag holds its current state. A Tag exactly equal to OFF sends command 0x9a with
    /// data 0, and any other Tag sends 1. This check is an exact match, while the discharge and
    /// alarm buttons test StartsWith.
    /// </summary>
    private void BtnCharMos_Click(object sender, EventArgs e)
    {
        //↓ 控制
        if (btnCharMos.Tag + "" == "OFF")
        {
            // A new byte array is zero-filled, so this sends data byte 0.
            var data = new byte[1];
            ThreadPool.QueueUserWorkItem(i => { ControlerSendCmd(0x9a, (byte)MonitorAddr_Start, data); });
            Thread.Sleep(1);
        }
        else //↑ 控制
        {
            var data = new byte[1];
            data[0] = 1;
            ThreadPool.QueueUserWorkItem(i => { ControlerSendCmd(0x9a, (byte)MonitorAddr_Start, data); });
            Thread.Sleep(1);
        }
    }

    /// <summary>
    /// A Tag starting with OFF sends command 0x9b with 0, otherwise 1. Tag + "" turns a null Tag
    /// into an empty string, which falls into the else branch.
    /// </summary>
    private void BtnDisCharMos_Click(object sender, EventArgs e)
    {
        //↓ 控制
        if ((btnDisCharMos.Tag + "").StartsWith("OFF"))
        {
            var data = new byte[1];
            data[0] = 0;
            ThreadPool.QueueUserWorkItem(i => { ControlerSendCmd(0x9b, (byte)MonitorAddr_Start, data); });
            Thread.Sleep(1);
        }
        else //↑ 控制
        {
            var data = new byte[1];
            data[0] = 1;
            ThreadPool.QueueUserWorkItem(i => { ControlerSendCmd(0x9b, (byte)MonitorAddr_Start, data); });
        }
    }

    /// <summary>
    /// Audio alarm, limit and light alarm all use command 0x99 and differ only in the data byte.
    /// Here a Tag starting with OFF sends 0x0d, and anything else sends 0x0c.
    /// </summary>
    private void BtnAudioAlarm_Click(object sender, EventArgs e)
    {
        //↓ 控制
        if ((btnAudioAlarm.Tag + "").StartsWith("OFF"))
        {
            var data = new byte[1];
            data[0] = 0x0d;
            ThreadPool.QueueUserWorkItem(i => ControlerSendCmd(0x99, (byte)MonitorAddr_Start, data));
            Thread.Sleep(1);
        }
        else //↑ 控制
        {
            var data = new byte[1];
            data[0] = 0x0c;
            ThreadPool.QueueUserWorkItem(i => ControlerSendCmd(0x99, (byte)MonitorAddr_Start, data));
            Thread.Sleep(1);
        }
    }

    /// <summary>
    /// Exact match on OFF sends 0x0a; any other Tag, including null, sends 0x0b.
    /// </summary>
    private void BtnLimit_Click(object sender, EventArgs e)
    {
        //↓ 控制
        if (btnLimit.Tag + "" == "OFF")
        {
            var data = new byte[1];
            data[0] = 0x0a;
            ThreadPool.QueueUserWorkItem(i => { ControlerSendCmd(0x99, (byte)MonitorAddr_Start, data); });
            Thread.Sleep(1);
        }
        else //↑ 控制
        {
            var data = new byte[1];
            data[0] = 0x0b;
            ThreadPool.QueueUserWorkItem(i => { ControlerSendCmd(0x99, (byte)MonitorAddr_Start, data); });
            Thread.Sleep(1);
        }
    }

    /// <summary>
    /// A Tag starting with OFF sends 0x06, otherwise 0x07.
    /// </summary>
    private void BtnLightAlarm_Click(object sender, EventArgs e)
    {
        //↓ 控制
        if ((btnLightAlarm.Tag + "").StartsWith("OFF"))
        {
            var data = new byte[1];
            data[0] = 0x06;
            ThreadPool.QueueUserWorkItem(i => ControlerSendCmd(0x99, (byte)MonitorAddr_Start, data));
            Thread.Sleep(1);
        }
        else //↑ 控制
        {
            var data = new byte[1];
            data[0] = 0x07;
            ThreadPool.QueueUserWorkItem(i => ControlerSendCmd(0x99, (byte)MonitorAddr_Start, data));
            Thread.Sleep(1);
        }
    }


    /// <summary>
    /// 进入睡眠
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnSleep_Click(object sender, EventArgs e)
    {
        // Has no state check: every click sends command 0x9c with data 1.
        var data = new byte[1];
        data[0] = 1;
        ThreadPool.QueueUserWorkItem(i => { ControlerSendCmd(0x9c, (byte)MonitorAddr_Start, data); });
        Thread.Sleep(1);
    }

    /// <summary>
    /// 存储数据暂停或继续 
    /// </summary>
    private void StorageReadPauseOrContinue()
    {
        // Toggles on IsStorageReadPaused. When it is set, monitoring is paused first, then reading
        // is marked active and Event_StorageReadPause is Set so code waiting on it can proceed.
        // Otherwise reading is stopped and the event Reset before monitoring continues. This order
        // keeps the two activities from running together, and the button caption then names the
        // action the next click will perform.
        if (IsStorageReadPaused)
        {
            MonitorPause();
            SetGroupBox15Enabled(false);
            LanguagePack.GetLanguageText(596, "暂停", btnStorePause);
            LanguagePack.GetLanguageText(597, "继续", lblStoreMsg);
            UiMethod.SetControlForeColor(lblStoreMsg, Color.Green);
            _isStoreReading = true;
            IsStorageReadPaused = false;
            Event_StorageReadPause.Set();
        }
        else
        {
            _isStoreReading = false;
            IsStorageReadPaused = true;
            Event_StorageReadPause.Reset();
            SetGroupBox15Enabled(true);
            LanguagePack.GetLanguageText(597, "继续", btnStorePause);
            UiMethod.SetControlEnabled(btnStorePause);
            LanguagePack.GetLanguageText(596, "暂停", lblStoreMsg);
            UiMethod.SetControlForeColor(lblStoreMsg, Color.Red);
            MonitorContinue();
        }
    }

    /// <summary>
    /// 存储数据暂停或继续
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnStorePause_Click(object sender, EventArgs e)
    {
        // The toggle runs on a pool thread, not on the UI thread.
        ThreadPool.QueueUserWorkItem(i => { StorageReadPauseOrContinue(); });
    }

    /// <summary>
    /// 读取模块时间
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnBMStimeRead_Click(object sender, EventArgs e)
    {
        // Reads the module time with Cmd 0xB1 and no payload; the send runs on a new thread.
        if (_isManualRequesting) return;
        var fmInfo = new ZenriRen.FrameInfo
        {
            OperationType = ZenriRen.EnumObj.OperationType.Manual,
            PurposeType = ZenriRen.EnumObj.PurposeType.Read,
            InfoBytes = null,
            Adr = (byte)MonitorAddr_Start,
            Cmd = 0xB1
        };
        var t = new Thread(h => { ManualSendCmd((Button)sender, fmInfo, true); });
        t.Start();
        Thread.Sleep(1);
    }

    /// <summary>
    /// 设置模块时间
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnBMStimeWrite_Click(object sender, EventArgs e)
    {
        if (_isManualRequesting) return;
        // Six bytes: year minus 2000, month, day, hour, minute, second. The year byte is an
        // unchecked cast, so only years 2000–2255 come through unchanged. CmdTime carries the same
        // now value, so the recorded time matches the bytes sent.
        var data = new byte[6];
        var now = DateTime.Now;
        data[0] = (byte)(now.Year - 2000);
        data[1] = (byte)now.Month;
        data[2] = (byte)now.Day;
        data[3] = (byte)now.Hour;
        data[4] = (byte)now.Minute;
        data[5] = (byte)now.Second;
        var fmInfo = new ZenriRen.FrameInfo
        {
            OperationType = ZenriRen.EnumObj.OperationType.Manual,
            PurposeType = ZenriRen.EnumObj.PurposeType.Write,
            InfoBytes = data,
            Adr = (byte)MonitorAddr_Start,
            Cmd = 0xB2,
            CmdTime = now
        };
        var t = new Thread(h => { ManualSendCmd((Button)sender, fmInfo, true); });
        t.Start();
        Thread.Sleep(1);
    }

    /// <summary>
    /// 设置并联模式
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button10_Click(object sender, EventArgs e)
    {
        if (_isManualRequesting) return;
        // Requires a selection in comboBox4. The selected item must convert to a byte (0–255), or
        // Convert.ToByte throws here on the UI thread before any thread starts.
        if (comboBox4.SelectedItem == null)
        {
            var tipTitle = LanguagePack.GetLanguageText(140, "请选择串数");
            WaitingShowThenClose(ZenriRen.EnumObj.ImgType.Warning, tipTitle, 500);
            return;
        }
        var data = new[] { Convert.ToByte(comboBox4.SelectedItem) };
        var fmInfo = new ZenriRen.FrameInfo
        {
            OperationType = ZenriRen.EnumObj.OperationType.Manual,
            PurposeType = ZenriRen.EnumObj.PurposeType.Write,
            InfoBytes = data,
            Adr = (byte)MonitorAddr_Start,
            Cmd = 0xB4
        };
        var t = new Thread(h => { ManualSendCmd((Button)sender, fmInfo, true); });
        t.Start();
        Thread.Sleep(1);
    }

    /// <summary>
    /// 读取电池容量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Btn_ReadBatteryCapacity_Click(object sender, EventArgs e)
    {
        // Reads with Cmd 0xa6 and no payload on a new thread.
        if (_isManualRequesting) return;
        var fmInfo = new ZenriRen.FrameInfo
        {
            OperationType = ZenriRen.EnumObj.OperationType.Manual,
            PurposeType = ZenriRen.EnumObj.PurposeType.Read,
            InfoBytes = null,
            Cmd = 0xa6,
            Adr = (byte)MonitorAddr_Start
        };
        var t = new Thread(h => { ManualSendCmd((Button)sender, fmInfo, true); });
        t.Start();
        Thread.Sleep(1);
    }

    /// <summary>
    /// 修改密码
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Btn_ModifyPwd_Click(object sender, EventArgs e)
    {
        // The dialog is modal and gets _encryptKey. After a change the password box is cleared,
        // which raises Txt_AdminPwd_TextChanged and runs the login check again on the empty text.
        var frm = new UpdatePwdForm(_encryptKey) { Owner = this };
        frm.ShowDialog();
        if (frm.PwdChanged)
        {
            txt_AdminPwd.Text = "";
            txt_AdminPwd.Focus();
            WaitingShowThenClose(ZenriRen.EnumObj.ImgType.Ok, LanguagePack.GetLanguageText(59, "操作成功。"), 500);
        }
    }

    /// <summary>
    /// 判断输入的密密码是否可以登录
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Txt_AdminPwd_TextChanged(object sender, EventArgs e)
    {
        // Runs on every keystroke and clears IsTemPwd each time. It tries three ways in order: a
        // match with Ixtalor gives User1, then Encryption.IsOK with the key, then for five or more
        // characters a time-based temporary password. The first that succeeds sets the user type.
        var pwd = txt_AdminPwd.Text.ToLower();
        var infos = new ZenriRen.Mm();
        IsTemPwd = false;
        IsLogin = Encryption.Instance.IsOK(txt_AdminPwd.Text.ToLower(), _encryptKey, out infos);
        var userType = ZenriRen.EnumObj.UserType.None;
        // A match with Ixtalor gives User1 and overrides whatever IsOK returned.
        if (pwd.ToLower() == Ixtalor)
        {
            userType = ZenriRen.EnumObj.UserType.User1;
            IsLogin = true;
        }
        else if (IsLogin)
        {
            // infos.UserType is a string compared with the enum name User1. Any other value,
            // including null, gives User2.
            userType = infos.UserType == ZenriRen.EnumObj.UserType.User1.ToString()
                ? ZenriRen.EnumObj.UserType.User1
                : ZenriRen.EnumObj.UserType.User2;
        }
        else if (!string.IsNullOrEmpty(pwd) && pwd.Length >= 5)
        {
            // The time is formatted as ddmmHH, where lowercase mm means minutes, so the 5th at
            // 14:07 gives 050714. The first five characters of its DES encryption are kept, and
            // the same is done for the three previous minutes, so a code stays valid for about
            // four minutes.
            var tempPwdmd5 = Encryption.Instance.EncryptDES(DateTime.Now.ToString("ddmmHH"), _encryptKey).Substring(0, 5);
            var tempPwdmd51 = Encryption.Instance.EncryptDES(DateTime.Now.AddMinutes(-1).ToString("ddmmHH"), _encryptKey)
                .Substring(0, 5);
            var tempPwdmd52 = Encryption.Instance.EncryptDES(DateTime.Now.AddMinutes(-2).ToString("ddmmHH"), _encryptKey)
                .Substring(0, 5);
            var tempPwdmd53 = Encryption.Instance.EncryptDES(DateTime.Now.AddMinutes(-3).ToString("ddmmHH"), _encryptKey)
                .Substring(0, 5);
            var tempPwdAllmd5 = tempPwdmd5 + tempPwdmd51 + tempPwdmd52 + tempPwdmd53;
            // The 20-character lowercase string is searched with Contains, so the typed text is
            // accepted if it appears anywhere inside it. Because the input is lowercased, the
            // check ignores letter case.
            if (tempPwdAllmd5.ToLower().Contains(pwd))
            {
                IsLogin = true;
                IsTemPwd = true;
                // A temporary-password login counts as User1, and IsTemPwd marks it so
                // SetAdminStatus can hide the User1 setup controls.
                TemPwdTimeLeng = 0;
                userType = ZenriRen.EnumObj.UserType.User1;
            }
        }
        // SetAdminStatus sets IsLogin again from userType.
        SetAdminStatus(userType);
        txt_AdminPwd.Focus();
    }

    /// <summary>
    /// 设置按钮可用性
    /// </summary>
    /// <param name="ptype">0/1/2</param>
    private void SetAdminStatus(ZenriRen.EnumObj.UserType ptype)
    {
        // Three levels. None turns the login-only controls off. User2 turns them on. User1 also
        // shows the hidden tools and tab pages. A CurrentSetting flag above 0 can show the
        // set-default button or the current, voltage or IP groups without User1, but they stay
        // disabled until IsLogin is true.
        User1Login = ptype == ZenriRen.EnumObj.UserType.User1;
        IsLogin = ptype != ZenriRen.EnumObj.UserType.None;
        btnParamsSetDefault.Visible = User1Login || CurrentSetting.IsSetDefaultShow > 0;
        btnParamsSetDefault.Enabled = IsLogin;
        grpCurr.Visible = User1Login || CurrentSetting.IsCurrGroupShow > 0;
        grpVolt.Visible = User1Login || CurrentSetting.IsVoltGroupShow > 0;
        grpbxIP.Visible = User1Login || CurrentSetting.IsIpShow > 0;
        BtnSysLock.Enabled = IsLogin;
        button2.Enabled = IsLogin;
        groupBox6.Visible = User1Login;

        // These need User1 and must not come from a temporary password, so a temporary login gets
        // User1 access without them.
        lblHandShake.Visible = User1Login && !IsTemPwd;
        chkHandShake.Visible = User1Login && !IsTemPwd;
        txtUpperName.Enabled = User1Login && !IsTemPwd;
        txtCode.Visible = User1Login && !IsTemPwd;
        btnCreate.Visible = User1Login && !IsTemPwd;
        txtExcelPwd.Visible = User1Login && !IsTemPwd;
        btnExcelPwdCreate.Visible = User1Login && !IsTemPwd;
        chkIsShowLogo.Enabled = User1Login && !IsTemPwd;

        button4.Enabled = IsLogin;
        button6.Enabled = IsLogin;
        button7.Enabled = IsLogin;
        button8.Enabled = IsLogin;
        button13.Enabled = IsLogin;
        button19.Enabled = IsLogin;
        button15.Enabled = IsLogin;
        btnReSaveRealData.Visible = IsLogin;
        label166.Visible = IsLogin;
        btnLimit.Visible = IsLogin;
        btnParamsWrite.Enabled = IsLogin;
        btnParamsReset.Enabled = IsLogin;
        grpVolt.Enabled = IsLogin;
        grpCurr.Enabled = IsLogin;
        groupBox3.Enabled = IsLogin;
        groupBox33.Enabled = IsLogin;
        button41.Enabled = IsLogin;
        btnIPwrite.Enabled = IsLogin;

        button9.Enabled = IsLogin;
        button21.Enabled = IsLogin;
        btnStartCurrentSet.Enabled = IsLogin;
        btnPackSn.Enabled = IsLogin;
        button48.Enabled = IsLogin;
        btnDeletetb.Enabled = IsLogin;
        btnDeletetb_all.Enabled = IsLogin;
        btnStoreDelete.Visible = IsLogin;
        groupBox19.Enabled = IsLogin;
        txt_AdminPwd.BackColor = IsLogin ? Color.Green : Color.White;

        pnlStoreRowSelectedSet.Visible = User1Login;
        pnlRowSelectedSet.Visible = User1Login;
        grpbxSetting.Visible = User1Login;
        gridvwRealData.ContextMenuStrip = User1Login ? ctxtMsp : null;

        button9.Visible = User1Login;
        // A chained assignment: all three controls get the same visibility.
        label125.Visible = comboBox3.Visible = button21.Visible = User1Login;
        if (User1Login)
        {
            // For User1, textBox68 gets a fixed value and the command, upper-setting and history
            // tabs are added. The Contains checks stop a page being added twice or removed when
            // absent. Add appends at the end, so a restored page may not return to its earlier
            // position.
            textBox68.Text = "43210";
            if (!tabControl1.TabPages.Contains(tbpgCmd)) tabControl1.TabPages.Add(tbpgCmd);
            if (!tabControl1.TabPages.Contains(tbpgUpperSetting)) tabControl1.TabPages.Add(tbpgUpperSetting);
            if (!tbcHelp.TabPages.Contains(tbpgHistoryVer)) tbcHelp.TabPages.Add(tbpgHistoryVer);
        }
        else
        {
            // Non-User1 users get textBox68 emptied and chkIsMonitor forced on.
            textBox68.Text = "";
            chkIsMonitor.Checked = true;
            if (tabControl1.TabPages.Contains(tbpgCmd)) tabControl1.TabPages.Remove(tbpgCmd);
            if (tabControl1.TabPages.Contains(tbpgUpperSetting))
                tabControl1.TabPages.Remove(tbpgUpperSetting);
            if (tbcHelp.TabPages.Contains(tbpgHistoryVer)) tbcHelp.TabPages.Remove(tbpgHistoryVer);
        }
    }

    /// <summary>
    /// 自动保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Chk_AutomaticStorage_CheckedChanged(object sender, EventArgs e)
    {
        // The table name is generated the first time auto-save is turned on, from MyComType and
        // the time with seconds, and is kept for later toggles. The label and re-save button stay
        // visible and enabled while auto-save is on, or after it is off if _totalRecordRowCount is
        // above 0.
        _isAutoSave = chk_AutomaticStorage.Checked;
        if (_isAutoSave)
        {
            if (string.IsNullOrEmpty(_autoSaveTableName))
            {
                _autoSaveTableName = MyComType + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            UiMethod.SetControlVisible(lblSaveTbName);
            UiMethod.SetControlEnabled(btnReSaveRealData);
            return;
        }

        if (_totalRecordRowCount > 0)
        {
            UiMethod.SetControlVisible(lblSaveTbName);
            UiMethod.SetControlEnabled(btnReSaveRealData);
        }
        else
        {
            UiMethod.SetControlVisible(lblSaveTbName, false);
            UiMethod.SetControlEnabled(btnReSaveRealData, false);
        }
    }

}
