/*
 * Static helpers for a WinForms UI that is updated from worker threads. Most methods check
 * InvokeRequired(ctrl), and off the UI thread they re-enter themselves through a matching delegate
 * with Control.Invoke. The else branch therefore runs on the control's thread, and the caller
 * blocks until it finishes. The thread check first walks up to a parent that already has a window
 * handle and creates any missing handles there. Alongside these are a text-width measure, an
 * app.config writer, a cached decimal-separator test, border painters, a modal message box, a
 * serial-port poller and a DataGridView export to an .xls file through NPOI.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using ZenriRen;
using VelsaVex;

namespace MireRex
{
    public static class CommonMethod
    {
        /// <summary>
        /// A hidden form that only supplies a Graphics for text measurement; it is created once
        /// with the class and is not shown anywhere in this class.
        /// </summary>
        private static readonly Form fm = new Form();

        /// <summary>
        /// Returns the rendered width of str in ft, enlarged by half as a margin. For example, a
        /// string measuring 80.4 pixels gives (int)120.6 = 120. Any failure while measuring returns
        /// the fixed width 150.
        /// </summary>
        public static int GetWordWidth(string str,Font ft)
        {
            try
            {
                // CreateGraphics creates the hidden form's handle if needed, and the Graphics is
                // disposed before the width is returned.
                Graphics gs = fm.CreateGraphics();
                int width = (int)(gs.MeasureString(str, ft).Width * 1.5);
                gs.Dispose();
                return width;
            }
            catch (Exception ex)
            {
                return 150;
            }
        }

        /// <summary>
        /// Writes key=val into the appSettings of the executable's .config file, adding the key
        /// when it is absent. Saving with Modified writes only the changed settings. RefreshSection
        /// makes the next ConfigurationManager.AppSettings read reload from disk instead of using
        /// the cached copy. Every exception is swallowed, so a failed write keeps the old value and
        /// gives no signal.
        /// </summary>
        public static void SaveAppSetting(string appSettingsKey, string val)
        {
            try
            {
                string privatePath = Application.ExecutablePath;
                Configuration config = ConfigurationManager.OpenExeConfiguration(privatePath);
                if (config.AppSettings.Settings[appSettingsKey] == null)
                    config.AppSettings.Settings.Add(appSettingsKey, val);
                config.AppSettings.Settings[appSettingsKey].Value = val;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch
            {
            }

        }

        /// <summary>
        /// 判断小数点是否是逗号
        /// </summary>
        private static bool? _IsComma = null;

        /// <summary>
        /// Computed once, on first read, from the current culture. 0.01 formatted with "f2" gives
        /// "0.01" where the decimal separator is a point, and "0,01" where it is a comma, which
        /// yields true. A culture change after the first read is not picked up.
        /// </summary>
        public static bool IsComma
        {
            get
            {
                if (!_IsComma.HasValue)
                {
                    double tdval = 0.01;
                    string tdstr = tdval.ToString("f2");
                    _IsComma = tdstr.Contains(",");
                }
                return _IsComma.Value;
            }
        }

        /// <summary>
        /// 转换int为bit
        /// </summary>
        public static Dictionary<int, byte> BitDic = new Dictionary<int, byte> 
        {
            {0,0x01},
            {1,0x02},
            {2,0x04},
            {3,0x08},
            {4,0x10},
            {5,0x20},
            {6,0x40},
            {7,0x80}
        };

        /// <summary>
        /// Paint handler to attach to any control: it draws a 1-pixel silver solid line on all four
        /// edges of the client area. A sender that is not a Control is ignored.
        /// </summary>
        public static void Panel_Paint(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;
            if (panel != null)
            {
                ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle
                     , Color.Silver, 1, ButtonBorderStyle.Solid
                     , Color.Silver, 1, ButtonBorderStyle.Solid
                     , Color.Silver, 1, ButtonBorderStyle.Solid
                     , Color.Silver, 1, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Same border as Panel_Paint, but the fourth side is set to None, which in DrawBorder's
        /// left, top, right, bottom order leaves the bottom edge undrawn.
        /// </summary>
        public static void Panel_Paint_Nobuttom(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;
            if (panel != null)
            {
                ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle
                     , Color.Silver, 1, ButtonBorderStyle.Solid
                     , Color.Silver, 1, ButtonBorderStyle.Solid
                     , Color.Silver, 1, ButtonBorderStyle.Solid
                     , Color.Silver, 1, ButtonBorderStyle.None);
            }
        }

        /// <summary>
        /// Shows FrmMsg modally over parentFrm with the given message and title, and returns its
        /// dialog result. The using declaration disposes the form once ShowDialog returns. Owner
        /// ties the dialog to the parent, and the parent is activated first so the dialog opens in
        /// front of it. Exceptions propagate unchanged.
        /// </summary>
        public static DialogResult MessageBox(Form parentFrm,string msg, string title=null)
        {
            try
            {
                using FrmMsg frm = new FrmMsg();
                frm.Owner = parentFrm;
                frm.Title = title;
                frm.Msg = msg;
                parentFrm.Activate();
                return frm.ShowDialog();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Whether a call on the control must be invoked on the UI thread. Control.InvokeRequired
        /// is false for a control without a handle (one that has always been hidden), and a worker
        /// thread would then create the handle on itself; such a control first gets its handle on
        /// the thread of its nearest parent with a handle.
        /// </summary>
        public static bool InvokeRequired(Control ctrl)
        {
            Control owner = ctrl;
            // Climbs to the nearest ancestor that has a handle; if none has one, the loop stops at
            // the topmost parent.
            while (!owner.IsHandleCreated && owner.Parent != null)
            {
                owner = owner.Parent;
            }
            // Taken only when ctrl lacks a handle and the ancestor found belongs to another
            // thread. ctrl's handle chain is then created on that ancestor's thread, so
            // ctrl.InvokeRequired below is measured against that thread instead of reporting
            // false.
            if (owner != ctrl && owner.InvokeRequired)
            {
                owner.Invoke(new MethodInvoker(() => CreateHandle(ctrl)));
            }
            return ctrl.InvokeRequired;
        }

        /// <summary>
        /// Creates the control's handle after its parents' handles, so that its window is made
        /// inside its parent's window.
        /// </summary>
        private static void CreateHandle(Control ctrl)
        {
            // The recursion reaches the outermost parent without a handle first, so handles are
            // created from the top down.
            if (ctrl.Parent != null && !ctrl.Parent.IsHandleCreated)
            {
                CreateHandle(ctrl.Parent);
            }
            // Reading Handle is what creates the window; the value itself is not used.
            IntPtr handle = ctrl.Handle;
        }

        private delegate void FrmActivateCallback(Form frm);
        /// <summary>
        /// Activates frm on its own thread, re-entering itself through Invoke when called from
        /// another thread. It tests the form's own InvokeRequired rather than the parent-walking
        /// helper.
        /// </summary>
        public static void FrmActivate(Form frm)
        {
            if ((frm as Form).InvokeRequired)
            {
                FrmActivateCallback b = new FrmActivateCallback(FrmActivate);
                (frm as Form).Invoke(b, new object[] { frm });
            }
            else
            {
                (frm as Form).Activate();
            }
        }

        #region SetComboBoxData

        private delegate void SetComboBoxDataCallback(ComboBox comboBox, List<InverterProtocol> obj);
        /// <summary>
        /// Binds obj to the combo box, showing each item's FullName and using its BitIndex as the
        /// value. DisplayMember and ValueMember are set before DataSource so the list is bound with
        /// them.
        /// </summary>
        public static void SetComboBoxData(ComboBox comboBox, List<InverterProtocol> obj)
        {
            if (InvokeRequired(comboBox))
            {
                // The pattern used throughout: the method wraps itself in a delegate of the same
                // signature and calls Invoke, which blocks until the UI thread has run it. That
                // nested call then finds InvokeRequired false and takes the else branch.
                SetComboBoxDataCallback b = new SetComboBoxDataCallback(SetComboBoxData);
                comboBox.Invoke(b, new object[] { comboBox, obj });
            }
            else
            {
                comboBox.DisplayMember = "FullName";
                comboBox.ValueMember = "BitIndex";
                comboBox.DataSource = obj;
            }
        }
        #endregion

        #region SetComboBoxItesAdd

        private delegate void SetComboBoxItesAddCallback(ComboBox comboBox, string itm);
        /// <summary>
        /// Appends one string item; a duplicate is added again, not merged.
        /// </summary>
        public static void SetComboBoxItesAdd(ComboBox comboBox, string itm)
        {
            if (InvokeRequired(comboBox))
            {
                SetComboBoxItesAddCallback b = new SetComboBoxItesAddCallback(SetComboBoxItesAdd);
                comboBox.Invoke(b, new object[] { comboBox, itm });
            }
            else
            {
                comboBox.Items.Add(itm);
            }
        }
        #endregion


        private delegate void SetControlTextCallBack(Control ctrl, string txt);
        /// <summary>
        /// 设置控件txt值
        /// </summary>
        /// <param name="ctrl">控件名</param>
        /// <param name="txt">设置txt</param>
        public static void SetControlText(Control ctrl, string txt)
        {
            // Any exception, whether from the marshalled call or from the assignment, is
            // swallowed, so a text update on a disposed or closing form fails silently.
            try
            {
                if (InvokeRequired(ctrl))
                {
                    SetControlTextCallBack b = new SetControlTextCallBack(SetControlText);
                    ctrl.Invoke(b, new object[] { ctrl, txt });
                }
                else
                {
                    ctrl.Text = txt;
                }
            }
            catch { }

        }

        private delegate void SetControlTagCallBack(Control ctrl, object tag);
        /// <summary>
        /// 设置控件tag值
        /// </summary>
        /// <param name="ctrl">控件名</param>
        /// <param name="tag">设置tag</param>
        public static void SetControlTag(Control ctrl, object tag)
        {
            // Failures are swallowed the same way as in SetControlText.
            try
            {
                if (InvokeRequired(ctrl))
                {
                    SetControlTagCallBack b = new SetControlTagCallBack(SetControlTag);
                    ctrl.Invoke(b, new object[] { ctrl, tag });
                }
                else
                {
                    ctrl.Tag = tag;
                }
            }
            catch { }

        }

        private delegate object GetControlTagCallBack(Control ctrl);
        /// <summary>
        /// 获取控件tag
        /// </summary>
        /// <param name="ctrl">控件名</param>
        public static object GetControlTag(Control ctrl)
        {
            // Invoke returns the nested call's result, so the tag read on the UI thread reaches
            // the calling thread. Unlike SetControlTag, exceptions propagate here.
            if (InvokeRequired(ctrl))
            {
                GetControlTagCallBack b = new GetControlTagCallBack(GetControlTag);
                return ctrl.Invoke(b, new object[] { ctrl });
            }
            else
            {
                return ctrl.Tag;
            }
        }

        private delegate void CheckBoxCallback(CheckBox checkBox, bool bl);
        public static void SetCheckBox(CheckBox checkBox,bool bl)
        {
            // Setting Checked to its current value raises no CheckedChanged; when the value
            // changes, that event runs on the UI thread.
            if (InvokeRequired(checkBox))
            {
                CheckBoxCallback b = new CheckBoxCallback(SetCheckBox);
                checkBox.Invoke(b, new object[] { checkBox, bl });
            }
            else
            {
                checkBox.Checked = bl;
            }
        }

        private delegate void ComboBoxCallback(TextBox comboBox, string value);
        /// <summary>
        /// Works on a TextBox despite its name. A value that differs from the current text (a null
        /// text counts as "") is written and shown in bold. When the same value arrives again, the
        /// font returns to regular, so bold marks the last call that changed the value. Both fonts
        /// share family, size and character set.
        /// </summary>
        public static void SetComboBox(TextBox comboBox, string value)
        {
            if (InvokeRequired(comboBox))
            {
                ComboBoxCallback b = new ComboBoxCallback(SetComboBox);
                comboBox.Invoke(b, new object[] { comboBox, value });
            }
            else
            {
                if ((comboBox.Text??"") != value)
                {
                    comboBox.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point,
                                         ((byte)(134)));
                    comboBox.Text = value;
                }
                else
                {
                    comboBox.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point,
                                            ((byte)(134)));
                }
            }
        }

        private delegate void SetComboBoxSelectedIndexCallback(ComboBox comboBox, int index);
        public static void SetComboBoxSelectedIndex(ComboBox comboBox, int index)
        {
            if (InvokeRequired(comboBox))
            {
                SetComboBoxSelectedIndexCallback b = new SetComboBoxSelectedIndexCallback(SetComboBoxSelectedIndex);
                comboBox.Invoke(b, new object[] { comboBox, index });
            }
            else
            {
                // An index past the end clears the selection with -1 instead of throwing. For
                // example, 5 with 3 items (last index 2) gives -1.
                if (index <= comboBox.Items.Count - 1)
                {
                    comboBox.SelectedIndex = index;
                }
                else
                {
                    comboBox.SelectedIndex = -1;
                }
            }
        }

        private delegate void SetComboBoxSelectedItemCallback(ComboBox comboBox, string item);
        public static void SetComboBoxSelectedItem(ComboBox comboBox, string item)
        {
            if (InvokeRequired(comboBox))
            {
                SetComboBoxSelectedItemCallback b = new SetComboBoxSelectedItemCallback(SetComboBoxSelectedItem);
                comboBox.Invoke(b, new object[] { comboBox, item });
            }
            else
            {
                // Only an item already in the list is selected; otherwise the current selection
                // stays as it is.
                if (comboBox.Items.Contains(item))
                {
                    comboBox.SelectedItem = item;
                }
            }
        }
        #region SetComboBoxClear 清除combobox
        /// <summary>
        /// 清除combobox
        /// </summary>
        /// <param name="comboBox">控件名</param>
        private delegate void SetComboBoxClearCallback(ComboBox comboBox);
        public static void SetComboBoxClear(ComboBox comboBox)
        {
            if (InvokeRequired(comboBox))
            {
                SetComboBoxClearCallback b = new SetComboBoxClearCallback(SetComboBoxClear);
                comboBox.Invoke(b, new object[] { comboBox });
            }
            else
            {
                // Items can only be cleared on an unbound combo box; with DataSource set, as
                // SetComboBoxData leaves it, WinForms raises an ArgumentException here.
                comboBox.Items.Clear();
            }
        }
        #endregion

        private delegate void NumericUpDownCallback(NumericUpDown numericUpDown, int value);
        public static void SetNumericUpDown(NumericUpDown numericUpDown, int value)
        {
            if (InvokeRequired(numericUpDown))
            {
                NumericUpDownCallback b = new NumericUpDownCallback(SetNumericUpDown);
                numericUpDown.Invoke(b, new object[] { numericUpDown, value });
            }
            else
            {
                // value must lie within Minimum..Maximum. NumericUpDown throws
                // ArgumentOutOfRangeException otherwise, and it reaches the caller through Invoke.
                numericUpDown.Value = value;
            }
        }

        private delegate void SetControlEnableCallBack(Control ctrl, bool enable);
        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        /// <param name="ctrl">控件名</param>
        /// <param name="enable">设置可用或不可用</param>
        public static void SetControlEnable(Control ctrl, bool enable)
        {
            if (InvokeRequired(ctrl))
            {
                SetControlEnableCallBack b = new SetControlEnableCallBack(SetControlEnable);
                ctrl.Invoke(b, new object[] { ctrl, enable });
            }
            else
            {
                ctrl.Enabled = enable;
            }
        }
        private delegate void SetControlVisibleCallBack(Control ctrl, bool isVisible);
        /// <summary>
        /// 设置控件是否可见
        /// </summary>
        /// <param name="ctrl">控件名</param>
        /// <param name="isVisible">设置可见或不可见</param>
        public static void SetControlVisible(Control ctrl, bool isVisible)
        {
            if (InvokeRequired(ctrl))
            {
                SetControlVisibleCallBack b = new SetControlVisibleCallBack(SetControlVisible);
                ctrl.Invoke(b, new object[] { ctrl, isVisible });
            }
            else
            {
                ctrl.Visible = isVisible;
            }
        }

        private delegate string GetControlTextCallBack(Control ctrl);
        /// <summary>
        /// 获取控件的txt值
        /// </summary>
        /// <param name="ctrl">控件名</param>
        /// <returns></returns>
        public static string GetControlText(Control ctrl)
        {
            // Reads Text on the UI thread; a null Text comes back as an empty string.
            if (InvokeRequired(ctrl))
            {
                GetControlTextCallBack b = new GetControlTextCallBack(GetControlText);
                return (string)ctrl.Invoke(b, new object[] { ctrl });
            }
            else
                return ctrl.Text ?? "";
        }

        private delegate bool GetControlBoolCallBack(Control ctrl, int type);
        /// <summary>
        /// 获取控件的Enabled或Visible值
        /// </summary>
        /// <param name="ctrl">控件名</param>
        /// <param name="type">参数类型：0=Enabled;1=Visible </param>
        /// <returns></returns>
        public static bool GetControlBool(Control ctrl, int type)
        {
            // type 0 reads Enabled; every other value, not only 1, reads Visible. Visible reads
            // false whenever a parent is hidden, even if the control's own flag is set.
            if (InvokeRequired(ctrl))
            {
                GetControlBoolCallBack b = new GetControlBoolCallBack(GetControlBool);
                return (bool)ctrl.Invoke(b, new object[] { ctrl, type });
            }
            else
                if (type == 0)
                {
                    return ctrl.Enabled;
                }
                else
                    return ctrl.Visible;
        }

        private delegate string GetComboxSelectedItemCallBack(ComboBox cmbx);
        public static string GetComboxSelectedItem(ComboBox cmbx)
        {
            // string.Concat turns a null selection into "" and any non-string item into its
            // ToString text.
            if (InvokeRequired(cmbx))
            {
                GetComboxSelectedItemCallBack b = new GetComboxSelectedItemCallBack(GetComboxSelectedItem);
                return (string)cmbx.Invoke(b, new object[] { cmbx });
            }
            else
                return string.Concat(cmbx.SelectedItem);
        }

        #region 设置textbox颜色
        private delegate void TextBoxColorReceivedCallback(TextBox textBox, Color color, bool isBack);

        /// <summary>
        /// isBack selects BackColor; otherwise ForeColor is set.
        /// </summary>
        public static void SetTextBoxColor(TextBox textBox, Color color, bool isBack)
        {
            if (InvokeRequired(textBox))
            {
                TextBoxColorReceivedCallback b = new TextBoxColorReceivedCallback(SetTextBoxColor);
                textBox.Invoke(b, new object[] { textBox, color, isBack });
            }
            else
            {
                if (isBack)
                {
                    textBox.BackColor = color;
                }
                else
                {
                    textBox.ForeColor = color;
                }
            }

        }
        #endregion

        private delegate void LabelColorCallback(Control ctrl, Color color);
        /// <summary>
        /// Besides ForeColor, the two state colors also rewrite an on/off suffix in the text using
        /// the localized words, with Chinese defaults 开 and 关. ControlDarkDark turns "-on" into
        /// "-off", and Highlight does the reverse, so "Pump-开" becomes "Pump-关". Any other color
        /// leaves the text unchanged. Errors, such as from the language lookup, are swallowed.
        /// </summary>
        public static void SetLabelColor(Control ctrl, Color color)
        {
            if (InvokeRequired(ctrl))
            {
                LabelColorCallback b = new LabelColorCallback(SetLabelColor);
                ctrl.Invoke(b, new object[] { ctrl, color });
            }
            else
            {
                try
                {
                    ctrl.ForeColor = color;
                    string on = LanguagePack.GetLanguageText((int)MenuItemIndex.OnState, "开", null);
                    string off = LanguagePack.GetLanguageText((int)MenuItemIndex.OffState, "关", null);
                    if (color == SystemColors.ControlDarkDark)
                    {
                        ctrl.Text = ctrl.Text.Replace("-" + on, "-" + off);
                    }
                    else if (color == SystemColors.Highlight)
                    {
                        ctrl.Text = ctrl.Text.Replace("-" + off, "-" + on);
                    }
                }
                catch { }
            }
        }

        private delegate void SetControlForeColorCallback(Control ctrl, Color color);
        public static void SetControlForeColor(Control ctrl, Color color)
        {
            if (InvokeRequired(ctrl))
            {
                SetControlForeColorCallback b = new SetControlForeColorCallback(SetControlForeColor);
                ctrl.Invoke(b, new object[] { ctrl, color });
            }
            else
            {
                ctrl.ForeColor = color;
            }
        }


        private delegate void SetControlBackColorCallback(Control ctrl, Color color);
        public static void SetControlBackColor(Control ctrl, Color color)
        {
            if (InvokeRequired(ctrl))
            {
                SetControlBackColorCallback b = new SetControlBackColorCallback(SetControlBackColor);
                ctrl.Invoke(b, new object[] { ctrl, color });
            }
            else
            {
                ctrl.BackColor = color;
            }
        }

        private delegate void LabelVisibleCallback(Label label, bool bl);
        /// <summary>
        /// Leaves Visible untouched. true paints the label Highlight and false paints it
        /// ControlDarkDark, the two colors SetLabelColor recognizes. The label is then passed to
        /// LanguagePack.GetLanguageText with the StateOn or StateOff index, and the returned text
        /// is not used here.
        /// </summary>
        public static void SetLabelVisible(Label label, bool bl)
        {
            if (InvokeRequired(label))
            {
                LabelVisibleCallback b = new LabelVisibleCallback(SetLabelVisible);
                label.Invoke(b, new object[] { label, bl });
            }
            else
            {
                if (bl)
                {
                    label.ForeColor = SystemColors.Highlight;
                    LanguagePack.GetLanguageText((int)MenuItemIndex.StateOn, "开", label);
                }
                else
                {
                    label.ForeColor = SystemColors.ControlDarkDark;
                    LanguagePack.GetLanguageText((int)MenuItemIndex.StateOff, "关", label);
                }
            }
        }

        private delegate void UpdateButtonEnabledCallback(Button button, bool bl);
        /// <summary>
        /// Same marshalling as SetControlEnable, typed for Button.
        /// </summary>
        public static void UpdateButtonEnabled(Button button, bool bl)
        {
            if (InvokeRequired(button))
            {
                UpdateButtonEnabledCallback b = new UpdateButtonEnabledCallback(UpdateButtonEnabled);
                button.Invoke(b, new object[] { button, bl });
            }
            else
            {
                button.Enabled = bl;
            }
        }

        /// <summary>
        /// Mono下SerialPort.DataReceived不触发，接收改为定时轮询：每10ms看一次，串口有数据时调用received。
        /// 返回的定时器被释放后轮询停止
        /// </summary>
        public static System.Threading.Timer PollSerialPort(System.IO.Ports.SerialPort port, Action received)
        {
            // Declared first so the callback closure can re-arm the very timer it belongs to.
            System.Threading.Timer timer = null;
            // The single-argument constructor gives no due time, so the callback cannot fire
            // before timer is assigned; polling starts only with the Change call below.
            timer = new System.Threading.Timer(_ =>
            {
                try
                {
                    // Exceptions from the port or from received are swallowed, so one failure does
                    // not end polling.
                    if (port.IsOpen && port.BytesToRead > 0)
                    {
                        received();
                    }
                }
                catch
                {
                }
                finally
                {
                    try
                    {
                        // Re-arms as a one-shot only after the current callback has finished, so
                        // received never runs concurrently with itself. Once the timer is
                        // disposed, Change throws ObjectDisposedException, which is caught and
                        // ends the loop.
                        timer.Change(10, System.Threading.Timeout.Infinite);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            });
            timer.Change(10, System.Threading.Timeout.Infinite);
            return timer;
        }

        public static object WriteLogLock = new object();

        #region DataGridView to EXCEL

        /// <summary>
        /// 将带表头的记录集保存到Excel文件中；返回是否已保存（取消则为false）
        /// </summary>
        /// <param name="mDataView">DataView ：要导出到Excel的记录集</param>
        public static bool DataToExcel(DataGridView mDataView)
        {
            // Title and filter text come from the language pack; FilterIndex 1 preselects the .xls
            // filter, which is listed first.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog
            {
                Title = LanguagePack.GetLanguageText(37, "保存EXECL文件", null),
                Filter = string.Format("{0}(*.xls) |*.xls |{1}(*.*) |*.*", LanguagePack.GetLanguageText(38, "EXECL文件", null), LanguagePack.GetLanguageText(39, "所有文件", null)),
                FilterIndex = 1
            };

            // Cancelling or closing the dialog returns false with nothing written.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return false;

            SaveGridToExcel(mDataView, saveFileDialog1.FileName);
            return true;
        }

        /// <summary>
        /// 把表格的表头和各行写入新的Excel文件（已有的文件被替换）
        /// </summary>
        public static void SaveGridToExcel(DataGridView mDataView, string excelName)
        {
            // Deleting first makes CreateExcel, which returns early for an existing file, build a
            // fresh empty workbook, so old content never carries over.
            if (File.Exists(excelName))
            {
                File.Delete(excelName);
            }

            var colnamelist = new List<string>();
            // Columns are taken in collection order, not display order, and the same index
            // addresses each row's cells below.
            for (int i = 0; i < mDataView.Columns.Count; i++)
            {
                colnamelist.Add(mDataView.Columns[i].HeaderText);
            }

            CreateExcel(excelName);
            FileStream fsExcelTemplate = new FileStream(excelName, FileMode.Open, FileAccess.Read);
            HSSFWorkbook workbook = new HSSFWorkbook(fsExcelTemplate);
            ISheet sheet = workbook.GetSheetAt(0);

            // The sheet comes from a freshly created empty workbook, so writing starts from
            // the first row with the header texts.
            int rowindex = 0;
            // One style is created once and shared by every data cell; header cells keep the
            // default style.
            ICellStyle cellStyle = workbook.CreateCellStyle();
            cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            cellStyle.VerticalAlignment = VerticalAlignment.Center;
            cellStyle.FillBackgroundColor = HSSFColor.Red.Index;

            IRow headerRow = sheet.CreateRow(rowindex++);
            for (int i = 0; i < colnamelist.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(colnamelist[i]);
            }

            //输出内容
            foreach (DataGridViewRow dr in mDataView.Rows)
            {
                IRow dataRow = sheet.CreateRow(rowindex++);
                for (int i = 0; i < colnamelist.Count; i++)
                {
                    ICell cell = dataRow.CreateCell(i);
                    cell.CellStyle = cellStyle;
                    cell.SetCellType(CellType.String);
                    // A null cell value becomes "" through the concatenation, so blank rows, such
                    // as a grid's new-row line, export as empty strings.
                    string strText = dr.Cells[i].Value + string.Empty;

                    // Columns 16 to 18 get a 2.5 width factor when the interface language name
                    // contains "中文"; all other columns use 1.
                    float k = LanguagePack.LanguageName.Contains("中文") && i > 15 && i < 19 ? 2.5f : 1;
                    // ASCII encoding yields one byte per character, non-ASCII ones included, so
                    // this is character count × 280 × k, in units of 1/256 of a character width.
                    // For example, "12.5" in column 2 gives 4 × 280 = 1120, and in column 17 under
                    // Chinese it gives 2800.
                    var length = (int)((Encoding.ASCII.GetBytes(strText).Length) * 280 * k); //根据汉字或字母计算列宽
                    var width = sheet.GetColumnWidth(i);
                    if (length > width) //只增大不缩小
                    {
                        sheet.SetColumnWidth(i, length); //设置列宽
                    }

                    dataRow.Cells[i].SetCellValue(string.IsNullOrEmpty(strText) ? "" : strText);
                }
            }

            // The filled workbook replaces the empty one on disk through a second stream opened
            // for writing.
            FileStream fs = new FileStream(excelName, FileMode.Open, FileAccess.Write);
            workbook.Write(fs);
            fs.Dispose();
            fsExcelTemplate.Dispose();
        }

        //创建一个空的Excel文件
        private static void CreateExcel(string excelPath)
        {
            if (File.Exists(excelPath))
            {
                return;
            }
            var excelDir = Path.GetDirectoryName(excelPath);
            // Missing parent folders are created before the write.
            if (excelDir != null && !Directory.Exists(excelDir))
            {
                Directory.CreateDirectory(excelDir);
            }

            // Writes a workbook with one empty sheet, which SaveGridToExcel then reopens and
            // fills.
            IWorkbook workbook = new HSSFWorkbook();
            workbook.CreateSheet();
            try
            {
                FileStream file = File.OpenWrite(excelPath);
                workbook.Write(file);
                file.Close();
                file.Dispose();
            }
            catch (Exception ex)
            {
                // A write failure is only logged, so the caller's later open of the file is what
                // fails.
                Log.Instance.Println(Log.LogType.SYS, ex.Message);
            }
        }
        #endregion
    }
}
