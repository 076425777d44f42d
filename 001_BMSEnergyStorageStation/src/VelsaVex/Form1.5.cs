/*
 * Windows Forms handlers for a battery management tool that talks to a device over a serial port.
 * Click handlers pack small byte payloads and queue ManualSendCmd or ControlerSendCmd on pool
 * threads, so the UI thread never waits for a reply. PortWrite resets the pending-response state
 * and then writes the frame; OpenWhenErr tries to recover the port after a write fails. Parameter
 * controls are paired with their labels by InitSystemParams, and that list is exported to XML and
 * imported back by control index. The same part of the form also covers password-based access
 * levels, language switching, the live-monitor/stored-record toggle and port list refresh on
 * device change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MireRex;
using ZenriRen;
using CommonMethod = MireRex.CommonMethod;
using EnumObj = MireRex.EnumObj;

namespace VelsaVex
{
    public partial class Form1
    {
        #region 界面初始化_及Excel界面使用的方法

        /// <summary>
        /// Builds the ordered list of parameter input controls paired with their caption labels.
        /// The list order, not the control name suffix, sets each entry's position:
        /// parameterText_32 is the 26th entry, ahead of parameterText_26. ExportXml writes Param
        /// nodes in this order.
        /// </summary>
        private IEnumerable<SystemParams> InitSystemParams()
        {
            var ltParams = new List<SystemParams>();
            ltParams.Clear();


            //第一页（P01-P37)
            ltParams.Add(new SystemParams { ComboBox = parameterText_1, Label = label93, });//P01
            ltParams.Add(new SystemParams { ComboBox = parameterText_2, Label = label94, });//P02
            ltParams.Add(new SystemParams { ComboBox = parameterText_3, Label = label95, });//P03
            ltParams.Add(new SystemParams { ComboBox = parameterText_4, Label = label187, });//P04
            ltParams.Add(new SystemParams { ComboBox = parameterText_5, Label = label189, });//P05
            ltParams.Add(new SystemParams { ComboBox = parameterText_6, Label = label190, });//P06
            ltParams.Add(new SystemParams { ComboBox = parameterText_7, Label = label191, });//P07
            ltParams.Add(new SystemParams { ComboBox = parameterText_8, Label = label188, });//P08
            ltParams.Add(new SystemParams { ComboBox = parameterText_9, Label = label193, });//P09
            ltParams.Add(new SystemParams { ComboBox = parameterText_10, Label = label194, });//P10
            ltParams.Add(new SystemParams { ComboBox = parameterText_11, Label = label195, });//P11
            ltParams.Add(new SystemParams { ComboBox = parameterText_12, Label = label192, });//P12
            ltParams.Add(new SystemParams { ComboBox = parameterText_13, Label = label197, });//P13
            ltParams.Add(new SystemParams { ComboBox = parameterText_14, Label = label198, });//P14
            ltParams.Add(new SystemParams { ComboBox = parameterText_15, Label = label199, });//P15
            ltParams.Add(new SystemParams { ComboBox = parameterText_16, Label = label196, });//P16
            ltParams.Add(new SystemParams { ComboBox = parameterText_17, Label = label109, });//P17
            ltParams.Add(new SystemParams { ComboBox = parameterText_18, Label = label110, });//P18
            ltParams.Add(new SystemParams { ComboBox = parameterText_19, Label = label111, });//P19
            ltParams.Add(new SystemParams { ComboBox = parameterText_20, Label = label105, });//P20
            ltParams.Add(new SystemParams { ComboBox = parameterText_21, Label = label106, });//P21
            ltParams.Add(new SystemParams { ComboBox = parameterText_22, Label = label107 });//P22
            ltParams.Add(new SystemParams { ComboBox = parameterText_23, Label = label104 });//P23
            ltParams.Add(new SystemParams { ComboBox = parameterText_24, Label = label96 });//P24
            ltParams.Add(new SystemParams { ComboBox = parameterText_25, Label = label97 });//P25
            ltParams.Add(new SystemParams { ComboBox = parameterText_32, Label = label108, });//P26
            ltParams.Add(new SystemParams { ComboBox = parameterText_33, Label = label112 });//P27
            ltParams.Add(new SystemParams { ComboBox = parameterText_34, Label = label113 });//P28
            ltParams.Add(new SystemParams { ComboBox = parameterText_35, Label = label114 });//P29
            ltParams.Add(new SystemParams { ComboBox = parameterText_36, Label = label115 });//P30
            ltParams.Add(new SystemParams { ComboBox = parameterText_37, Label = label116 });//P31

            ltParams.Add(new SystemParams { ComboBox = parameterText_26, Label = label99 });//P32
            ltParams.Add(new SystemParams { ComboBox = parameterText_27, Label = label98 });//P33
            ltParams.Add(new SystemParams { ComboBox = parameterText_28, Label = label101 });//P34
            ltParams.Add(new SystemParams { ComboBox = parameterText_29, Label = label100 });//P35

            //第二页（P38-P43)


            ltParams.Add(new SystemParams { ComboBox = parameterText_38, Label = label120 });//P36
            ltParams.Add(new SystemParams { ComboBox = parameterText_39, Label = label121 });//P37
            ltParams.Add(new SystemParams { ComboBox = parameterText_40, Label = label122 });//P38
            ltParams.Add(new SystemParams { ComboBox = parameterText_41, Label = label117 });//P39
            ltParams.Add(new SystemParams { ComboBox = parameterText_42, Label = label118 });//P40
            ltParams.Add(new SystemParams { ComboBox = parameterText_43, Label = label119 });//P41
            ltParams.Add(new SystemParams { ComboBox = parameterText_30, Label = label103 });//P42
            ltParams.Add(new SystemParams { ComboBox = parameterText_31, Label = label102 });//P43
            //工频逆变器参数设置 43~59

            ltParams.Add(new SystemParams { ComboBox = parameterText_53, Label = label214 });//P  48高频机连组模式

            ltParams.Add(new SystemParams { ComboBox = parameterText_44, Label = label206 });//p49
            ltParams.Add(new SystemParams { ComboBox = parameterText_45, Label = label207 });//p50
            ltParams.Add(new SystemParams { ComboBox = parameterText_46, Label = label208 });//p51
            ltParams.Add(new SystemParams { ComboBox = parameterText_47, Label = label137 });//p52
            ltParams.Add(new SystemParams { ComboBox = parameterText_48, Label = label138 });//p53
            ltParams.Add(new SystemParams { ComboBox = parameterText_49, Label = label139 });//p54
            ltParams.Add(new SystemParams { ComboBox = parameterText_50, Label = label135 });//p55
            ltParams.Add(new SystemParams { ComboBox = parameterText_51, Label = label136 });//p56
            ltParams.Add(new SystemParams { ComboBox = parameterText_52, Label = label141 });//p57

            // A new list is built on every call, so callers get fresh entries that reference the
            // same form controls.
            return ltParams;

        }


        #region   保存与文件导入相关



        private void Button32_Click(object sender, EventArgs e)
        {
            // Starts in the last export folder if it still exists, otherwise on the desktop.
            var saveFileDialog1 = new SaveFileDialog
            {
                Title = LanguagePack.GetLanguageText(137.0, "保存xml文件", null),
                Filter = $"{LanguagePack.GetLanguageText(138.0, "xml文件", null)}(*.xml) |*.xml |{LanguagePack.GetLanguageText(39.0, null, null)}(*.*) |*.*",
                FilterIndex = 1,
                InitialDirectory = Directory.Exists(_exportDir) ? _exportDir : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),

            };

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The folder is remembered even if the export later fails, so the next dialog
                // opens there.
                var filePath = saveFileDialog1.FileName;
                _exportDir = Path.GetDirectoryName(filePath);
                // Export runs on a pool thread so the waiting overlay can show while the UI thread
                // stays free.
                ThreadPool.QueueUserWorkItem(o => ExportXml(filePath));
                Thread.Sleep(1);
            }
        }


        /// <summary>
        /// Writes every entry from InitSystemParams as a Param element under a DocumentElement
        /// root. Each Param's inner text is the input text, Index is the control name without the
        /// "parameterText_" prefix, and Name is the label caption. ImportParams reads the Index
        /// attribute back to find the control. Any exception shows the failure overlay instead of
        /// the completion one.
        /// </summary>
        private void ExportXml(string xmlPath)
        {
            try
            {
                WaitingShow(EnumObj.ImgType.Loading, LanguagePack.GetLanguageText(592.0, "正在执行中，请...", null));
                // Holds the loading overlay for 800 ms before the document is built.
                Thread.Sleep(800);

                var xmldoc = new XmlDocument();


                var dec = xmldoc.CreateXmlDeclaration("1.0", null, null);
                xmldoc.AppendChild(dec);


                var element1 = xmldoc.CreateElement("", "DocumentElement", "");
                xmldoc.AppendChild(element1);

                var ltParams = InitSystemParams(); ;
                foreach (var item in ltParams)
                {
                    var element2 = xmldoc.CreateNode(XmlNodeType.Element, "Param", "");
                    // A null Text is written as an empty string, so every entry still produces a
                    // Param node.
                    element2.InnerText = item.ComboBox.Text ?? "";
                    element1.AppendChild(element2);

                    var xe1 = xmldoc.CreateAttribute("Index");//创建属性
                    // For example, parameterText_32 gives Index "32". ImportParams rebuilds the
                    // name from this, so the prefix must stay the same in both places.
                    xe1.Value = item.ComboBox.Name.Replace("parameterText_", "");//设置属性值
                    if (element2.Attributes != null)
                    {
                        element2.Attributes.Append(xe1);
                        var xe2 = xmldoc.CreateAttribute("Name");//创建属性
                        xe2.Value = item.Label.Text;//设置属性值
                        element2.Attributes.Append(xe2);
                    }
                }
                // Save overwrites an existing file at this path.
                xmldoc.Save(xmlPath);

                WaitingShowThenClose(EnumObj.ImgType.Ok, LanguagePack.GetLanguageText(593.0, "全部完成", null), 500);
            }
            catch
            {
                WaitingShowThenClose(EnumObj.ImgType.Warning, LanguagePack.GetLanguageText(65, "失败", null), 500);
            }
        }
        private void Button31_Click(object sender, EventArgs e)
        {
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // The last import folder is kept separately in _importDir.
            var openFileDialog = new OpenFileDialog
            {
                InitialDirectory = Directory.Exists(_importDir) ? _importDir : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Filter = $"{LanguagePack.GetLanguageText(138.0, "xml文件", null)}(*.xml)|*.xml|{LanguagePack.GetLanguageText(39.0, "所有文件", null)}(*.*) |*.*",
                RestoreDirectory = true,
                FilterIndex = 1
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var filePath = openFileDialog.FileName;
                _importDir = Path.GetDirectoryName(filePath);
                // Import runs on a pool thread, like export, so the overlay and the control
                // updates do not block the click.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    ImportParams(filePath);
                });
                Thread.Sleep(1);
            }
        }



        /// <summary>
        /// Loads a file in the ExportXml format and writes each Param's text into the control named
        /// "parameterText_" + Index. It searches tableLayoutPanelParamsAll and its children. Index
        /// values with no matching control are skipped. A Param without an Index attribute throws,
        /// and the catch turns that into the failure overlay. Values already applied stay applied.
        /// </summary>
        private void ImportParams(string xmlPath)
        {
            try
            {
                WaitingShow(EnumObj.ImgType.Loading, LanguagePack.GetLanguageText(592.0, "正在执行中，请...", null));
                Thread.Sleep(TcellsBoxCount);
                var newXmldoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                newXmldoc.XmlResolver = null;

                newXmldoc.Load(xmlPath);
                var root = newXmldoc.DocumentElement;
                if (root != null)
                {
                    // "//Param" matches Param elements at any depth, not only direct children of
                    // the root.
                    var xnl = root.SelectNodes("//Param");
                    if (xnl != null)
                    {
                        foreach (XmlNode item in xnl)
                        {

                            if (item.Attributes != null)
                            {
                                var controlName = string.Format("parameterText_{0}", item.Attributes["Index"].Value);
                                var comboxText = item.InnerText ?? "";

                                // Converts the decimal separator to the one in use: with IsComma
                                // set, "3.65" becomes "3,65"; otherwise "3,65" becomes "3.65".
                                if (CommonMethod.IsComma)
                                {
                                    comboxText = comboxText.Replace(".", ",");
                                }
                                else
                                {
                                    comboxText = comboxText.Replace(",", ".");
                                }

                                var control = this.tableLayoutPanelParamsAll.Controls.Find(controlName, true);
                                if (control.Length > 0)
                                {
                                    // The match is cast with "as", so a control that is not a
                                    // TextBox reaches SetComboBox as null.
                                    CommonMethod.SetComboBox((control[0] as TextBox), comboxText);
                                }
                            }
                        }
                    }
                }
                // Range checking runs once, after all imported values have been set.
                IsRangeOk();
                Thread.Sleep(800);
                WaitingShowThenClose(EnumObj.ImgType.Ok, LanguagePack.GetLanguageText(593.0, "全部完成", null), 500);
            }
            catch
            {
                WaitingShowThenClose(EnumObj.ImgType.Warning, LanguagePack.GetLanguageText(65, "失败", null), 500);
            }
        }

        #endregion

        #endregion



        #region  串口操作


        private void BtnOpenCloseSerialPort_Click(object sender, EventArgs e)
        {
            OpenOrClosePort();
        }



        /// <summary>
        /// Opens the port if it is closed and closes it if it is open. The button caption serves as
        /// the state, so the current text is compared with the localized "close port" text. When
        /// called off the UI thread, the method re-invokes itself on the button's thread before it
        /// touches any control.
        /// </summary>
        private void OpenOrClosePort()
        {
            if (btnOpenOrClose.InvokeRequired)
            {
                OpenOrClosePortCallBack cb = OpenOrClosePort;
                btnOpenOrClose.Invoke(cb);
            }
            else
            {
                var errorMsg = "";
                if (btnOpenOrClose.Text == LanguagePack.GetLanguageText(2.0, "关闭串口", null))
                {
                    // Monitoring is stopped before the port is closed, so the monitor is not left
                    // running on a closed port.
                    if (IsMonitorStarted)
                    {
                        MonitorStop();
                    }
                    SerialPortClose();
                    IsPortOpened = false;
                    // This GetLanguageText overload writes the localized text onto the given
                    // control. Later clicks rely on the caption it sets.
                    LanguagePack.GetLanguageText(1.0, "打开串口", btnOpenOrClose);
                    btnOpenOrClose.BackColor = Color.FromArgb(192, 64, 0);
                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    CommStatus = EnumObj.CommunitcationStatus.None;
                }
                else
                {
                    // The status is reset before the open attempt, so a failed open also leaves it
                    // at None.
                    CommStatus = EnumObj.CommunitcationStatus.None;
                    if (SerialPortOpen(ref errorMsg))
                    {
                        LanguagePack.GetLanguageText(2.0, "关闭串口", btnOpenOrClose);
                        btnOpenOrClose.BackColor = Color.Green;
                        // Port and baud selection are locked while the port is open and unlocked
                        // again when it closes.
                        cmbPort.Enabled = false;
                        cmbBaudRate.Enabled = false;

                    }
                    else
                    {
                        CommonMethod.MessageBox(this, errorMsg);
                    }
                }

            }
        }

        #endregion

        #region Controler

        //sn
        private void Button9_Click(object sender, EventArgs e)
        {
            // A one-byte payload of 1 is sent with command code 0xFF.
            var data = new byte[1];
            data[0] = 1;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xFF, 0, data, true, 6000);
            });
            Thread.Sleep(1);
        }

        //同步开机
        private void Button2_Click(object sender, EventArgs e)
        {
            var data = new byte[1];
            // The command code is stored in _switchcid and also copied into a local, which the
            // queued delegate captures.
            var cid = _switchcid = 0x9A;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, cid, 0, data, 6000);

            });
            Thread.Sleep(1);
        }

        //充电MOS关
        private void Button22_Click(object sender, EventArgs e)
        {
            // Shares its command code with Button2 and puts off code 1 in the payload. SwitchOff
            // does not update _switchcid.
            SwitchOff((Button)sender, 0x9A, 1);
        }

        //同步关机
        private void Button3_Click(object sender, EventArgs e)
        {
            var data = new byte[1];
            var cid = _switchcid = 0x9B;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, cid, 0, data, 6000);

            });
            Thread.Sleep(1);
        }

        //放电MOS关
        private void Button42_Click(object sender, EventArgs e)
        {
            // Same command code as Button3, with off code 1.
            SwitchOff((Button)sender, 0x9B, 1);
        }

        //Fans+
        private void Button5_Click(object sender, EventArgs e)
        {
            // Same command code 0x99 is shared by Fans+, Fans=, Button11, the buzzer-off button
            // and the testing mode; only the payload byte differs between them.
            var data = new byte[1];
            data[0] = 0x0D;
            var cid = _switchcid = 0x99;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, cid, 0, data, 6000);

            });
            Thread.Sleep(1);
        }

        //蜂鸣器关
        private void Button23_Click(object sender, EventArgs e)
        {
            // Code 0x0C goes through command 0x99 via SwitchOff, without updating _switchcid.
            SwitchOff((Button)sender, 0x99, 0x0C);
        }

        /// <summary>
        /// Switches a MOS or the buzzer off: the command with the off code in INFO; the buttons
        /// follow the reply.
        /// </summary>
        private void SwitchOff(Button btn, byte cid2, byte code)
        {
            // The payload array is created per call, so queued commands never share a buffer.
            var data = new[] { code };
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd(btn, cid2, 0, data, 6000);
            });
            // The click handler yields for 1 ms and then returns without waiting for the device
            // reply.
            Thread.Sleep(1);
        }

        //Fans=
        private void Button6_Click(object sender, EventArgs e)
        {
            var data = new byte[1];
            data[0] = 0x0A;
            var cid = _switchcid = 0x99;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, cid, 0, data, 6000);

            });
            Thread.Sleep(1);
        }

        private void Button11_Click(object sender, EventArgs e)
        {
            var data = new byte[1];
            data[0] = 0x06;
            var cid = _switchcid = 0x99;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, cid, 0, data, 6000);

            });
            Thread.Sleep(1);
        }

        private void Button7_Click(object sender, EventArgs e)
        {
            var data = new byte[1];
            data[0] = 0x01;
            var cid = _switchcid = 0x9C;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, cid, 0, data, 6000);
            });
            Thread.Sleep(1);
        }

        #endregion

        #region live monitor


        /// <summary>
        /// Toggles between reading stored records and live monitoring. Pausing the stored read
        /// resets StoragePause_Event, enables groupBox15, sets the button to "continue" and resumes
        /// the monitor. Continuing the stored read reverses each step. The monitor is paused before
        /// the event is set, so the two are not resumed together.
        /// </summary>
        private void StoredRecordPauseOrContinue()
        {
            if (!IsStorageReadPaused)
            {
                // The event is reset before the flag changes, so anything waiting on
                // StoragePause_Event is held from this point.
                StoragePause_Event.Reset();
                IsStorageReadPaused = true;
                SetGroupBox15Enabled(true);
                CommonMethod.SetControlEnable(button13, true);
                LanguagePack.GetLanguageText(597.0, "继续", button13);
                MonitorContinue();
                return;
            }
            IsStorageReadPaused = false;
            LanguagePack.GetLanguageText(596.0, "暂停", button13);
            SetGroupBox15Enabled(false);
            MonitorPause();
            StoragePause_Event.Set();
        }

        private void Button13_Click(object sender, EventArgs e)
        {
            StoredRecordPauseOrContinue();
        }
        #endregion

        #region timer setting


        private void Button14_Click(object sender, EventArgs e)
        {
            try
            {
                // Parses with Convert.ToDateTime under the current culture. Text that cannot be
                // parsed goes to the catch and shows the time format message.
                var dt = Convert.ToDateTime(textBox11.Text);
                var infoData = new byte[6];
                // Six bytes in the order year, month, day, hour, minute, second. The year is sent
                // as Year minus 2000, so only years 2000 to 2255 fit in the byte unchanged.
                infoData[0] = (byte)(dt.Year - 2000);
                infoData[1] = (byte)dt.Month;
                infoData[2] = (byte)dt.Day;
                infoData[3] = (byte)dt.Hour;
                infoData[4] = (byte)dt.Minute;
                infoData[5] = (byte)dt.Second;

                ThreadPool.QueueUserWorkItem(delegate
                {
                    ManualSendCmd((Button)sender, 0xB9, 0, infoData, true, 6000);
                });

                Thread.Sleep(1);

            }
            catch
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(139.0, "时间格式不正确", null));
                CommonMethod.FrmActivate(this);
            }
        }

        private void Button15_Click(object sender, EventArgs e)
        {

            ThreadPool.QueueUserWorkItem(delegate
            {
                // A null payload sends command 0xBA with no info bytes.
                ManualSendCmd((Button)sender, 0xBA, 0, null, true, 6000);
            });
            Thread.Sleep(1);
        }
        #endregion

        #region interval timer

        private void TextBox11_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking fills the box with the current time in the same format
            // Convert.ToDateTime parses back.
            textBox11.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }


        private void TextBox12_DoubleClick(object sender, EventArgs e)
        {
            textBox12.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }


        private void Button16_Click(object sender, EventArgs e)
        {
            try
            {
                // Same six-byte layout as Button14, taken from textBox12 and sent as command 0xBB.
                var dt = Convert.ToDateTime(textBox12.Text);
                var infoData = new byte[6];
                infoData[0] = (byte)(dt.Year - 2000);
                infoData[1] = (byte)dt.Month;
                infoData[2] = (byte)dt.Day;
                infoData[3] = (byte)dt.Hour;
                infoData[4] = (byte)dt.Minute;
                infoData[5] = (byte)dt.Second;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    ManualSendCmd((Button)sender, 0xBB, 0, infoData, true, 6000);
                });
                Thread.Sleep(1);
            }
            catch
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(139.0, "时间格式不正确", null));
                CommonMethod.FrmActivate(this);
            }
        }


        private void Button17_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xBC, 0, null, true, 6000);
            });
            Thread.Sleep(1);
        }


        private void Button18_Click(object sender, EventArgs e)
        {
            var infoData = new byte[1];
            // An explicit decimal-to-byte conversion drops the fraction and throws for values
            // outside 0 to 255.
            infoData[0] = (byte)numericUpDown1.Value;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xB7, 0, infoData, true, 6000);
            });
            Thread.Sleep(1);
        }

        private void Button19_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xB8, 0, null, true, 6000);
            });
            Thread.Sleep(1);
        }
        #endregion

        #region 读取…

        private void Button4_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xB1, 0, null, true, 6000);
            });
            Thread.Sleep(1);
        }
        #endregion


        #region Set Time


        private void Button12_Click(object sender, EventArgs e)
        {

            // The label shows the PC time that is being written, and the same clock is packed into
            // the six bytes below.
            label182.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var data = new byte[6];
            // Same year-minus-2000 layout as the timer commands, sent as command 0xB2.
            data[0] = (byte)(DateTime.Now.Year - 2000);
            data[1] = (byte)DateTime.Now.Month;
            data[2] = (byte)DateTime.Now.Day;
            data[3] = (byte)DateTime.Now.Hour;
            data[4] = (byte)DateTime.Now.Minute;
            data[5] = (byte)DateTime.Now.Second;

            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xB2, 0, data, true, 6000);

            });
            Thread.Sleep(1);
        }

        #endregion

        #region  Set Batt Num

        private void Button10_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbxBattNum.Text.Trim()))
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(140.0, "请选择串数", null));
                CommonMethod.FrmActivate(this);
                return;
            }
            // The text must parse as a number from 0 to 65535. Convert.ToUInt16 throws otherwise.
            var value = Convert.ToUInt16(cmbxBattNum.Text);
            var data = new byte[2];
            // Big-endian order, high byte first: 16 gives 0x00 0x10, and 300 gives 0x01 0x2C.
            data[0] = (byte)(value >> 8);
            data[1] = (byte)(value & 0xFF);
            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xB4, 0, data, true, 6000);

            });
            Thread.Sleep(1);
        }
        #endregion

        #region 读取电池容量

        private void Btn_ReadBatteryCapacity_Click(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                ManualSendCmd((Button)sender, 0xA6, 0, null, true, 6000);

            });
            Thread.Sleep(1);
        }
        #endregion

        #region 修改密码

        private void Btn_ModifyPwd_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so PwdChanged is read only after it closes.
            var frm = new UpdatePwdForm(_encryptKey);
            frm.ShowDialog();
            if (frm.PwdChanged)
            {
                // Clearing the box raises TextChanged, so the access level is worked out again for
                // the empty text.
                txt_AdminPwd.Text = string.Empty;
            }
        }


        /// <summary>
        /// Runs on every edit of the password box. The access level changes as soon as the text
        /// matches, with no confirm step.
        /// </summary>
        private void Txt_AdminPwd_TextChanged(object sender, EventArgs e)
        {
            var strPwd = txt_AdminPwd.Text;
            switch (strPwd)
            {
                // Two fixed strings select SuperAdmin and InternalVersion. Any other text is
                // checked against the stored password with _encryptKey.
                case "<SUPER_ADMIN_PASSWORD>":
                    UserType_Login = EnumObj.UserType.SuperAdmin;
                    break;

                case "<INTERNAL_VERSION_PASSWORD>":
                    UserType_Login = EnumObj.UserType.InternalVersion;
                    break;
                default:
                    // isTruePwd is updated only in this branch. After a fixed-string match it
                    // keeps its previous value.
                    isTruePwd =
                        Encryption.Instance.PwdIsOK(txt_AdminPwd.Text, _encryptKey);
                    UserType_Login = isTruePwd ? EnumObj.UserType.Admin : EnumObj.UserType.Normal;
                    break;
            }
            SetAdminStatus(UserType_Login);
            // The compare controls are shown only when the text is exactly "test", whatever access
            // level results.
            CompareVisible(strPwd == "test");
        }


        #endregion

        #region 根据管理员权限来设置界面控件的状态

        /// <summary>
        /// Applies an access level to the form. Any level other than Normal counts as logged in and
        /// enables the protected buttons and group boxes. groupBox1 is shown only for SuperAdmin
        /// and InternalVersion, and btnCompareSet only for SuperAdmin.
        /// </summary>
        private void SetAdminStatus(EnumObj.UserType userType)
        {
            var isLogin = userType != EnumObj.UserType.Normal;

            groupBox1.Visible =
                userType == EnumObj.UserType.SuperAdmin ||
                userType == EnumObj.UserType.InternalVersion;
            // button9 is visible only for SuperAdmin. Its Enabled value is assigned again further
            // down from isLogin, and that later assignment decides the final state.
            button9.Enabled = userType == EnumObj.UserType.SuperAdmin;
            button9.Visible = userType == EnumObj.UserType.SuperAdmin;

            btnCompareSet.Visible = userType == EnumObj.UserType.SuperAdmin;

            txt_AdminPwd.BackColor = isLogin ? Color.Green : Color.White;
            // The chained assignment sets all three Visible properties to the same isLogin value.
            BtnMultiOn.Visible = BtnMultiOff.Visible = label17.Visible = isLogin;
            button8.Enabled = isLogin;
            btnPackCountW.Enabled = isLogin;
            btnCanPverSet.Enabled = isLogin;
            button29.Enabled = isLogin;
            button30.Enabled = isLogin;
            groupBox27.Enabled = isLogin;
            groupBox28.Enabled = isLogin;
            groupBox3.Enabled = isLogin;
            groupBox33.Enabled = isLogin;
            button41.Enabled = isLogin;
            // Overrides the SuperAdmin-only Enabled set above, so button9 ends up enabled for
            // every logged-in level.
            button9.Enabled = isLogin;
            groupBox14.Enabled = isLogin;
            groupBox19.Enabled = isLogin;
            button27.Enabled = isLogin;
            Btn485InverterSet.Enabled = isLogin;
            button52.Enabled = isLogin;
            button54.Enabled = isLogin;
        }

        #endregion


        #region 保存实时数据到Excel

        private void Chk_DisPlayRealTimeData_CheckedChanged(object sender, EventArgs e)
        {
            // The flag only mirrors the check box. Whatever fills the grid reads it.
            IsRealtimeDataToView = chk_DisPlayRealTimeData.Checked;
        }

        private void Chk_AutomaticStorage_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern: the flag tracks the check box for automatic saving to Excel.
            IsSaveToExcel = chk_AutomaticStorage.Checked;
        }

        private void Btn_ClearRealTimeData_Click(object sender, EventArgs e)
        {
            dgv_RealTimeData.Rows.Clear();
        }

        private void Btn_SaveRealTimeData_Click(object sender, EventArgs e)
        {
            // The original check state is captured before anything changes, so finally can put it
            // back even when the export throws.
            var displaychecked = chk_DisPlayRealTimeData.Checked;
            try
            {
                if (chk_DisPlayRealTimeData.Checked)
                {
                    // Live display is switched off during the export, so dgv_RealTimeData is not
                    // changed while DataToExcel reads it.
                    chk_DisPlayRealTimeData.Checked = false;
                }
                DataToExcel(dgv_RealTimeData);

            }

            catch
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(40.0, "保存实时数据失败", null));
                CommonMethod.FrmActivate(this);
            }
            finally
            {
                chk_DisPlayRealTimeData.Checked = displaychecked;
            }

        }
        #endregion


        #region 20位序列号

        private void TextBox77_TextChanged(object sender, EventArgs e)
        {
            // Input longer than 20 characters is cut to the first 20 and a message is shown.
            // Setting Text raises TextChanged again, but the length is then 20, so the check does
            // not repeat.
            if (textBox77.Text.Length > 20)
            {
                textBox77.Text = textBox77.Text.Substring(0, 20);
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505.0, null, null));
                CommonMethod.FrmActivate(this);
            }
        }



        #endregion

        #region Controller..........


        //Manual Switch Set
        private void Button20_Click(object sender, EventArgs e)
        {
            // Any non-empty text is passed to Convert.ToByte, so it must be a number from 0 to
            // 255.
            if (string.IsNullOrEmpty(comboBox5.Text))
            {
                CommonMethod.MessageBox(this,
                    LanguagePack.GetLanguageText(598.0, "请先从下拉框中选择一个值", null));
                CommonMethod.FrmActivate(this);
                return;
            }
            var data = new byte[1];
            data[0] = Convert.ToByte(comboBox5.Text);
            _switchcid = 0xA5;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, 0xA5, 0, data, 6000);
            });
            Thread.Sleep(1);
        }

        //Testing Mode
        private void Button21_Click(object sender, EventArgs e)
        {
            // Checks that an item is selected. Text other than "High" or "Low" leaves the payload
            // byte at 0.
            if (comboBox3.SelectedItem == null)
            {
                CommonMethod.MessageBox(this,
                    LanguagePack.GetLanguageText(598.0, "请先从下拉框中选择一个值", null));
                CommonMethod.FrmActivate(this);
                return;
            }
            var data = new byte[1];
            switch (comboBox3.Text)
            {
                case "High":
                    data[0] = 0x08;
                    break;
                case "Low":
                    data[0] = 0x09;
                    break;
            }
            _switchcid = 0x99;
            ThreadPool.QueueUserWorkItem(delegate
            {
                ControlerSendCmd((Button)sender, 0x99, 0, data, 6000);
            });
            Thread.Sleep(1);


        }


        #endregion

        #region 控制器…
        /// <summary>
        /// Sends one frame and first records what reply is expected. A new Response with the
        /// command code and type, both results marked as requesting, and an emptied SurplusByte are
        /// set before the write, so that state is in place before any bytes leave. Returns false if
        /// the write throws, after OpenWhenErr has tried to reopen the port.
        /// </summary>
        private bool PortWrite(byte[] buffer, byte cmd, int cmdType = 0)
        {
            try
            {
                Response = new ResponseInfo
                {
                    Cid2 = cmd,
                    Cid2_Type = cmdType,
                    FirstByteRecieved = EnumObj.RequestResult.Reqesting,
                    ResponseResult = EnumObj.RequestResult.Reqesting
                };
                SurplusByte = new byte[0];
                Bms_SerialPort.Write(buffer, 0, buffer.Length);
                return true;
            }
            catch
            {
                OpenWhenErr();
                return false;
            }
        }


        /// <summary>
        /// Reopens the port only while monitoring is running: it closes the port if it is still
        /// open, then opens it again. Any exception during close or open is swallowed, so the
        /// caller only sees PortWrite's false.
        /// </summary>
        private void OpenWhenErr()
        {
            try
            {
                if (IsMonitorStarted)
                {
                    if (Bms_SerialPort.IsOpen)
                    {
                        Bms_SerialPort.Close();
                    }
                    Bms_SerialPort.Open();
                }
            }
            catch
            {
            }
        }
        #endregion
        #region form change


        /// <summary>
        /// Looks at every window message before default handling. For message 537 the WParam values
        /// follow the existing comments: 0x8004 marks a device removal and 0x8000 an arrival. The
        /// message is always passed on to the base class.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == 537)
            {
                switch (m.WParam.ToInt32())
                {

                    //设备一有拨出
                    case 0x8004:
                        // After a removal, the list is rebuilt only when no port is open, so the
                        // list is not cleared while a port is in use.
                        if (!IsPortOpened)
                        {
                            cmbPort.Items.Clear();
                            ShowPorts();
                        }
                        break;
                    //设备一有插入 
                    case 0x8000:
                        // An arrival calls ShowPorts without clearing the items first.
                        ShowPorts();
                        break;
                }

            }
            base.DefWndProc(ref m);
        }




        #endregion

        #region 切换语言

        /// <summary>
        /// Runs on its own thread, started from TabControl1_Selecting. It shows the overlay, pauses
        /// the monitor when the stored read is not paused, loads the language, clears the warning,
        /// protection and fault boxes, re-applies the texts to every control and empties
        /// _monitorQue under its lock. finally resumes the monitor on the same flag, so it is
        /// resumed even after a failure.
        /// </summary>
        private void LoadLanguage(string languageName)
        {
            try
            {
                WaitingShow(EnumObj.ImgType.Loading, LanguagePack.GetLanguageText(592.0, "正在执行中，请稍候...", null));
                Thread.Sleep(400);
                if (!IsStorageReadPaused)
                {
                    MonitorPause();
                }
                Thread.Sleep(400);
                LanguagePack.LoadLanguage(languageName);
                CommonMethod.SetControlText(txtWarnig, "");
                CommonMethod.SetControlText(txtProtected, "");
                CommonMethod.SetControlText(txtFault, "");
                LanguagePack.LanguageShowToUi(this, this.Controls, true);
                // The queue is locked so that clearing does not overlap other code that locks
                // _monitorQue.
                lock (_monitorQue)
                {
                    _monitorQue.Clear();
                }
                WaitingShowThenClose(EnumObj.ImgType.Loading, LanguagePack.GetLanguageText(593.0, "完成。", null), 500);
            }
            catch
            {
                WaitingShowThenClose(EnumObj.ImgType.Warning, LanguagePack.GetLanguageText(65, "失败", null), 500);
            }
            finally
            {
                if (!IsStorageReadPaused)
                {
                    MonitorContinue();
                }
            }
        }



        /// <summary>
        /// tabPage5 acts as a button, not a page: when it is the selected tab here, the change is
        /// cancelled and the language dialog opens instead.
        /// </summary>
        private void TabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (tabControl1.SelectedTab != tabPage5)
                return;
            e.Cancel = true;
            var frm = new FrmChangeLanuage
            {
                LanguageName = LanguagePack.LanguageName
            };
            // The dialog starts with the current language and applies a change only when it
            // returns OK.
            var dialogResult = frm.ShowDialog();
            if (dialogResult != DialogResult.OK)
                return;
            // Loading runs off the UI thread, so its sleeps and overlay do not freeze the form.
            // The thread priority is set to Highest.
            var th = new Thread(_ => LoadLanguage(frm.LanguageName))
            {
                Priority = ThreadPriority.Highest
            };
            th.Start();
        }
        #endregion

        #region  定时保存 pickup Grid  data
        private void PickupGridData_TimerStart()
        {
            TimerCallback timerDelegate = PickupGridData_TimerCallback;
            // The timer is created without due time or period, so it does not fire until Change is
            // called.
            _saveToExcelTimer = new System.Threading.Timer(timerDelegate);
            // A due time of 1000 with period -1 fires the callback once after one second and does
            // not repeat it on its own.
            _saveToExcelTimer.Change(1000, -1);

        }



        #endregion

    }

}
