/*
 * Reads editable parameter limits from an XML file, keeps the text typed into the parameter combo
 * boxes cut back to prefixes of their items, and turns register responses into values on the form.
 * LoadParamsConfig fills _configs and, for a fixed set of names, _dicconfig, then hands off to
 * LoadParamsToForm. The two combo box handlers share the _isChangeCommitted flag. They detach and
 * reattach the TextChanged handler so that text they set themselves is not filtered again.
 * ManualAnalysis walks a response frame register by register and routes each value through
 * SetControlText or SetComboBox, which run on the UI thread. At the end of each recognised
 * response it sets _finishReceived, _isManuallyAnalysisFinshed and _lastRecieveTime.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;


namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 参数设置类
    /// </summary>
    public partial class Form1 : FrmBase
    {
        /// <summary>
        /// 从配置文件中加载可以修改的参数并显示到控件上
        /// </summary>
        private void LoadParamsConfig()
        {
            // The file is looked up under the application's base directory, so the process's
            // working directory does not affect which file is read.
            var filepath = AppDomain.CurrentDomain.BaseDirectory + @"Config\XML\ParamSetting.xml";
            // A missing file, a document without a root element, or no Param nodes all return
            // early, and in those cases LoadParamsToForm is never called.
            if (!File.Exists(filepath)) return;
            var doc = new XmlDocument();
            doc.Load(filepath);
            var root = doc.DocumentElement;
            if (root == null) return;
            // The XPath "//Param" matches Param elements at any depth, not only direct children of
            // the root.
            var paramNodes = root.SelectNodes("//Param");
            if (paramNodes == null) return;
            foreach (XmlNode node in paramNodes)
            {
                if (node.Attributes == null) continue;
                double min;
                double max;
                double interval;
                double defaultval;
                // The attribute indexer returns null for an absent attribute, so every Param
                // element needs name, min, max, interval and default attributes. For text that is
                // not a number, TryParse leaves the value at 0, so min="abc" gives min 0.
                double.TryParse((node.Attributes["min"].Value) ?? "", out min);
                double.TryParse((node.Attributes["max"].Value) ?? "", out max);
                double.TryParse((node.Attributes["interval"].Value) ?? "", out interval);
                double.TryParse((node.Attributes["default"].Value) ?? "", out defaultval);
                // Each Param is built even when some numbers failed to parse, so a zero limit can
                // come from bad text as well as from "0".
                var param = new Param
                {
                    name = node.Attributes["name"].Value,
                    min = min,
                    max = max,
                    interval = interval,
                    defaultval = defaultval,
                };

                // The list is created on first use and is only appended to in this method.
                if (_configs == null)
                {
                    _configs = new List<Param>();
                }
                _configs.Add(param);


                // Only parameters whose names appear in currentParameters are also entered into
                // _dicconfig, keyed by name.
                currentParameters.AddRange(new[]
					{
						"ChgCurrent",
						"HighRangeDsgCurrent",
						"LowRangeDsgCurrent",
						"VoltageReference",
						"TotalVoltage",
						"DesignCapacity",
						"RemainCapacity",
						"TotalCapacity"
					});

                if (currentParameters.Contains(param.name))
                {
                    if (_dicconfig == null)
                    {
                        _dicconfig = new Dictionary<string, Param>();
                    }
                    // Dictionary.Add throws ArgumentException when the key already exists, so each
                    // of these names may occur only once among the Param elements.
                    _dicconfig.Add(param.name, param);
                }
            }

            // Controls are filled only after every node has been read, so LoadParamsToForm sees
            // the complete _configs and _dicconfig.
            LoadParamsToForm();
        }

        /// <summary>
        /// 非只读的Combobox控件TextChanged事件
        /// </summary>
        private void parameterCmbx_TextChanged(object sender, EventArgs e)
        {

            // While a selection from the list is being committed, the text change it causes is
            // ignored, so the chosen item is not cut down by the prefix filter below.
            if (_isChangeCommitted) return;
            var parameterCmbx = sender as ComboBox;
            if (parameterCmbx == null) return;

            var text = parameterCmbx.Text;
            // Clearing the text only closes the drop-down. The handler stays attached because it
            // returns before detaching.
            if (string.IsNullOrEmpty(text))
            {
                parameterCmbx.DroppedDown = false;
                return;
            }
            // The handler unsubscribes itself before it changes Text, because setting Text here
            // would otherwise raise this handler again. It subscribes again once the text is set.
            parameterCmbx.TextChanged -= parameterCmbx_TextChanged;
            // The list is opened while the user types, so the items that still match are visible.
            parameterCmbx.DroppedDown = true;
            var endFlag = false;
            var charCount = 0;

            //判断当前的文本是否是完整匹配
            var searchList = new List<string>();
            // Items are cast to string, so this handler relies on the combo box holding only
            // strings. Any other item type makes the cast throw.
            foreach (var item in parameterCmbx.Items)
            {
                var sitem = (string)item;
                searchList.Add(sitem);
            }

            // Text that equals an item exactly is kept whole, and only its selection is cleared
            // further down.
            if (searchList.Contains(text))
            {
                endFlag = true;
            }
            else
            {
                // The loop counts how many leading characters of the text still begin some item.
                // Once a prefix fails, every longer prefix fails too, so charCount equals the
                // length of the longest prefix shared with any item. For example, with items
                // "1.20", "1.25", "3.00" and text "1.3", both "1" and "1." match but "1.3" does
                // not, so charCount is 2.
                var index = text.ToCharArray();
                var tempString = "";
                for (var i = 0; i < index.Length; i++)
                {
                    tempString += index[i];

                    foreach (var item in searchList)
                    {
                        var sitem = item;
                        if (!sitem.StartsWith(tempString))
                        {
                            continue;
                        }
                        charCount++;
                        break;
                    }
                }
            }
            // Text that already equals an item is left as it is. Otherwise it is replaced by the
            // prefix computed above.
            if (endFlag)
            {
                parameterCmbx.SelectionLength = 0;
            }
            else
            {
                // The text is cut back to its longest matching prefix. In the example above, "1.3"
                // becomes "1.", and text that matches no item at all, such as "x", becomes empty.
                if (charCount > 0)
                {
                    text = text.Substring(0, charCount);
                }
                else
                {
                    text = "";
                }
                
            }
            // Setting Text here does not re-enter the handler because it was detached above. The
            // caret is then moved to the end, so typing continues after the kept prefix.
            parameterCmbx.Text = text;
            var length = 0;
            if (!string.IsNullOrEmpty(text))
            {
                length = text.Length;
            }

            parameterCmbx.SelectionStart = length;
            parameterCmbx.TextChanged += parameterCmbx_TextChanged;

            // The flag reset runs on a thread-pool thread. The Sleep(1) that follows only gives
            // that work item a brief chance to run; nothing here waits for it to finish.
            ThreadPool.QueueUserWorkItem(arg =>
            {
                //  通知任务继续完成输入工作
                _isChangeCommitted = false;
            });
            Thread.Sleep(1);
            // The cursor is set back to the default arrow after each filtered keystroke.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// 只读Combobox控件SelectionChangeCommitted事件
        /// </summary>
        private void parameterCmbx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The flag is raised first, so the TextChanged handler ignores the text change that
            // the committed selection brings with it.
            _isChangeCommitted = true;
            var parameterCmbx = sender as ComboBox;
            if (parameterCmbx != null)
            {
                parameterCmbx.DroppedDown = false;
                // The typing handler is detached here. CmbxAddEvent subscribes it again from the
                // queued work item, after the selection's text has been applied.
                parameterCmbx.TextChanged -= parameterCmbx_TextChanged;
                // The work item calls CmbxAddEvent with the default type 1. That call marshals
                // onto the control's thread and sleeps 200 ms there before reattaching the
                // TextChanged handler.
                ThreadPool.QueueUserWorkItem(arg =>
                {
                    CmbxAddEvent(parameterCmbx);
                    //  通知任务继续完成输入工作
                    _isChangeCommitted = false;
                });
                Thread.Sleep(1);
            }
            // The flag is also cleared on return, without waiting for the queued work, and the
            // queued work clears it again when it runs.
            _isChangeCommitted = false;
        }

        /// <summary>
        /// 给ComboBox控件添加事件
        /// </summary>
        /// <param name="cmbx">ComboBox控件</param>
        /// <param name="type">1:TextChanged  2:SelectionChangeCommitted</param>
        private void CmbxAddEvent(ComboBox cmbx, int type = 1)
        {
            // When called from a pool thread, the method re-enters itself through Invoke on the
            // control's own thread with the same control and type, and blocks until that call
            // returns.
            if (cmbx.InvokeRequired)
            {
                var e = new CmbxAddEventCallBack(CmbxAddEvent);
                cmbx.Invoke(e, new object[] { cmbx, type });
            }
            else
            {
                // The 200 ms sleep blocks the UI thread before the handler is attached, so the
                // form does not process input or repaint during that time.
                Thread.Sleep(200);
                // Type 1 attaches the typing filter. Any other value attaches the commit handler
                // to SelectionChangeCommitted.
                if (type == 1)
                {
                    cmbx.TextChanged += parameterCmbx_TextChanged;
                }
                else
                {
                    cmbx.SelectionChangeCommitted += parameterCmbx_SelectionChangeCommitted;
                }
            }
        }

        /// <summary>
        /// 设置ComboBox的值
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="value"></param>
        private void SetComboBox(ComboBox comboBox, string value)
        {
            // Calls from other threads are sent through the form's Invoke with the same arguments,
            // so the branch below runs on the UI thread.
            if (comboBox.InvokeRequired)
            {
                var d = new ComboBoxCallback(SetComboBox);
                Invoke(d, new object[] { comboBox, value });
            }
            else
            {
                // For the editable parameter boxes, whose names start with "parameterText", the
                // typing filter is detached, so setting Text below is not cut back to a prefix of
                // the items.
                if (comboBox.Name.StartsWith("parameterText"))
                {
                    comboBox.TextChanged -= parameterCmbx_TextChanged;
                }

                // The value counts as changed when either the selected item or the text differs
                // from it; string.Concat turns a null SelectedItem into an empty string. A changed
                // value is written and shown in bold, and an unchanged value resets the font to
                // regular. For example, if the box shows "3.40" and a read returns "3.45", it
                // turns bold; a later read that returns "3.45" again sets it back to regular.
                if (string.Concat(comboBox.SelectedItem) != value || (comboBox.Text ?? "") != value)
                {
                    // A new Font object is created on each update, using the form's font family at
                    // 9 points.
                    comboBox.Font = new Font(Font.FontFamily.Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    comboBox.SelectedItem = value;
                    comboBox.Text = value;
                }
                else
                {
                    comboBox.Font = new Font(Font.FontFamily.Name, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                }

                // The filter is reattached only after the text is in place, and the selection
                // length is set to 0 so that no text is left highlighted.
                if (comboBox.Name.StartsWith("parameterText"))
                {
                    comboBox.SelectionLength = 0;
                    comboBox.TextChanged += parameterCmbx_TextChanged;
                }

            }
        }

        /// <summary>
        /// 手动解析
        /// </summary>
        /// <param name="entity"></param>
        private void ManualAnalysis(ReEntity entity)
        {
            var count = 0;
            // The frame is read with a running index: byte 0 is the slave address, byte 1 the
            // function code and, for a read, byte 2 the data byte count.
            var slaveAddress = entity.Datas[count++];//从机地址
            var cmdFunction = entity.Datas[count++];//命令功能
            // 0x03 is a register read. The other branches handle 0x10 write replies and the codes
            // 0x83 and 0x90, which come back carrying an error code.
            if (cmdFunction == 0X03)  //读
            {
                //数据总字节数
                var datalength = entity.Datas[count++];

                //定义起始地址及地址数组
                int startindex;
                int endindex;
                var byteList = new List<byte>();

                // The frame carries no register addresses, so the address of each value is counted
                // up from entity.RegisterStartAddress.
                var startRegisteraddr = entity.RegisterStartAddress;
                // Each register takes two bytes, so a byte count of datalength covers datalength /
                // 2 registers. With a start of 0x40 and a byte count of 4, the loop handles 0x40
                // and 0x41, reading bytes 3–4 and 5–6. An odd byte count drops the last byte
                // through integer division.
                for (; startRegisteraddr < entity.RegisterStartAddress + (datalength / 2); startRegisteraddr++)
                {
                    // The index moves past both bytes before any branch runs. Registers skipped by
                    // continue, or not listed in the switch, therefore still keep later registers
                    // aligned.
                    startindex = count;
                    endindex = count + 1;
                    count++;
                    count++;

                    // Registers 0xA0 to 0xA9 are ten registers, or twenty bytes, collected in
                    // order into one ASCII string for txtSN. The string is shown only when 0xA9 is
                    // reached, so a read that ends before 0xA9 shows nothing.
                    if (startRegisteraddr >= 0xA0 && startRegisteraddr <= 0xA9)      // 序列号寄存器地址
                    {
                        if (startRegisteraddr == 0xA0)
                        {
                            // A read that starts inside the range, say at 0xA4, collects from that
                            // register on and shows a shorter string.
                            byteList.Clear();
                        }
                        byteList.Add(entity.Datas[startindex]);
                        byteList.Add(entity.Datas[endindex]);
                        if (startRegisteraddr == 0xA9)
                        {
                            // ASCII decoding turns any byte above 0x7F into '?', and zero bytes
                            // stay in the string as characters.
                            var enIdStr = System.Text.Encoding.ASCII.GetString(byteList.ToArray());
                            SetControlText(this.txtSN, enIdStr);
                            byteList.Clear();
                        }
                        continue;
                    }

                    // Each case joins the two bytes high byte first and scales the result for
                    // display. Registers with no case are skipped, and number formatting follows
                    // the current culture.
                    switch (startRegisteraddr)  //根据寄存器地址不同取出数据并转换
                    {
                        case 0x04:  //剩余容量 
                            {
                                // Capacity registers are scaled by 10: bytes 0x01 and 0x2C give
                                // 300, shown as "3000".
                                var str = Convert.ToString((((entity.Datas[startindex] << 8) + entity.Datas[endindex]) * 10));
                                SetControlText(this.txtRemain, str);
                            }
                            break;

                        case 0x05:   //满充容量
                            {
                                var strFullCap = Convert.ToString((((entity.Datas[startindex] << 8) + entity.Datas[endindex]) * 10));
                                SetControlText(this.txtFullCap, strFullCap);
                            }
                            break;

                        case 0x06:   //设计容量
                            {
                                var strDes = Convert.ToString((((entity.Datas[startindex] << 8) + entity.Datas[endindex]) * 10));
                                SetControlText(this.txtDes, strDes);
                            }
                            break;
                        case 0x3c:   //系统电压基准
                            {
                                // Values scaled by 0.001 are shown with two decimals: bytes 0x0D
                                // and 0x48 give 3400, shown as "3.40", and a third decimal is
                                // rounded away.
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_5, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x3d:  //总电压
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_6, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x3e:   //SOC阀值
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_7, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x3f:  //充电SOC要求
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                // Some registers are multiplied by 100 and shown as whole numbers,
                                // so a raw 5 becomes "500".
                                SetComboBox(parameterText_8, (num1 * 100).ToString("D"));
                            }
                            break;

                        case 0x40:   //充电最大电压
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_1, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x41: // 放电最大电压
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_2, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x42: // 充电最大电流
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_3, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x43: // 放电最大电流
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_4, (num1 * 100).ToString("D"));
                            }
                            break;

                        case 0x44:  // 充电电压保持
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_13, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x45:  // 充电电压释放
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_14, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x46:  // 放电电压保护
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_15, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x47:  // 充电电流保持
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_16, (num1 * 100).ToString("D"));
                            }
                            break;

                        case 0x48:   // 充电电流释放
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_9, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x49:   // 放电电流保护
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_10, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x4a:   // 充电过流保护
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_11, (num1 * 0.001).ToString("f2"));
                            }
                            break;

                        case 0x4b:   // 充电温度过高
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_12, (num1 * 100).ToString("D"));
                            }
                            break;
                        case 0x4c:   // 充电温度过低
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                // This register's raw value is shown unscaled.
                                SetComboBox(parameterText_17, num1.ToString("D"));
                            }
                            break;
                        case 0x4d: // 充电温度过高
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_18, num1.ToString("D"));
                            }
                            break;
                        case 0x4e:   // 充电温度过高
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_19, (num1 * 100).ToString("D"));
                            }
                            break;
                        case 0x4f: // 放电温度过高
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_20, num1.ToString("D"));
                            }
                            break;
                        case 0x50:  // 放电温度过低
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_21, num1.ToString("D"));
                            }
                            break;
                        case 0x51:   // 放电温度过高
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_22, (num1 * 100).ToString("D"));
                            }
                            break;
                        case 0x52: // 充电模块过温故障温度
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_23, num1.ToString("D"));
                            }
                            break;
                        case 0x53:  // 放电模块过温故障温度
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                // This register is scaled by 25, so a raw 4 is shown as "100".
                                SetComboBox(parameterText_24, (num1 * 25).ToString("D"));
                            }
                            break;
                        case 0x54:   // 充满容量
                            {
                                // Casting to short reads the register as signed. Bytes 0xFF and
                                // 0xFE give -2, which times 0.1 is shown as "-0.2", while 0x00 and
                                // 0x0A give "1". The default ToString is used, with no fixed
                                // number of decimals.
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_32, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x55:  // 未充电容量
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_33, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x56:  // 放电容量
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_34, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x57:   // 未放电容量
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_35, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x58:   // 循环次数
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_36, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x59:    // 均衡开关
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_37, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x5a:      // 均衡温度
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_38, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x5b:    // 接触器状态
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_39, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x5c:    // 预充电开关
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_40, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x5d:     //BMS状态指示字
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_41, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x5e:       // 充电状态
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_42, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x5f:          // 放电状态
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_43, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x60:       // BMU数量
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_44, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x61:     //总电池通讯数量
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_45, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x62:      // 总电池采集数量
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_46, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x63:      // 串联电压
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_50, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x64:     // 串联电压电池数
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_51, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x65:     // 均衡最低电压
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_52, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x66:  // 总电池温度均衡压差
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_47, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x67:      //BMS故障指示字
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_48, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x68:      // 继电器状态
                            {
                                var num1 = (short)((entity.Datas[startindex] << 8) + entity.Datas[endindex]);
                                SetComboBox(parameterText_49, (num1 * 0.1).ToString());
                            }
                            break;
                        case 0x69:      //总采压均衡压差
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_26, (num1 * 0.001).ToString("f2"));
                            }
                            break;
                        case 0x6a:   // BMU工作模式
                            {

                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_27, num1.ToString("D"));
                            }
                            break;
                        case 0x6b:   // BMU工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_30, (num1 * 0.001).ToString("f2"));
                            }
                            break;
                        case 0x6c:   // BMU工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_31, num1.ToString("D"));
                            }
                            break;
                        case 0x6d:   // BMU工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_28, (num1 * 0.001).ToString("f2"));
                            }
                            break;
                        case 0x6e:   // BMU工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_29, num1.ToString("D"));
                            }
                            break;
                        case 0x6f:   // BMU工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_25, (num1 * 25).ToString("D"));
                            }
                            break;
                        case 0x70:   // BMU工作模式参数
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_53, num1.ToString("D"));
                            }
                            break;
                        case 0x71:   // PACK工作模式
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_54, num1.ToString("D"));
                            }
                            break;
                        case 0x72:   // PACK工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_55, (num1 * 25).ToString("D"));
                            }
                            break;
                        case 0x73:   // PACK工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_56, (num1 * 0.001).ToString("f2"));
                            }
                            break;
                        case 0x74:   // PACK工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_57, (num1 * 100).ToString("D"));
                            }
                            break;
                        case 0x75:   // PACK工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_58, (num1 * 0.001).ToString("f2"));
                            }
                            break;
                        case 0x76:   // PACK工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_59, (num1 * 100).ToString("D"));
                            }
                            break;
                        case 0x77:   // PACK工作模式参数图
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                SetComboBox(parameterText_60, (num1 * 0.001).ToString("f2"));
                            }
                            break;
                        case 0x78:   // 自动模式电压进入持续工作时间
                            {
                                var num1 = (entity.Datas[startindex] << 8) + entity.Datas[endindex];
                                // This value is shown unscaled, through string concatenation.
                                SetComboBox(parameterText_61, num1 + "");
                            }
                            break;
                    }
                }
                // After a read frame is decoded, the completion flags are set and the receive time
                // is stamped.
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = System.DateTime.Now;
            }
            else if (cmdFunction == 0x83)   //读错误码
            {
                // For error replies, the byte after the function code is taken as the error code
                // and turned into text by GetMsgByErrorCode. No data fields are decoded.
                var errorCode = entity.Datas[2];
                _manuallyResponseErrorMsg = GetMsgByErrorCode(errorCode);
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = System.DateTime.Now;
            }
            else if (cmdFunction == 0x10) //写寄存器，写成功
            {
                // A write acknowledgement carries no values to show; it only sets the completion
                // flags. A function code other than these four leaves the flags and the time
                // unchanged.
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = System.DateTime.Now;
            }
            else if (cmdFunction == 0x90) //写寄存器，写失败
            {
                var errorCode = entity.Datas[2];
                _manuallyResponseErrorMsg = GetMsgByErrorCode(errorCode);
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = System.DateTime.Now;
            }
        }




        /// <summary>
        /// 读全部参数
        /// </summary>
        private void bntReadParams_Click(object sender, EventArgs e)
        {
            // The group address is the selected index plus one, so the first entry gives address
            // 1. With nothing selected, SelectedIndex is -1 and the address becomes 0.
            var groupAddr = (byte) (cmbxParamsAddr.SelectedIndex + 1);
            ManualRegisters_Read(60, 61, groupAddr);
        }
    }
}
