/*
 * Static helpers for a WinForms UI that let any thread read or change forms and controls, plus
 * border painters for Paint events, an Excel password derivation and text-width measuring. Most
 * helpers follow one shape: if the control reports InvokeRequired, the method wraps itself in a
 * matching private delegate and calls Control.Invoke, which blocks the caller and runs the same
 * method again on the control's UI thread, where the else branch does the work. The class also
 * holds shared static state: StartActionType, which ShowFrmStarting advances, and MmList, which
 * LoadMmList replaces as a whole. A hidden private Form supplies a Graphics surface for text
 * measurement. Several setters swallow every exception, so a failed update passes without notice.
 */
using static ZenriRen.EnumObj;
using LanguagePack = MireRex.LanguagePack;
using FrmMsg = VelsaVex.FrmMsg;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace telreZo
{
    /// <summary>
    /// 界面辅助方法
    /// </summary>
    public static class UiMethod
    {
        /// <summary>
        /// Excle最大行数
        /// </summary>
        public const int SheetMaxRowCount = 100050;
        /// <summary>
        /// 启动动作  
        /// </summary>
        public static StartingActionType StartActionType = StartingActionType.LoadingStartFrm; 
        /// <summary>
        /// mm表
        /// </summary>
        public static List<ZenriRen.Mm> MmList = new List<ZenriRen.Mm>();

        /// <summary>
        /// 跳号字符
        /// </summary>
        public static List<Byte> SlpJDOSAJIFDSA = new List<byte>() { 33, 35, 36, 37, 38, 40, 41, 42, 43, 44, 45, 46, 48, 49, 50, 51, 52, 53,
            54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 91, 93, 94, 95 };
        /// <summary>
        /// 大写字母
        /// </summary>
        public static List<Byte> ALDSZJIDk = new List<byte>() { 65, 66, 67, 68, 69, 70, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 
            87, 88, 89, 90 };//跳G   
        /// <summary>
        /// 数字序号
        /// </summary>
        public static Dictionary<int, Byte> BitDic = new Dictionary<int, byte>() {{0,0x01},{1,0x02},{2,0x04},{3,0x08},{4,0x10},{5,0x20},
            { 6,0x40},{7,0x80}};
        /// <summary>
        /// 窗体实例
        /// </summary>
        private static readonly Form fm = new Form();


        /// <summary>
        /// 加载MM表
        /// </summary>
        public static void LoadMmList()
        {
            // Assigns a newly fetched list instead of filling the existing one, so any caller
            // still holding the previous MmList reference keeps the old entries.
            MmList = new LorroRix.MmDal().GetMmList();
        }

        /// <summary>
        /// 获取Excel加密密码
        /// </summary>
        /// <param name="mingPwd">输入明码</param>
        /// <returns></returns>
        public static string GetExcelPwd(string mingPwd)
        {
            // A null input throws NullReferenceException here. The empty string and inputs of one
            // to five characters fall through to the literal text "NULL", which is a four-letter
            // string and not a null reference.
            if (mingPwd.Length >= 6)//创建sheet时用
            {
                // The plain text is encrypted with the fixed key given here through the shared
                // Encryption instance; the format of the result depends on that class.
                string tempPwd = Encryption.Instance.EncryptDES(mingPwd, "telrezo8");
                // Strips every '+' and '/' from the encrypted text, keeps the five characters
                // starting at index 2 and upper-cases them. For example, if stripping leaves
                // "ab3xk9Qz", the result is "3XK9Q". At least seven characters must remain after
                // stripping, or Substring throws ArgumentOutOfRangeException to the caller.
                return tempPwd.Replace("+", "").Replace("/", "").Substring(2, 5).ToUpper();
            }
            return "NULL";
        }

        /// <summary>
        /// 获取文字最佳宽度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static int GetWordWidth(string str, Font ft)
        {
            try
            {
                // The Graphics comes from the private hidden form, so measuring does not depend on
                // any visible control.
                Graphics g = fm.CreateGraphics();
                // The measured width is padded by half and then truncated toward zero. For
                // example, a string measuring 80.4 pixels gives 120.6, which is returned as 120.
                int sheetX = (int)(g.MeasureString(str, ft).Width*1.5);
                g.Dispose();
                return sheetX;
            }
            catch (Exception)
            {
                // Any failure while measuring yields a fixed fallback width of 150.
                return 150;
            }
        }

        #region 多线程操作窗体
        /// <summary>
        /// Delegate with FrmActivate's signature, so the method can hand itself to Form.Invoke.
        /// </summary>
        private delegate void FrmActivateCallback(Form frm);
        /// <summary>
        /// 将Frm激活
        /// </summary>
        public static void FrmActivate(Form frm)
        {
            // InvokeRequired is true when the caller is not on the thread that created the form's
            // handle. The branch then marshals the call with Invoke, which waits until the UI
            // thread has run it; on that second pass the check is false and the form is activated
            // directly. The helpers below repeat this check-then-Invoke shape.
            if (frm.InvokeRequired)
            {
                FrmActivateCallback d = new FrmActivateCallback(FrmActivate);
                // The arguments travel as an object array in the delegate's parameter order; a
                // wrong count or type fails only at run time.
                frm.Invoke(d, new object[] { frm });
            }
            else
            {
                // Activate brings the form to the front and gives it focus when the application is
                // active.
                frm.Activate();
            }
        }

        private delegate void FrmTopCallback(Form frm, bool isTop);
        /// <summary>
        /// 将Frm置顶显示
        /// </summary>
        public static void FrmTop(Form frm, bool isTop)
        {
            if (frm.InvokeRequired)
            {
                FrmTopCallback d = new FrmTopCallback(FrmTop);
                frm.Invoke(d, new object[] { frm, isTop });
            }
            else
            {
                // True keeps the form above all windows that are not topmost; false releases it.
                frm.TopMost = isTop;
            }
        }

        private delegate void SetUrlCallback(LinkLabel lkLbl, string path);
        /// <summary>
        /// 设置连接
        /// </summary>
        public static void SetUrl(LinkLabel lkLbl, string path)
        {
            if (lkLbl.InvokeRequired)
            {
                SetUrlCallback d = new SetUrlCallback(SetUrl);
                lkLbl.Invoke(d, new object[] { lkLbl, path });
            }
            else
            {
                // Stores the path as the LinkData of a new link starting at character 0 with
                // length 0, then sets the fixed caption. A LinkClicked handler can read the path
                // back from the clicked link.
                lkLbl.Links.Add(0, 0, path);
                lkLbl.Text = "说明书";
            }
        }

        private delegate void ShowFrmStartingCallback(Form frm);
        /// <summary>
        /// 显示启动窗体
        /// </summary>
        public static void ShowFrmStarting(Form frm)
        {
            // The outer try swallows failures of the marshaling itself, such as Invoke on a form
            // whose handle is gone. The inner try swallows failures of showing or closing.
            try
            {
                if (frm.InvokeRequired)
                {
                    ShowFrmStartingCallback d = new ShowFrmStartingCallback(ShowFrmStarting);
                    frm.Invoke(d, new object[] { frm });
                }
                else
                {
                    try
                    {
                        // The form is shown and closed at once, so it appears only briefly.
                        frm.Show();
                        frm.Close();
                        // The 10 ms pause blocks the UI thread for a moment after the close,
                        // before the start-up state changes.
                        System.Threading.Thread.Sleep(10);
                        // Reached only when Show and Close both succeed; if either throws,
                        // StartActionType keeps its previous value.
                        UiMethod.StartActionType = ZenriRen.EnumObj.StartingActionType.ActiveMainFrm;
                    }
                    catch { }
                }
            }
            catch { }
        }

        private delegate void SetControlEnabledCallback(Control ctrl, bool bl);
        /// <summary>
        /// 设置窗体开启和关闭
        /// </summary>
        public static void SetControlEnabled(Control ctrl, bool bl = true)
        {
            if (ctrl.InvokeRequired)
            {
                SetControlEnabledCallback d = new SetControlEnabledCallback(SetControlEnabled);
                ctrl.Invoke(d, new object[] { ctrl, bl });
            }
            else
            {
                try
                {
                    // Exceptions from setting Enabled are swallowed, but the marshaling branch
                    // sits outside the try, so an Invoke failure still reaches the caller.
                    ctrl.Enabled = bl;
                }
                catch { }
            }
        }

        private delegate void SetControlWidthCallback(Control ctrl, int width);
        /// <summary>
        /// 设置控件宽度
        /// </summary>
        public static void SetControlWidth(Control ctrl, int width)
        {
            if (ctrl.InvokeRequired)
            {
                SetControlWidthCallback d = new SetControlWidthCallback(SetControlWidth);
                ctrl.Invoke(d, new object[] { ctrl, width });
            }
            else
            {
                try
                {
                    // WinForms may clamp the width to the control's MinimumSize and MaximumSize;
                    // any exception here is ignored.
                    ctrl.Width = width;
                }
                catch { }
            }
        }

        private delegate void SetControlFocuseCallback(Control ctrl);
        /// <summary>
        /// 获取焦点
        /// </summary>
        public static void SetControlFocuse(Control ctrl)
        {
            if (ctrl.InvokeRequired)
            {
                SetControlFocuseCallback d = new SetControlFocuseCallback(SetControlFocuse);
                ctrl.Invoke(d, new object[] { ctrl });
            }
            else
            {
                // Focus returns false and does nothing when the control cannot take focus, for
                // example when it is hidden or disabled; the result is discarded.
                ctrl.Focus();
            }
        }

        private delegate void TabControlPageAddRemoveCallback(TabControl tabc, TabPage tbpg, bool isAdd);
        /// <summary>
        /// 添加、移除TabPage
        /// </summary>
        public static void TabControlPageAddRemove(TabControl tabc, TabPage tbpg, bool isAdd)
        {
            if (tabc.InvokeRequired)
            {
                TabControlPageAddRemoveCallback d = new TabControlPageAddRemoveCallback(TabControlPageAddRemove);
                tabc.Invoke(d, new object[] { tabc, tbpg, isAdd });
            }
            else
            {
                if (isAdd)
                {
                    // Adds the page only when it is absent, so repeated calls with isAdd true
                    // never insert the same page twice.
                    if (!tabc.TabPages.Contains(tbpg))
                    {
                        tabc.TabPages.Add(tbpg);
                    }
                }
                else
                {
                    if (tabc.TabPages.Contains(tbpg))
                    {
                        // The selection is captured before removal, because after Remove the
                        // comparison could no longer tell whether this page had been selected.
                        bool contanin = (tabc.SelectedTab == tbpg);
                        tabc.TabPages.Remove(tbpg);
                        if (contanin)
                        {
                            // When the removed page was the one shown, the first remaining page is
                            // selected; removing a page that was not selected leaves the selection
                            // alone.
                            tabc.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        private delegate void SetControlVisibleCallBack(Control ctrl,bool isVisible);
        /// <summary>
        /// 设置窗体可见性
        /// </summary>
        public static void SetControlVisible(Control ctrl, bool isVisible = true)
        {
            if (ctrl.InvokeRequired) 
            {
                SetControlVisibleCallBack d = new SetControlVisibleCallBack(SetControlVisible);
                ctrl.Invoke(d, new object[] { ctrl, isVisible });
            }
            else
            {
                ctrl.Visible = isVisible;
                // Refresh invalidates and repaints at once, so the change shows before the calling
                // code continues.
                ctrl.Refresh();
            }
        }

        private delegate void LabelVisibleCallback(Label label, bool on);
        /// <summary>
        /// 设置label显示指示灯
        /// </summary>
        public static void SetLabelOnOff(Label label, bool on)
        {
            if (label.InvokeRequired)
            {
                LabelVisibleCallback d = new LabelVisibleCallback(SetLabelOnOff);
                label.Invoke(d, new object[] { label, on });
            }
            else
            {
                if (on)
                {
                    // The on state uses the system highlight colour and passes default text "开" to
                    // the language pack with id 599. The off state uses ControlDarkDark and passes
                    // "关" with id 600.
                    label.ForeColor = SystemColors.Highlight;
                    LanguagePack.GetLanguageText(599, "开", label);
                }
                else
                {
                    label.ForeColor = SystemColors.ControlDarkDark;
                    LanguagePack.GetLanguageText(600, "关", label);
                }
            }
        }

        private delegate void SetControlForeColorCallback(Control ctrl, Color color);
        /// <summary>
        /// 设置前景色
        /// </summary>
        public static void SetControlForeColor(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                SetControlForeColorCallback d = new SetControlForeColorCallback(SetControlForeColor);
                ctrl.Invoke(d, new object[] { ctrl, color });
            }
            else
            {
                ctrl.ForeColor = color;
            }
        }

        private delegate void SetControlBackColorCallback(Control ctrl, Color color);
        /// <summary>
        /// 设置背景色
        /// </summary>
        public static void SetControlBackColor(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                SetControlBackColorCallback d = new SetControlBackColorCallback(SetControlBackColor);
                ctrl.Invoke(d, new object[] { ctrl, color });
            }
            else
            {
                ctrl.BackColor = color;
            }
        }

        private delegate void SetControlTextCallBack(Control ctrl,string txt);
        /// <summary>
        /// 设置标题
        /// </summary>
        public static void SetControlText(Control ctrl,string txt)
        {
            // The whole body, including Invoke, is inside a try with an empty catch, so a failed
            // text update on either thread passes without notice.
            try
            {
                if (ctrl.InvokeRequired) 
                {
                    SetControlTextCallBack d = new SetControlTextCallBack(SetControlText);
                    ctrl.Invoke(d, new object[] { ctrl, txt });
                }
                else
                {
                    ctrl.Text = txt;
                }
            }
            catch { }

        }

        private delegate void SetPcitureBoxImgCallBack(PictureBox ctrl, Image img);
        /// <summary>
        /// 设置图片
        /// </summary>
        public static void SetPcitureBoxImg(PictureBox ctrl, Image img)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    SetPcitureBoxImgCallBack d = new SetPcitureBoxImgCallBack(SetPcitureBoxImg);
                    ctrl.Invoke(d, new object[] { ctrl, img });
                }
                else
                {
                    ctrl.Image = img;
                }
            }
            catch { }

        }

        private delegate void SetControlBackImgCallBack(Control ctrl, Image img);
        /// <summary>
        /// 设置背景图片
        /// </summary>
        public static void SetControlBackImg(Control ctrl, Image img)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    SetControlBackImgCallBack d = new SetControlBackImgCallBack(SetControlBackImg);
                    ctrl.Invoke(d, new object[] { ctrl, img });
                }
                else
                {
                    ctrl.BackgroundImage = img;
                }
            }
            catch { }

        }

        private delegate void SetControlTagCallBack(Control ctrl, string tag);
        /// <summary>
        /// 设置Tag
        /// </summary>
        public static void SetControlTag(Control ctrl, string tag)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    SetControlTagCallBack d = new SetControlTagCallBack(SetControlTag);
                    ctrl.Invoke(d, new object[] { ctrl, tag });
                }
                else
                {
                    // Tag receives the string itself; GetControlTag later turns it back into text.
                    ctrl.Tag = tag;
                }
            }
            catch { }

        }
        #endregion

        #region [WaitFrmForm 外框线] 
        /// <summary>
        /// 外框线
        /// </summary>
        public static void WaitForm_Paint(object sender, PaintEventArgs e)
        {
            // Paint handlers receive the control as sender; a sender that is not a Control is
            // ignored and nothing is drawn.
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                // Draws a one-pixel solid border on all four edges of the client area in the
                // system ActiveCaption colour, so the colour follows the Windows theme.
                ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle,
                   SystemColors.ActiveCaption, 1, ButtonBorderStyle.Solid,//左边
                   SystemColors.ActiveCaption, 1, ButtonBorderStyle.Solid,//上边
                   SystemColors.ActiveCaption, 1, ButtonBorderStyle.Solid,//右边
                   SystemColors.ActiveCaption, 1, ButtonBorderStyle.Solid);//底边
            }
        }
        #endregion

        #region [橙红panel外框线] 
        /// <summary>
        /// 橙红panel外框线
        /// </summary>
        public static void Panel_orangeRed(object sender, PaintEventArgs e)
        {
            
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                int thin = 0;
                // The border width depends on Tag. A Tag whose text is exactly "2" gives a 2-pixel
                // border; any other Tag, or none, gives 1 pixel. An int Tag of 2 also matches,
                // because ToString yields "2".
                if (ctrl.Tag != null && ctrl.Tag.ToString() == "2")
                {
                    thin = 2;
                }
                else
                {
                    thin = 1;
                }
                // Draws RGB 234, 68, 68 on all four sides at the chosen width.
                ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle,
                   Color.FromArgb(234, 68, 68), thin, ButtonBorderStyle.Solid,//左边
                   Color.FromArgb(234, 68, 68), thin, ButtonBorderStyle.Solid,//上边
                   Color.FromArgb(234, 68, 68), thin, ButtonBorderStyle.Solid,//右边
                   Color.FromArgb(234, 68, 68), thin, ButtonBorderStyle.Solid);//底边
            }

        }
        #endregion

        #region [蓝色panel外框线] 
        /// <summary>
        /// 蓝色panel外框线
        /// </summary>
        public static void Panel_Blue(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                // Same one-pixel frame as WaitForm_Paint, but in fixed DodgerBlue, which does not
                // follow the theme.
                ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle,
                   Color.DodgerBlue, 1, ButtonBorderStyle.Solid,//左边
                   Color.DodgerBlue, 1, ButtonBorderStyle.Solid,//上边
                   Color.DodgerBlue, 1, ButtonBorderStyle.Solid,//右边
                   Color.DodgerBlue, 1, ButtonBorderStyle.Solid);//底边
            }
        }
        #endregion

        #region [灰色panel外框线] 
        /// <summary>
        /// 灰色panel外框线
        /// </summary>
        public static void Panel_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle,
                   Color.Silver, 1, ButtonBorderStyle.Solid,//左边
                   Color.Silver, 1, ButtonBorderStyle.Solid,//上边
                   Color.Silver, 1, ButtonBorderStyle.Solid,//右边
                   Color.Silver, 1, ButtonBorderStyle.Solid);//底边
            }
        }
        #endregion

        #region [PaintCutImage] 
        /// <summary>
        /// 截图
        /// </summary>
        public static void Panel_PaintCutImage(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                // The 2-pixel red frame matches only Panel_orangeRed with Tag "2" in thickness;
                // every other painter here draws 1 pixel.
                ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle,
                    Color.Red, 2, ButtonBorderStyle.Solid,//左边
                    Color.Red, 2, ButtonBorderStyle.Solid,//上边
                    Color.Red, 2, ButtonBorderStyle.Solid,//右边
                    Color.Red, 2, ButtonBorderStyle.Solid);//底边
            }
        }
        #endregion

        #region [Panel_Paint_Nobuttom] 
        /// <summary>
        /// 灰色panel外框线
        /// </summary>
        public static void Panel_Paint_Nobuttom(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                // The bottom edge uses ButtonBorderStyle.None, so only the left, top and right
                // edges are drawn.
                ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle,
                   Color.Silver, 1, ButtonBorderStyle.Solid,//左边
                   Color.Silver, 1, ButtonBorderStyle.Solid,//上边
                   Color.Silver, 1, ButtonBorderStyle.Solid,//右边
                   Color.Silver, 1, ButtonBorderStyle.None);//底边
            }
        }
        #endregion

        #region [MessageBox 消息框]
        /// <summary>
        /// MessageBox 消息框
        /// </summary>
        /// <param name="parentFrm"></param>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        public static Form MessageBox(FrmMain parentFrm, string msg, string title = null)
        {
            try
            {
                // Off the UI thread, Invoke returns the dialog as an object, which is cast back to
                // Form. The calling thread stays blocked until the user closes the dialog, because
                // ShowDialog runs inside the marshaled call.
                if (parentFrm.InvokeRequired)
                {
                    MessageBoxCallBack d = new MessageBoxCallBack(MessageBox);
                    return (Form)parentFrm.Invoke(d, new object[] { parentFrm, msg, title });
                }
                else
                {
                    // The message form is owned by parentFrm, so it stays in front of the main
                    // form and is minimized with it.
                    FrmMsg frmMsg = new FrmMsg()
                    {
                        Owner = parentFrm,
                        Title = title,
                        Msg = msg
                    };
                    parentFrm.Activate();
                    // Records the dialog on the main form before showing it, so the main form can
                    // reach the dialog while it is open.
                    parentFrm.frmDialog = frmMsg;
                    // ShowDialog blocks until the dialog closes. The returned form is therefore
                    // already closed, though its properties can still be read.
                    frmMsg.ShowDialog();
                    return frmMsg;
                }
            }
            finally { }
        }
        /// <summary>
        /// The title default never applies at the Invoke site, since all three arguments are always
        /// passed in the array.
        /// </summary>
        private delegate Form MessageBoxCallBack(FrmMain parentFrm, string msg, string title = null);
        #endregion

        #region [控件字段赋值]
        /// <summary>
        /// 设置下标值
        /// </summary>
        public static void SetComboxSelectedIndex(ComboBox cmbx, int selectedIndex)
        {
            if (cmbx.InvokeRequired)
            {
                SetComboxSelectedIndexCallBack d = new SetComboxSelectedIndexCallBack(SetComboxSelectedIndex);
                cmbx.Invoke(d, new object[] { cmbx, selectedIndex });
            }
            else
            {
                // -1 clears the selection; an index outside -1 to Items.Count - 1 throws
                // ArgumentOutOfRangeException, which is not caught here.
                cmbx.SelectedIndex = selectedIndex;
            }
        }
        private delegate void SetComboxSelectedIndexCallBack(ComboBox cmbx, int selectedIndex);

        /// <summary>
        /// 设置选反正
        /// </summary>
        public static void SetCheckBoxChecked(CheckBox chkbx, bool ischecked)
        {
            if (chkbx.InvokeRequired)
            {
                SetCheckBoxCheckedCallBack d = new SetCheckBoxCheckedCallBack(SetCheckBoxChecked);
                chkbx.Invoke(d, new object[] { chkbx, ischecked });
            }
            else
            {
                chkbx.Checked = ischecked;
                // DoEvents handles pending window messages, such as the repaint caused by the
                // change, before returning. It can also run other queued event handlers
                // re-entrantly.
                Application.DoEvents(); 
            }
        }
        private delegate void SetCheckBoxCheckedCallBack(CheckBox chkbx, bool ischecked);

        public static void SetRadioChecked(RadioButton radioBtn, bool ischecked)
        {
            if (radioBtn.InvokeRequired)
            {
                SetRadioCheckedCallBack d = new SetRadioCheckedCallBack(SetRadioChecked);
                radioBtn.Invoke(d, new object[] { radioBtn, ischecked });
            }
            else
            {
                // With AutoCheck on, checking a radio button unchecks its siblings in the same
                // container.
                radioBtn.Checked = ischecked;
            }
        }
        private delegate void SetRadioCheckedCallBack(RadioButton radioBtn, bool ischecked);

        public static void SetComboBoxClear(ComboBox comboBox)
        {
            if (comboBox.InvokeRequired)
            {
                SetComboBoxClearCallback d = new SetComboBoxClearCallback(SetComboBoxClear);
                comboBox.Invoke(d, new object[] { comboBox});
            }
            else
            {
                comboBox.Items.Clear();
            }
        }
        private delegate void SetComboBoxClearCallback(ComboBox comboBox);

        public static void SetComboBoxItemAdd(ComboBox comboBox, string item)
        {
            if (comboBox.InvokeRequired)
            {
                SetComboBoxItemAddCallback d = new SetComboBoxItemAddCallback(SetComboBoxItemAdd);
                comboBox.Invoke(d, new object[] { comboBox, item });
            }
            else
            {
                // Items go to the end in call order unless the box is Sorted, in which case they
                // are inserted in sort order.
                comboBox.Items.Add(item);
            }
        }
        private delegate void SetComboBoxItemAddCallback(ComboBox comboBox,string item);

        public static void SetComboBoxSelectedItem(ComboBox comboBox,object value)
        {
            if (comboBox.InvokeRequired)
            {
                SetComboBoxSelectedItemCallback d = new SetComboBoxSelectedItemCallback(SetComboBoxSelectedItem);
                comboBox.Invoke(d, new object[] { comboBox, value });
            }
            else
            {
                comboBox.SelectedItem = value;
                // SelectionLength 0 removes the highlight over the edit text that selecting an
                // item leaves behind; Refresh then repaints at once.
                comboBox.SelectionLength = 0;
                comboBox.Refresh();
            }
        }
        private delegate void SetComboBoxSelectedItemCallback(ComboBox comboBox, object value);
        #endregion

        #region [控件获取Text]
        public static string GetControlTag(Control ctrl)
        {
            if (ctrl.InvokeRequired)
            {
                GetControlTagCallBack d = new GetControlTagCallBack(GetControlTag);
                // The marshaled result comes back as an object and is cast to string.
                return (string)ctrl.Invoke(d, new object[] {ctrl});
            }
            else
            {
                // Concatenating with "" turns a null Tag into "" and any other Tag into its
                // ToString text, so callers never get null.
                return ctrl.Tag + "";
            }
        }
        private delegate string GetControlTagCallBack(Control ctrl);

        public static string GetControlText(Control ctrl)
        {
            if (ctrl.InvokeRequired)
            {
                GetControlTextCallBack d = new GetControlTextCallBack(GetControlText);
                return (string)ctrl.Invoke(d, new object[] { ctrl});
            }
            else
            {
                // A null Text is returned as "", so callers never get null.
                return ctrl.Text??"";
            }
        }
        private delegate string GetControlTextCallBack(Control ctrl);

        public static bool GetControlBool(Control ctrl,int type)
        {
            if (ctrl.InvokeRequired)
            {
                GetControlBoolCallBack d = new GetControlBoolCallBack(GetControlBool);
                return (bool)ctrl.Invoke(d, new object[] { ctrl, type});
            }
            else
            {
                // Type 0 reads Enabled; any other value, negatives included, reads Visible.
                // Visible reports false when any parent is hidden, even if the control's own flag
                // is set.
                if (type == 0)
                {
                    return ctrl.Enabled;
                }
                else
                {
                    return ctrl.Visible;
                }
            }

        }
        private delegate bool GetControlBoolCallBack(Control ctrl, int type);

        public static int GetComboxItemCount(ComboBox ctrl)
        {
            if (ctrl.InvokeRequired)
            {
                GetComboxItemCountCallBack d = new GetComboxItemCountCallBack(GetComboxItemCount);
                return (int)ctrl.Invoke(d, new object[] { ctrl});
            }
            else
            {
                return ctrl.Items.Count;
            }
        }
        private delegate int GetComboxItemCountCallBack(ComboBox ctrl);

        public static string GetComboxSelectedItem(ComboBox cmbx)
        {
            if (cmbx.InvokeRequired)
            {
                GetComboxSelectedItemCallBack d = new GetComboxSelectedItemCallBack(GetComboxSelectedItem);
                return (string)cmbx.Invoke(d, new object[] { cmbx});
            }
            else
            {
                // No selection gives "" instead of null; otherwise the result is the item's
                // ToString text.
                return cmbx.SelectedItem + "";
            }
        }
        private delegate string GetComboxSelectedItemCallBack(ComboBox cmbx);

        public static void ComboxItemClear(ComboBox cmbx)
        {
            if (cmbx.InvokeRequired)
            {
                ComboxItemClearCallBack d = new ComboxItemClearCallBack(ComboxItemClear);
                cmbx.Invoke(d, new object[] { cmbx});
            }
            else
            {
                cmbx.Items.Clear();
            }
        }
        private delegate void ComboxItemClearCallBack(ComboBox cmbx);

        public static void ComboxItemAdd(ComboBox cmbx, object itm)
        {
            if (cmbx.InvokeRequired)
            {
                ComboxItemAddCallBack d = new ComboxItemAddCallBack(ComboxItemAdd);
                cmbx.Invoke(d, new object[] { cmbx, itm });
            }
            else
            {
                cmbx.Items.Add(itm);
            }
        }
        private delegate void ComboxItemAddCallBack(ComboBox cmbx, object itm);

        public static void ComboxItemAddRange(ComboBox cmbx, object[] itm)
        {
            if (cmbx.InvokeRequired)
            {
                ComboxItemAddRangeCallBack d = new ComboxItemAddRangeCallBack(ComboxItemAddRange);
                cmbx.Invoke(d, new object[] { cmbx, itm });
            }
            else
            {
                // Clears first, so the array replaces the current items instead of being appended.
                // A null array throws ArgumentNullException after the list has already been
                // emptied.
                cmbx.Items.Clear();
                cmbx.Items.AddRange(itm);
            }
        }
        private delegate void ComboxItemAddRangeCallBack(ComboBox cmbx, object[] itm);
        #endregion
    }
}
