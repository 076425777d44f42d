/*
 * Runs the parameter-settings page of the main form, where every parameter is shown in a combo box
 * named parameterText_<n> (n from 1 to 55). LoadParamsConfig reads the min, max, interval and
 * default of each parameter from an XML file into _configs and _dicconfig, then calls
 * LoadParamsToForm. While the user types, parameterCmbx_TextChanged cuts the text back to its
 * longest prefix that matches an item. It detaches itself for that edit and is attached again
 * later through CmbxAddEvent, which always runs on the UI thread. Write and export first check
 * with IsNoEmpty that no box is empty; write then packs the values into a byte buffer for
 * ManualRegisters_Write, import fills the boxes through SetComboBox, and the last handler saves a
 * list view to an .xls file on a worker thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Security.Policy;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using BMSEnergyStorageStation.Model;
using DevComponents.DotNetBar;
using NPOI.HSSF.UserModel;

namespace BMSEnergyStorageStation
{
    public partial class FrmMain : FrmBase
    {
        #region 参数设置
        /// <summary>
        /// 初始化下拉框中的参数
        /// </summary>
        private void LoadParamsConfig()
        {
            // The file sits under the application's base directory. If it is missing, or has no
            // root or no Param nodes, the method returns early: nothing is loaded and
            // LoadParamsToForm is not called.
            var paramFileName = AppDomain.CurrentDomain.BaseDirectory + @"Config\XML\ParamSetting.xml";
            if (!File.Exists(paramFileName))
            {
                return;
            }
            var doc = new XmlDocument();
            // With no resolver set, the document does not fetch external resources such as DTDs or
            // entities while it loads.
            doc.XmlResolver = null;
            doc.Load(paramFileName);
            var root = doc.DocumentElement;
            if (root == null)
            {
                return;
            }
            // The "//Param" XPath matches Param elements at any depth, not only direct children of
            // the root.
            var elements = root.SelectNodes(@"//Param");
            if (elements == null)
            {
                return;
            }
            foreach (XmlNode element in elements)
            {
                if (element.Attributes != null)
                {
                    // TryParse sets the out value to 0 when the text is not a number, so a bad
                    // min, max, interval or default becomes 0. If an attribute is missing, the
                    // indexer returns null and .Value throws a NullReferenceException, which this
                    // method does not catch.
                    double.TryParse(element.Attributes["min"].Value, out double startValue);
                    double.TryParse(element.Attributes["max"].Value, out double endValue);
                    double.TryParse(element.Attributes["interval"].Value, out double interval);
                    double.TryParse(element.Attributes["default"].Value, out double defaultValue);
                    Param p = new Param()
                    {
                        name = element.Attributes["name"].Value,
                        min = startValue,
                        max = endValue,
                        interval = interval,
                        defaultval = defaultValue
                    };
                    // _configs is created on first use and gets every Param read, whatever its
                    // name.
                    if (_configs == null)
                    {
                        _configs = new List<Param>();
                    }
                    _configs.Add(p);

                    // The names added here decide which Params are also stored by name in
                    // _dicconfig below.
                    currentParameters.AddRange(new string[]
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
                    if (currentParameters.Contains(p.name))
                    {
                        if (_dicconfig == null)
                        {
                            _dicconfig = new Dictionary<string, Param>();
                        }
                        // Dictionary.Add throws ArgumentException on a duplicate key, so a file
                        // that lists one of these names twice stops the load at the second entry.
                        _dicconfig.Add(p.name, p);
                    }
                }
            }
            // This runs only after every Param element has been read, so LoadParamsToForm sees the
            // full _configs and _dicconfig.
            LoadParamsToForm();
        }

        /// <summary>
        /// Limits typed text to what the item list allows. The text is kept up to its longest
        /// prefix that starts some item, then the caret is placed at the end.
        /// </summary>
        private void parameterCmbx_TextChanged(object sender, EventArgs e)
        {
            // This flag is true only while parameterCmbx_SelectionChangeCommitted runs, so a text
            // change caused by picking an item is not filtered.
            if (_isChangeCommitted)
            {
                return;
            }

            var parameterCmbx = sender as ComboBox;
            if (parameterCmbx == null)
            {
                return;
            }

            var curString = parameterCmbx.Text;
            if (string.IsNullOrEmpty(curString))
            {
                // Empty text closes the drop-down and is left as it is.
                parameterCmbx.DroppedDown = false;
                return;
            }

            // The handler is removed before Text is set further down, because that assignment
            // raises TextChanged again and would re-enter this method. CmbxAddEvent attaches it
            // again later.
            parameterCmbx.TextChanged -= parameterCmbx_TextChanged;
            parameterCmbx.DroppedDown = true;
            var isContained = false;
            int countFound = 0;
            var lstItems = new List<string>();
            foreach (var item in parameterCmbx.Items)
            {
                lstItems.Add((string)item);
            }
            // An exact match with an item keeps the text unchanged.
            if (lstItems.Contains(curString))
            {
                isContained = true;
            }
            else
            {
                // Each prefix length that some item starts with adds one to countFound. Once a
                // prefix matches no item, no longer prefix can match either, so countFound ends as
                // the length of the longest matching prefix. Example: items "3.60" and "3.65" with
                // typed "3.7": "3" and "3." match but "3.7" does not, so countFound is 2 and the
                // text becomes "3.".
                char[] arrString = curString.ToCharArray();
                string nowString = "";
                for (var i = 0; i < arrString.Length; i++)
                {
                    nowString += arrString[i];
                    foreach (string str in lstItems)
                    {
                        if (str.StartsWith(nowString))
                        {
                            countFound++;
                            break;
                        }
                    }
                }
            }
            if (isContained)
            {
                parameterCmbx.SelectionLength = 0;
            }
            else if (countFound > 0)
            {
                curString = curString.Substring(0, countFound);
            }
            else
            {
                // If not even the first character starts an item, the box is cleared.
                curString = "";
            }
            parameterCmbx.Text = curString;
            int selectionStart = 0;
            if (!string.IsNullOrEmpty(curString))
            {
                selectionStart = curString.Length;
            }
            // The caret goes after the kept text, or to 0 when the text was cleared.
            parameterCmbx.SelectionStart = selectionStart;
            // The handler is attached again from a pool thread. CmbxAddEvent marshals itself back
            // to the UI thread before it changes the event list.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                CmbxAddEvent(parameterCmbx, 1);
            }); 
            Thread.Sleep(1);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs when the user picks an item. It holds the flag for its own duration and detaches
        /// TextChanged, so the new text is not filtered; the handler is then attached again through
        /// CmbxAddEvent.
        /// </summary>
        private void parameterCmbx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _isChangeCommitted = true;
            var parameterCmbx = sender as ComboBox;
            if (parameterCmbx != null)
            {
                parameterCmbx.DroppedDown = false;
                parameterCmbx.TextChanged -= parameterCmbx_TextChanged;
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    CmbxAddEvent(parameterCmbx, 1);
                }); 
                Thread.Sleep(1);
            }
            _isChangeCommitted = false;
        }

        /// <summary>
        /// Adds a handler back to cmbx. type 1 attaches TextChanged and any other value attaches
        /// SelectionChangeCommitted; this page only passes 1. Called off the UI thread, it
        /// re-enters itself through cmbx.Invoke, so the event list is only changed on the UI
        /// thread.
        /// </summary>
        private void CmbxAddEvent(ComboBox cmbx, int type = 1)
        {
            // InvokeRequired需要比较调用线程ID和创建线程ID
            // 如果它们不相同则返回true
            if (cmbx.InvokeRequired)
            {
                CmbxAddEventCallBack call = CmbxAddEvent;
                cmbx.Invoke(call, cmbx, type);
                return;
            }
            // This wait runs on the UI thread, after marshaling, and delays the attach by 200 ms.
            Thread.Sleep(200);
            if (type == 1)
            {
                cmbx.TextChanged += parameterCmbx_TextChanged;
            }
            else
            {
                cmbx.SelectionChangeCommitted += parameterCmbx_SelectionChangeCommitted;
            }
        }

        /// <summary>
        /// Shows value in the combo box and sets its font: bold when the value differs from what
        /// the box held, regular when it is the same, so changed values stand out. Calls from other
        /// threads are re-entered through the form's Invoke.
        /// </summary>
        private void SetComboBox(ComboBox comboBox, string value)
        {
            // InvokeRequired需要比较调用线程ID和创建线程ID
            // 如果它们不相同则返回true  
            if (comboBox.InvokeRequired)
            {
                var callback = new ComboBoxCallback(SetComboBox);
                Invoke(callback, new object[] { comboBox, value });
                return;
            }
            // For parameter boxes, TextChanged is detached while the value is set, so the filter
            // does not rewrite an imported value, and is attached again at the end.
            if (comboBox.Name.StartsWith("parameterText"))
            {
                comboBox.TextChanged -= parameterCmbx_TextChanged;
            }
            // string.Concat turns a null SelectedItem into "". A difference in either the selected
            // item or the text counts as a change, so setting "3.6" on a box showing "3.60" makes
            // it bold.
            if (string.Concat(comboBox.SelectedItem) != value || (comboBox.Text ?? "") != value)
            {
                comboBox.Font = new Font(Font.FontFamily.Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                // Setting SelectedItem to a value not in Items leaves the selection as it was, so
                // Text is set directly as well.
                comboBox.SelectedItem = value;
                comboBox.Text = value;
            }
            else
            {
                comboBox.Font = new Font(Font.FontFamily.Name, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            }
            if (comboBox.Name.StartsWith("parameterText"))
            {
                comboBox.SelectionLength = 0;
                comboBox.TextChanged += parameterCmbx_TextChanged;
            }
        }

        private void bntReadParams_Click(object sender, EventArgs e)
        {
            // With no address selected, SelectedIndex is -1, which gives index 0.
            var index = (byte)(cmbxParamsAddr.SelectedIndex + 1);// 传感器编号从1开始
            #region 发送串口通讯指令
            //读命令：55至60
            ManualRegisters_Read(60, 55, index);
            #endregion
        }

        private void btnWriteParams_Click(object sender, EventArgs e)
        {
            // Every parameter box must hold text. IsNoEmpty shows the red markers beside the empty
            // ones, and the write is cancelled with a message.
            if (!IsNoEmpty())
            {
                string content = "(*)" + LanguagePack.GetLanguageText(504) + "\r\n\r\n";
                content += LanguagePack.GetLanguageText(598, "请先从下拉框中选择一个值");
                CommonMethod.MessageBox(this, content);
                Activate();
                return;
            }
            var index = (byte)(cmbxParamsAddr.SelectedIndex + 1);// 传感器编号从1开始
            #region 发送串口通讯指令
            //写命令：55至60
            var buf = new List<byte>();
            // Each value is parsed (unparsable text becomes 0), scaled, cast to a 16-bit integer,
            // and stored as two bytes, high byte first. Example: 2.5 × 1000 = 2500 = 0x09C4,
            // stored as 0x09, 0x C4. The cast drops any fraction. In C#'s default unchecked
            // context, a scaled value outside 0..65535 gives an unspecified result.
            double.TryParse(parameterText_5.Text, out double tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_6.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_7.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_8.Text, out tmpValue);
            // Fields scaled by 0.01 lose anything below a whole unit after the cast. Example: 5050
            // gives 50.5, which is stored as 50 = 0x0032.
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) & 0xFF));

            double.TryParse(parameterText_1.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_2.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_3.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_4.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) & 0xFF));

            double.TryParse(parameterText_13.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_14.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_15.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_16.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) & 0xFF));

            double.TryParse(parameterText_9.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_10.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_11.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));

            double.TryParse(parameterText_12.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) & 0xFF));

            double.TryParse(parameterText_17.Text, out tmpValue);
            // These fields are sent without scaling, only with the fraction cut off.
            buf.Add((byte)(((UInt16)tmpValue) >> 8));
            buf.Add((byte)(((UInt16)tmpValue) & 0xFF));

            double.TryParse(parameterText_18.Text, out tmpValue);
            buf.Add((byte)(((UInt16)tmpValue) >> 8));
            buf.Add((byte)(((UInt16)tmpValue) & 0xFF));

            double.TryParse(parameterText_19.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) & 0xFF));

            double.TryParse(parameterText_20.Text, out tmpValue);
            buf.Add((byte)(((UInt16)tmpValue) >> 8));
            buf.Add((byte)(((UInt16)tmpValue) & 0xFF));

            double.TryParse(parameterText_21.Text, out tmpValue);
            buf.Add((byte)(((UInt16)tmpValue) >> 8));
            buf.Add((byte)(((UInt16)tmpValue) & 0xFF));

            double.TryParse(parameterText_22.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 0.01)) & 0xFF));

            double.TryParse(parameterText_23.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue)) & 0xFF));

            double.TryParse(parameterText_24.Text, out tmpValue);
            // Dividing by 25 and casting down. Example: 1000 / 25 = 40 = 0x0028, and 1010 also
            // gives 40.
            buf.Add((byte)(((UInt16)(tmpValue / 25)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue / 25)) & 0xFF));

            double.TryParse(parameterText_32.Text, out tmpValue);
            // These fields are signed: value × 10 is cast to Int16. Example: -2.5 gives -25 =
            // 0xFFE7. The right shift keeps the sign, and the byte cast keeps the low 8 bits, so
            // the stored bytes are 0xFF, 0xE7. The range that fits is -3276.8 to 3276.7.
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_33.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_34.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_35.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_36.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_37.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_38.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_39.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_40.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_41.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_42.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_43.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_44.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_45.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_46.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_50.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_51.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_52.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_47.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_48.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            double.TryParse(parameterText_49.Text, out tmpValue);
            buf.Add((byte)(((Int16)(tmpValue * 10)) >> 8));
            buf.Add((byte)(((Int16)(tmpValue * 10)) & 0xFF));
            // The buffer follows this exact order, not the box numbers. Moving any block changes
            // which value lands in which word of the write.
            double.TryParse(parameterText_26.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));
            double.TryParse(parameterText_27.Text, out tmpValue);
            buf.Add((byte)(((UInt16)tmpValue) >> 8));
            buf.Add((byte)(((UInt16)tmpValue) & 0xFF));
            double.TryParse(parameterText_30.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));
            double.TryParse(parameterText_31.Text, out tmpValue);
            buf.Add((byte)(((UInt16)tmpValue) >> 8));
            buf.Add((byte)(((UInt16)tmpValue) & 0xFF));
            double.TryParse(parameterText_28.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue * 1000)) & 0xFF));
            double.TryParse(parameterText_29.Text, out tmpValue);
            buf.Add((byte)(((UInt16)tmpValue) >> 8));
            buf.Add((byte)(((UInt16)tmpValue) & 0xFF));

            double.TryParse(parameterText_25.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue / 25)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue / 25)) & 0xFF));
            double.TryParse(parameterText_53.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue)) & 0xFF));
            double.TryParse(parameterText_54.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue)) & 0xFF));
            double.TryParse(parameterText_55.Text, out tmpValue);
            buf.Add((byte)(((UInt16)(tmpValue / 25)) >> 8));
            buf.Add((byte)(((UInt16)(tmpValue / 25)) & 0xFF));

            // The buffer holds 55 two-byte words, one per box, 110 bytes in all.
            ManualRegisters_Write(60, 55, index, buf.ToArray());
            #endregion
        }

        /// <summary>
        /// 初始化系统参数和参数名称
        /// </summary>
        /// <returns>初始化后的集合</returns>
        private IEnumerable<SystemParams> InitSystemParams()
        {
            // Pairs every parameter box with the label that names it; each of the 55 boxes appears
            // once. Export writes Param elements in this list order, while import finds boxes by
            // Index, so the order matters only for how the exported file reads.
            IList<SystemParams> lstSystemParams = new List<SystemParams>();
            lstSystemParams.Clear();
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_1, Label = label93 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_2, Label = label94 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_3, Label = label95 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_4, Label = label187 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_5, Label = label189 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_6, Label = label190 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_7, Label = label191 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_8, Label = label188 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_9, Label = label193 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_10, Label = label194 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_11, Label = label195 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_12, Label = label192 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_13, Label = label197 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_14, Label = label198 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_15, Label = label199 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_16, Label = label196 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_17, Label = label109 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_18, Label = label110 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_19, Label = label111 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_20, Label = label105 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_21, Label = label106 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_22, Label = label107 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_23, Label = label104 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_24, Label = label96 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_25, Label = label97 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_32, Label = label108 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_33, Label = label112 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_34, Label = label113 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_35, Label = label114 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_36, Label = label115 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_37, Label = label116 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_26, Label = label99 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_27, Label = label98 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_28, Label = label101 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_29, Label = label100 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_38, Label = label120 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_39, Label = label121 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_40, Label = label122 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_41, Label = label117 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_42, Label = label118 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_43, Label = label119 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_30, Label = label103 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_31, Label = label102 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_53, Label = label214 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_54, Label = label6 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_55, Label = label7 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_44, Label = label206 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_45, Label = label207 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_46, Label = label208 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_47, Label = label137 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_48, Label = label138 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_49, Label = label139 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_50, Label = label135 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_51, Label = label136 });
            lstSystemParams.Add(new SystemParams { ComboBox = parameterText_52, Label = label141 });
            return lstSystemParams;
        }

        /// <summary>
        /// Loads parameter values from an XML file picked by the user into the boxes. Changed
        /// values show in bold through SetComboBox. Any exception is caught and reported as
        /// failure.
        /// </summary>
        private void btnImportParams_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                InitialDirectory = Environment.CurrentDirectory, // 当前目录
                Filter = string.Format("{0}(*.xml)|*.xml", LanguagePack.GetLanguageText(138, "xml文件")),// 过滤
                RestoreDirectory = true,// 还原目录
                FilterIndex = 1,
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                ShowWaiting(LanguagePack.GetLanguageText(592, "正在执行中，请..."));
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                // Each Param element must have an Index attribute; a missing one, like a file that
                // is not valid XML, ends the import with the failure message. Its inner text
                // becomes the value of parameterText_<Index>. Index values with no matching
                // control are skipped. The Name attribute is not read here.
                xmldoc.Load(openFileDialog.FileName);
                var root = xmldoc.DocumentElement;
                if (root != null)
                {
                    var elements = root.SelectNodes(@"//Param");
                    if (elements != null)
                    {
                        foreach (XmlNode element in elements)
                        {
                            if (element.Attributes != null)
                            {
                                string paramName = "parameterText_" + element.Attributes["Index"].Value;
                                string value = element.InnerText;
                                // Controls.Find with true also searches nested containers. If two
                                // or more controls share the name, only the first is used.
                                var arr = tableLayoutPanelParamsAll.Controls.Find(paramName, true);
                                if (arr.Length > 0)
                                {
                                    // If the control found is not a ComboBox, "as" yields null and
                                    // SetComboBox throws. The catch below reports that as failure.
                                    SetComboBox(arr[0] as ComboBox, value);
                                }
                            }
                        }
                    }
                }
                // The pause keeps the waiting message on screen briefly before the completion text
                // replaces it.
                Thread.Sleep(800);
                CloseWaiting(LanguagePack.GetLanguageText(593, "全部完成"));
            }
            catch
            {
                CloseWaiting(LanguagePack.GetLanguageText(65, "失败"));
            }
        }

        /// <summary>
        /// Writes all parameter values to a user-chosen XML file. Each value becomes a Param
        /// element with the box number in Index and the label text in Name, which is the format the
        /// import reads back.
        /// </summary>
        private void btnExportParams_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsNoEmpty())
                {
                    string content = "(*)" + LanguagePack.GetLanguageText(504) + "\r\n\r\n";
                    content += LanguagePack.GetLanguageText(598, "请先从下拉框中选择一个值");
                    CommonMethod.MessageBox(this, content);
                    Activate();
                    return;
                }
                SaveFileDialog dialog = new SaveFileDialog
                {
                    Title = LanguagePack.GetLanguageText(137, "保存xml文件"),
                    Filter = string.Format("{0}(*.xml) |*.xml", LanguagePack.GetLanguageText(138, "xml文件")),
                    FilterIndex = 1,
                };
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ShowWaiting(LanguagePack.GetLanguageText(592, "正在执行中，请..."));
                Thread.Sleep(800);
                string savePath = dialog.FileName;
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("", "DocumentElement", "");
                xmlDoc.AppendChild(root);

                IEnumerable<SystemParams> lstSystemParams = InitSystemParams();
                foreach (SystemParams sParams in lstSystemParams)
                {
                    // 增加Param节点
                    XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "Param", "");
                    // The element text is the selected item, not the typed text, so it is empty
                    // when no item is selected, even though IsNoEmpty checked Text.
                    xmlNode.InnerText = string.Concat(sParams.ComboBox.SelectedItem);
                    root.AppendChild(xmlNode);
                    // 增加属性
                    XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Index");
                    // Removing the "parameterText_" prefix leaves only the number, e.g.
                    // "parameterText_24" becomes "24". Import adds the prefix back to find the
                    // same box.
                    xmlAttr.Value = sParams.ComboBox.Name.Replace("parameterText_", "");
                    if (xmlNode.Attributes != null)
                    {
                        xmlNode.Attributes.Append(xmlAttr);
                        xmlAttr = xmlDoc.CreateAttribute("Name");
                        xmlAttr.Value = sParams.Label.Text;
                        xmlNode.Attributes.Append(xmlAttr);
                    }
                }
                // Save overwrites an existing file at savePath. Any failure from here or above is
                // reported as failure by the catch.
                xmlDoc.Save(savePath);
                Thread.Sleep(800);
                CloseWaiting(LanguagePack.GetLanguageText(593, "全部完成"));
            }
            catch
            {
                CloseWaiting(LanguagePack.GetLanguageText(65, "失败"));
            }
        }

        /// <summary>
        /// 必填项检查
        /// </summary>
        /// <returns>true-必填项齐全，反之为否</returns>
        private bool IsNoEmpty()
        {
            // Checks boxes parameterText_1 to parameterText_55 in the settings tab and shows or
            // hides the lblParamRed<i> marker for each. The loop does not stop at the first empty
            // box, so every empty box gets its marker in one pass. Numbers with no matching box
            // are skipped.
            var result = true;
            for (var i = 1; i <= 55; i++)
            {
                var cmbxName = "parameterText_" + i;
                var lblName = "lblParamRed" + i;
                var tempCmbx = tabpgParamsSetting.Controls.Find(cmbxName, true);
                if (tempCmbx.Length > 0)
                {
                    // Every box found must have its lblParamRed<i> label in the same tab; if the
                    // label is missing, indexing the empty array throws.
                    var tempLbl = tabpgParamsSetting.Controls.Find(lblName, true)[0];
                    var cmbx = tempCmbx[0] as ComboBox;
                    if (string.IsNullOrEmpty(cmbx.Text))
                    {
                        SetControlVisible(tempLbl, true);
                        tempLbl.Visible = true;
                        if (result)
                        {
                            // Once false, the result stays false for the rest of the loop.
                            result = false;
                        }
                    }
                    else
                    {
                        SetControlVisible(tempLbl, false);
                    }
                }
            }
            return result;
        }

        private void btnSaveStore_Click(object sender, EventArgs e)
        {
            // With no columns or no rows there is nothing to save. A notice shows for one second
            // on a pool thread, then the form is activated again through BeginInvoke on the UI
            // thread.
            if (lstVwStore.Columns.Count < 1 || lstVwStore.Items.Count < 1)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    ShowWaiting(LanguagePack.GetLanguageText(660, "没有可保存的数据。"));
                    Thread.Sleep(1000);
                    CloseWaiting();
                    BeginInvoke(new MethodInvoker(Activate));
                }); 
                Thread.Sleep(1);
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog
            {
                Title = LanguagePack.GetLanguageText(37, "保存EXECL文件"),
                Filter = string.Format("{0}(*.xls) |*.xls", LanguagePack.GetLanguageText(38, "EXECL文件")),
                FilterIndex = 1,
            };
            DialogResult saveResult = dialog.ShowDialog();
            if (saveResult != DialogResult.OK)
            {
                return;
            }
            string savePath = dialog.FileName;
            // An existing file at the chosen path is deleted before the export begins, so
            // DataToExcel starts from no file.
            if (File.Exists(savePath))
            {
                File.Delete(savePath);
            }
            // The Excel export runs on a pool thread, so the UI stays responsive while the file is
            // written.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                DataToExcel(savePath);
            }); 
            Thread.Sleep(1);
        }
        #endregion
    }
}
