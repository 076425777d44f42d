/*
 * Builds and refreshes the battery management system (BMS) monitoring screen. One-time setup fills
 * the pack and cell-count selectors and attaches a shared paint handler to many panels. Other
 * parts open and close the serial port, map a response byte to localized text, and create the
 * per-cell voltage and temperature controls at runtime. Those creators marshal onto the UI thread
 * and name each control with a numeric suffix. ShowMonitorInfoToUi copies one pack's data under
 * UiLock, then finds those controls by the same names to write values and alarm colours. Controls
 * that were never created are skipped. IsUi_Refreshing stays true for the duration of each
 * refresh.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using MireRex;
using ZenriRen;
using CommonMethod = MireRex.CommonMethod;
using EnumObj = MireRex.EnumObj;
using ObjectCopy = MireRex.ObjectCopy;
using System.Drawing;
using NPOI.HSSF.Util;

namespace VelsaVex
{
    public partial class Form1
    {
        #region BMS

        #region UI

        /// <summary>
        /// Sets startup selections and fills the combo boxes that depend on MaxPack and
        /// VcellsBoxCount. MaxPack must be at least 1, because the pack lists are selected at index
        /// 0 right after they are filled, and selecting an index in an empty list throws.
        /// </summary>
        private void UIinit()
        {

            // Hides both scrollbars of the cell-voltage panel here; CreateVoltControlList later
            // turns on AutoScroll once it adds rows.
            panel1.VerticalScroll.Visible = false;
            panel1.HorizontalScroll.Visible = false;
            // Selects the first designer-defined interval entry; the list must already contain at
            // least one item.
            cmbInterval.SelectedIndex = 0;

            pnlProgressBar.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            label181.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);

            // Selects the fourth entry of the designer-filled baud rate list, so that list needs
            // at least four items.
            cmbBaudRate.SelectedIndex = 3;

            // Adds the pack numbers as strings, from 1 to MaxPack. For example, MaxPack = 3 gives
            // "1","2","3", and index 0 then selects pack "1" in both the start and end boxes.
            for (int i = 1; i <= MaxPack; i++)
            {
                CmbxPackStart.Items.Add(i.ToString());
                CmbxPackEnd.Items.Add(i.ToString());
            }
            CmbxPackStart.SelectedIndex = 0;
            CmbxPackEnd.SelectedIndex = 0;


            //Unify 样式      
            textBox1.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);

            // Each of these containers gets the same CommonMethod.Panel_Paint handler, so their
            // border or background drawing is defined in one place.
            panel18.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel10.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tabpgParamsSetting.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);

            tableLayoutPanel19.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel20.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel21.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel22.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel23.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel24.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel25.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel26.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel27.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
            tableLayoutPanel28.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);

            tableLayoutPanel30.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);
           

            // Clearing first keeps a repeated UIinit from appending duplicate entries.
            cmbxBattNum.Items.Clear();
            // Fills in descending order with int items, so VcellsBoxCount = 16 gives 16, 15, … 1,
            // with the largest count on top.
            for (int i = VcellsBoxCount; i >= 1; i--)
            {
                cmbxBattNum.Items.Add(i);
            }
            // Shows at most ten entries at once; IntegralHeight false keeps the list height from
            // snapping to whole items.
            cmbxBattNum.MaxDropDownItems = 10;
            cmbxBattNum.IntegralHeight = false;
        }
        #endregion

        #region 串口
        /// <summary>
        /// 关闭串口
        /// </summary>
        private void SerialPortClose()
        {
            // Any exception from Close is swallowed, so the caller gets no signal when closing
            // fails.
            try
            {
                // The IsOpen check skips Close on a port that is already closed.
                if (Bms_SerialPort.IsOpen) Bms_SerialPort.Close();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Applies ComName and Baudrate and then opens the port. It returns true and sets
        /// IsPortOpened on success. On any exception it returns false, clears IsPortOpened and
        /// copies the exception message into errMsg. errMsg is left untouched on success. If the
        /// port is already open, assigning PortName throws, so the call reports failure with that
        /// message.
        /// </summary>
        private bool SerialPortOpen(ref string errMsg)
        {
            try
            {
                Bms_SerialPort.PortName = ComName;
                Bms_SerialPort.BaudRate = Baudrate;
                Bms_SerialPort.Open();
                IsPortOpened = true;

                return true;
            }
            catch (Exception e)
            {
                IsPortOpened = false;
                errMsg = e.Message;
                return false;
            }
        }
        #endregion

        #region 数据处理方法

        /// <summary>
        /// 根据RTN响应码获取提示信息
        /// </summary>
        /// <param name="rtn"></param>
        /// <returns></returns>
        internal static string GetMsgByRTN(Byte rtn)
        {
            // Maps the response byte to a localized message, taking a language id plus the
            // fallback Chinese text. For example, 0x09 gives the write-error text. Bytes not
            // listed, such as 0x07, 0x08 or 0xFF, return an empty string, so callers can tell
            // unknown codes by emptiness.
            switch (rtn)
            {
                case 0x00:
                    return LanguagePack.GetLanguageText(99, "完成");
                case 0x01:
                    return LanguagePack.GetLanguageText(15, "版本错误");
                case 0x02:
                    return LanguagePack.GetLanguageText(16, "数据信息校验和错误");
                case 0x03:
                    return LanguagePack.GetLanguageText(17, "数据信息校验码错误");
                case 0x04:
                    return LanguagePack.GetLanguageText(18, "命令无效");
                case 0x05:
                    return LanguagePack.GetLanguageText(19, "命令格式错误");
                case 0x06:
                    return LanguagePack.GetLanguageText(20, "无效数据");
                case 0x09:
                    return LanguagePack.GetLanguageText(21, "写入错误");
                case 0x90:
                    return LanguagePack.GetLanguageText(22, "ADR错误");
                case 0x91:
                    return LanguagePack.GetLanguageText(23, "通信错误");
                default:
                    return "";
            }
        }

        #endregion

        #region TableLayoutPanelHelper
        /// <summary>
        /// Has the same signature as TableLayoutPanelAddChild, so the method can pass itself to
        /// Invoke.
        /// </summary>
        private delegate void TableLayoutPanelAddChildCallBack(TableLayoutPanel parentControl, Control control, int atColunmIndex, int atRowIndex);
        /// <summary>
        /// 本函数是因为线程同步问题(单线程GUI)，只能给parent控件添加子控件
        /// <para>本函数确保控件添加在主线程</para>        
        /// </summary>
        /// <param name="parentControl"></param>
        /// <param name="control"></param>
        /// <param name="atColunmIndex"></param>
        /// <param name="atRowIndex"></param>
        private void TableLayoutPanelAddChild(TableLayoutPanel parentControl, Control control, int atColunmIndex, int atRowIndex)
        {
            // InvokeRequired is true on a thread other than the one that created the panel. Invoke
            // then blocks the caller while the same method runs again on the UI thread, where it
            // takes the else branch.
            if (parentControl.InvokeRequired)
            {
                TableLayoutPanelAddChildCallBack d = new TableLayoutPanelAddChildCallBack(TableLayoutPanelAddChild);
                parentControl.Invoke(d, new object[] { parentControl, control, atColunmIndex, atRowIndex });

            }
            else
            {

                // Places the control in the given column and row cell of the table layout.
                parentControl.Controls.Add(control, atColunmIndex, atRowIndex);
            }
        }

        #endregion

        #region CreateVoltControlList
        /// <summary>
        /// Lets CreateVoltControlList re-invoke itself through Control.Invoke.
        /// </summary>
        private delegate void CreateVoltListCallBack(int voltCount);
        /// <summary>
        /// Lays out one label, read-only text box and balance label per cell in two columns of
        /// 27-pixel rows. Odd cell numbers go in the left column and even ones in the right. When
        /// called off the UI thread, it runs synchronously on the UI thread through Invoke. Any
        /// exception during creation is swallowed, which leaves the panel with however many rows
        /// were built.
        /// </summary>
        private void CreateVoltControlList(int voltCount)
        {
            if (panel1.InvokeRequired)
            {
                CreateVoltListCallBack d = new CreateVoltListCallBack(CreateVoltControlList);
                panel1.Invoke(d, new object[] { voltCount });

            }
            else
            {
                Int32 ypos = 0;
                try
                {
                    panel1.AutoScroll = true;

                    // The row count m is voltCount rounded up to a whole number of pairs. For
                    // example, voltCount = 5 gives All = 2, remain = 1 and m = 3. voltCount = 0
                    // gives m = 0, so nothing is created and no language pass runs.
                    int All = voltCount / 2;
                    int remain;
                    if (voltCount % 2 == 0)
                        remain = 0;
                    else
                        remain = 1;

                    int m = All + remain;

                    for (int i = 1; i <= m; i++)
                    {
                        // ypos grows before any control is placed, so the first row sits at y =
                        // 27.
                        ypos += 27;
                        for (int j = 0; j <= 1; j++)
                        {
                            // Cell number a = 2i − 1 for j = 0 and 2i for j = 1. For example, row
                            // i = 3 yields cells 5 and 6.
                            int x = 2 * i;
                            int y;
                            if (j != 0)
                                y = 0;
                            else
                                y = 1;
                            int a = x - y;
                            // An odd cell number selects the left-column x positions (23/129/200),
                            // and an even one selects the right column (250/351/421).
                            Boolean flagCell = (a % 2) == 1;

                            // The Tag is the search key the language pack uses to relocalize this
                            // label. The label sits 4 pixels below its text box so the text lines
                            // up vertically.
                            Label lbl = new Label
                            {
                                AutoSize = false,
                                Tag = this.Name + ".lblVoltCell|" + a,
                                Name = "lblVoltCell" + a,
                                TabIndex = 0,
                                TextAlign = ContentAlignment.TopRight,
                                Location = new Point(flagCell ? 23 : 250, (ypos + 4))
                            };
                            // Fetches the generic "lblVoltCell|N" entry and formats it with the
                            // cell number to produce the per-cell caption.
                            string str = LanguagePack.GetLanguageEntityBySearchName(this.Name + ".lblVoltCell|N").Text;
                            lbl.Text = string.Format(str, a);


                            // The name "cell_TextBox"+a is the key ShowMonitorInfoToUi searches
                            // for when writing voltages and alarm colours.
                            TextBox txtCell = new TextBox
                            {
                                Name = "cell_TextBox" + a,
                                ReadOnly = true,
                                Size = new Size(67, 23),
                                Font = new Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134))),
                                TextAlign = HorizontalAlignment.Center,
                                Text = "",
                                BorderStyle = BorderStyle.FixedSingle,
                                Location = new Point(flagCell ? 129 : 351, ypos)
                            };

                            Label lbl2 = new Label
                            {
                                Name = "lblBalance" + a,
                                AutoSize = true,
                                Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134))),
                                ForeColor = SystemColors.ControlDarkDark,
                                Text = "均衡",
                                TextAlign = ContentAlignment.TopCenter,
                                Location = new Point(flagCell ? 200 : 421, ypos)
                            };
                            // Replaces the initial "均衡" text with language entry 600 ("关"), the
                            // same off-state text the refresh shows when a cell is not balancing.
                            LanguagePack.GetLanguageText(600, "关", lbl2);


                            panel1.Controls.Add(lbl);
                            panel1.Controls.Add(txtCell);
                            panel1.Controls.Add(lbl2);

                            // Stops at the last requested cell. With voltCount = 5, the break
                            // happens at a = 5, so no cell 6 is created in the right column of row
                            // 3. The language pass over all panel1 controls runs only here, once.
                            if (a >= voltCount)
                            {
                                LanguagePack.LanguageShowToUi(this, panel1.Controls, false);

                                break;
                            }
                        }
                        // Every second row and at the final row, DoEvents lets the form repaint
                        // and process messages while a long list is built. At the final row the
                        // panel is scrolled back to the top.
                        if ((i % 2 == 0) || (i >= m))
                        {  //控件刷新，控制占比
                            if (i >= m)
                            {
                                panel1.VerticalScroll.Value = panel1.VerticalScroll.Minimum;
                            }
                            Application.DoEvents();
                        }
                    }
                }
                catch
                {
                }

            }
        }
        #endregion

        #region CreateTempControls
        /// <summary>
        /// Lets CreateTempControls re-invoke itself through Control.Invoke.
        /// </summary>
        private delegate void CreateTempControlsCallBack(int tempCount);
        /// <summary>
        /// Lays out temperature controls in two columns of 25-pixel rows inside panelTempAll,
        /// starting at y = 83. The running counter n numbers them 1 to tempCount. The thread check
        /// uses panel1, not panelTempAll.
        /// </summary>
        private void CreateTempControls(int tempCount)
        {
            if (panel1.InvokeRequired)
            {
                CreateTempControlsCallBack d = new CreateTempControlsCallBack(CreateTempControls);
                panel1.Invoke(d, new object[] { tempCount });
            }
            else
            {
                Int32 yh = 83;
                // tempCount / 2 is integer division, so rows is the count rounded up to pairs. For
                // example, tempCount = 5 gives 2 + 1 = 3 rows; on row 3, n reaches 6 at j = 2 and
                // the inner loop stops.
                Single rows = tempCount / 2 + tempCount % 2;
                Int32 n = 0;
                for (int i = 1; i <= rows; i++)
                {
                    for (Int32 j = 1; j <= 2; j++)
                    {
                        n++;
                        if (n > tempCount)
                        {
                            break;
                        }

                        Label lbl1 = new Label();
                        TextBox txt1 = new TextBox();
                        // The Tag and the "lblTemp|N" template follow the same localization
                        // pattern as the voltage labels.
                        lbl1.Name = "lblTemp" + n;
                        lbl1.Tag = this.Name + ".lblTemp|" + n;
                        string str = LanguagePack.GetLanguageEntityBySearchName(this.Name + ".lblTemp|N").Text;
                        lbl1.Text = string.Format(str, n);
                        lbl1.Size = new Size(71, 17);
                        lbl1.Location = new Point(((j == 1) ? -5 : 155), (yh + 4));
                        lbl1.TextAlign = ContentAlignment.MiddleRight;

                        txt1.TextAlign = HorizontalAlignment.Right;
                        // The name "temp_TextBox"+n is the key the refresh uses to write each
                        // temperature and its alarm colour.
                        txt1.Name = "temp_TextBox" + n;
                        txt1.BorderStyle = BorderStyle.FixedSingle;
                        txt1.ReadOnly = true;
                        txt1.Size = new Size(54, 23);
                        txt1.TextAlign = HorizontalAlignment.Center;
                        txt1.Location = new Point(((j == 1) ? 70 : 228), yh);

                        Label lbl2 = new Label
                        {
                            Name = "lblUnit" + n,
                            AutoSize = true,
                            Margin = new Padding(0, 0, 3, 0),
                            Size = new Size(MaxPack, 14),
                            Text = "℃",
                            Location = new Point(((j == 1) ? 123 : 280), yh + 4)
                        };

                        // Controls are added to panelTempAll, which is also where
                        // ShowMonitorInfoToUi searches for them.
                        panelTempAll.Controls.Add(lbl1);
                        panelTempAll.Controls.Add(txt1);
                        panelTempAll.Controls.Add(lbl2);


                    }
                    yh += 25;
                }
            }
        }
        #endregion

        #region 从BMS获取数据并更新UI

        /// <summary>
        /// Writes a snapshot of pack displayPack into the form. There is no catch, so a missing key
        /// in PackDic or any other exception propagates to the caller after the finally block
        /// resets IsUi_Refreshing.
        /// </summary>
        private void ShowMonitorInfoToUi(int displayPack)
        {
            try
            {
                // The flag is raised before the early return, and the finally block still clears
                // it when monitoring is stopped.
                IsUi_Refreshing = true;

                if (!IsMonitorStarted) return;
             
                PackInfo monitorData = new PackInfo();
                // The pack is deep-copied while UiLock is held, so the rest of the refresh reads a
                // snapshot that other holders of UiLock cannot change halfway through.
                lock (UiLock)
                {
                    monitorData = (PackInfo)ObjectCopy.Copy(MonitorData_Ui.PackDic[displayPack]);
                }
                FollowBoxCounts(monitorData);

                // Values are shown only when communication is normal and the serial-number,
                // version, analog and alarm reads have all finished. Otherwise value fields show
                // "--", and the cell and temperature boxes get alarm level 0x00.
                Boolean isSelected = CommStatus == EnumObj.CommunitcationStatus.Normal
                    && monitorData.IsSn_Finished
                    && monitorData.IsVersion_Finished
                    && monitorData.IsAnalog_Finished
                    && monitorData.IsAlarm_Finished;

                // Insulation-resistance fields appear only for the XZ_V1_0, SP_V1_0 and SP_V1_1
                // protocols. Their unit reads "KΩ" for SP_V1_1 and "Ω/V" for the other two.
                Boolean isVisible_lab21 = BmsProtocolCode == SurportProtocol_XZ_V1_0 ||
                                            BmsProtocolCode == SurportProtocol_SP_V1_0 ||
                                            BmsProtocolCode == SurportProtocol_SP_V1_1;

                CommonMethod.SetControlVisible(label21, isVisible_lab21);
                CommonMethod.SetControlVisible(textBox17, isVisible_lab21);
                CommonMethod.SetControlVisible(label23, isVisible_lab21);
                CommonMethod.SetControlText(label23, BmsProtocolCode == SurportProtocol_SP_V1_1 ? "KΩ" : "Ω/V");
                CommonMethod.SetControlVisible(label22, isVisible_lab21);
                CommonMethod.SetControlVisible(textBox18, isVisible_lab21);
                CommonMethod.SetControlVisible(label24, isVisible_lab21);
                CommonMethod.SetControlText(label24, BmsProtocolCode == SurportProtocol_SP_V1_1 ? "KΩ" : "Ω/V");


                Boolean isVisible_lab9 = BmsProtocolCode == SurportProtocol_UN_V1_3 ||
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
                                         BmsProtocolCode == SurportProtocol_LG_V1_1;

                CommonMethod.SetControlVisible(label9, isVisible_lab9);

                // groupBox4 and grpCanPver get opposite visibility, so exactly one of them is
                // shown for any protocol code.
                Boolean isVisible_grpCanVer = BmsProtocolCode == SurportProtocol_UN_V1_4 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_5 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_6 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_7 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_8 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_9 ||
                                            BmsProtocolCode == SurportProtocol_YY_V1_0 ||
                                            BmsProtocolCode == SurportProtocol_LG_V1_0 ||
                                            BmsProtocolCode == SurportProtocol_LG_V1_1;

                CommonMethod.SetControlVisible(groupBox4, isVisible_grpCanVer);
                CommonMethod.SetControlVisible(grpCanPver, !isVisible_grpCanVer);


                Boolean isVisible_grpLG = BmsProtocolCode == SurportProtocol_LG_V1_0 ||
                                            BmsProtocolCode == SurportProtocol_LG_V1_1;

                CommonMethod.SetControlVisible(groupBox6, isVisible_grpLG);


                Boolean isVisible_yy_tabpage7 = BmsProtocolCode == SurportProtocol_YY_V1_0;
                LoadTabPage(tabPage7, isVisible_yy_tabpage7);

                Boolean isVisible_yy_grpshowTemp = BmsProtocolCode == SurportProtocol_YY_V1_0;
                CommonMethod.SetControlVisible(groupBox9, isVisible_yy_grpshowTemp);

                Boolean isVisible_yy_grpspacecurrent = BmsProtocolCode == SurportProtocol_YY_V1_0;
                CommonMethod.SetControlVisible(groupBox10, isVisible_yy_grpspacecurrent);

                Boolean isVisible_lab41 = BmsProtocolCode == SurportProtocol_UN_V1_6 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_7 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_8 ||
                                            BmsProtocolCode == SurportProtocol_UN_V1_9;
                CommonMethod.SetControlVisible(label42, isVisible_lab41);
                CommonMethod.SetControlVisible(textBox19, isVisible_lab41);
                CommonMethod.SetControlVisible(label46, isVisible_lab41);

                CommonMethod.SetControlText(txtAdr, isSelected ? Adr_fromBMS : "--");
                CommonMethod.SetControlText(lblBarcode, isSelected ? monitorData.BmsSn_analog : "--");
                CommonMethod.SetControlText(lblPackSn, isSelected ? monitorData.PackSn_analog : "--");
                CommonMethod.SetControlText(lblVersion, isSelected ? monitorData.Version_analog : "--");

                // Control lookups are non-recursive (false), so the cell boxes and balance labels
                // must be direct children of panel1. A cell number with no control is skipped.
                for (Int32 i = 1; i <= VcellsBoxCount; i++)
                {
                    Control[] controls = panel1.Controls.Find("cell_TextBox" + i.ToString(), false);
                    if (controls.Length > 0)
                    {
                        Control control = controls[0];
                        CommonMethod.SetControlText(control, isSelected && monitorData.CellVoltDic_analog.ContainsKey(i) ? monitorData.CellVoltDic_analog[i] + "" : "--");
                    }

                    Control[] ctnls = panel1.Controls.Find("lblBalance" + i.ToString(), false);//均衡
                    if (ctnls.Length > 0)
                    {
                        if (isSelected && monitorData.BalanceStatusDic_alarm.ContainsKey(i))
                        {
                            Boolean flag = monitorData.BalanceStatusDic_alarm[i];
                            // A balancing cell shows entry 599 in the highlight colour; a
                            // non-balancing cell shows entry 600 in dark grey. The Single cast
                            // selects the float-id overload, which also takes ids such as 598.4
                            // further down.
                            LanguagePack.GetLanguageText(flag ? (Single)599 : (Single)600, "均衡", ctnls[0]);
                            CommonMethod.SetControlForeColor(ctnls[0], flag ? SystemColors.Highlight : SystemColors.ControlDarkDark);

                        }
                        else
                        {
                            LanguagePack.GetLanguageText((Single)600, "", ctnls[0]);
                            CommonMethod.SetControlForeColor(ctnls[0], SystemColors.ControlDarkDark);
                        }
                    }
                }


                // An index of 0 means no max or min cell was found, so both its index and its
                // value show "--" even while the data is selected.
                CommonMethod.SetControlText(TxtVmax_index, isSelected && monitorData.MaxCell_index > 0 ? monitorData.MaxCell_index + "" : "--");
                CommonMethod.SetControlText(TxtVmax_value, isSelected && monitorData.MaxCell_index > 0 ? monitorData.MaxCell_value + "" : "--");
                CommonMethod.SetControlText(TxtVmin_index, isSelected && monitorData.MinCell_index > 0 ? monitorData.MinCell_index + "" : "--");
                CommonMethod.SetControlText(TxtVmin_value, isSelected && monitorData.MinCell_index > 0 ? monitorData.MinCell_value + "" : "--");
                // The spread is the absolute difference of the max and min cell values. For
                // example, max 3350 and min 3320 give 30. It is computed on every refresh but
                // shown only when isSelected is true.
                Int32 vdiff = Math.Abs(monitorData.MaxCell_value - monitorData.MinCell_value);
                CommonMethod.SetControlText(TxtVdiff, !isSelected ? "--" : vdiff + "");

                CommonMethod.SetControlText(Txt_Tmax_Index, !isSelected ? "--" : monitorData.MaxT_index + "");
                // Temperatures are formatted with one decimal place ("f1").
                CommonMethod.SetControlText(Txt_Tmax_Value, !isSelected ? "--" : monitorData.MaxT_value.ToString("f1") + "");
                CommonMethod.SetControlText(Txt_Tmin_Index, !isSelected ? "--" : monitorData.MinT_index + "");
                CommonMethod.SetControlText(Txt_Tmin_Value, !isSelected ? "--" : monitorData.MinT_value.ToString("f1") + "");
                CommonMethod.SetControlText(Txt_T_Diff, !isSelected ? "--" : monitorData.Diff_T.ToString("f1") + "");

                CommonMethod.SetControlText(temp_MOS, isSelected ? monitorData.MosT.ToString("f1") : "--");
                CommonMethod.SetControlText(temp_Env, isSelected ? monitorData.EnvT.ToString("f1") : "--");
                for (Int32 i = 1; i <= TcellsBoxCount; i++)
                {
                    String str = isSelected && monitorData.CellTempDic_analog.ContainsKey(i) ? monitorData.CellTempDic_analog[i].ToString("f1") + "" : "--";
                    Control[] controls = panelTempAll.Controls.Find("temp_TextBox" + i.ToString(), false);
                    if (controls.Length > 0) CommonMethod.SetControlText(controls[0], str);
                }

                // The direction colours use the current value even when isSelected is false.
                // label8 lights for a positive current and label10 for a negative one; at zero
                // both are dark.
                CommonMethod.SetControlText(textBox2, isSelected ? monitorData.Current_analog.ToString("f2") : "--");
                if (monitorData.Current_analog > 0)
                {
                    CommonMethod.SetLabelColor(label8, SystemColors.Highlight);
                    CommonMethod.SetLabelColor(label10, SystemColors.ControlDarkDark);
                }
                else if (monitorData.Current_analog == 0)
                {
                    CommonMethod.SetLabelColor(label8, SystemColors.ControlDarkDark);
                    CommonMethod.SetLabelColor(label10, SystemColors.ControlDarkDark);
                }
                else if (monitorData.Current_analog < 0)
                {
                    CommonMethod.SetLabelColor(label8, SystemColors.ControlDarkDark);
                    CommonMethod.SetLabelColor(label10, SystemColors.Highlight);
                }

                CommonMethod.SetControlText(textBox1, isSelected ? monitorData.TotalVolt_analog.ToString("f2") : "--");
                CommonMethod.SetControlText(textBox19, isSelected ? monitorData.LOAD_TotalVolt_analog.ToString("f1") : "--");
                CommonMethod.SetControlText(textBox5, isSelected ? monitorData.RemainingCapacity_analog + "" : "--");
                CommonMethod.SetControlText(textBox6, isSelected ? monitorData.FullyCapacity_analog + "" : "--");
                CommonMethod.SetControlText(textBox7, isSelected ? monitorData.Cycle_analog + "" : "--");
                CommonMethod.SetControlText(textBox3, isSelected ? monitorData.Soc_analog + "" : "--");
                CommonMethod.SetControlText(textBox4, isSelected ? monitorData.Soh_analog + "" : "--");
                CommonMethod.SetControlText(textBox17, isSelected ? monitorData.Positive_Insulation_Resistance + "" : "--");
                CommonMethod.SetControlText(textBox18, isSelected ? monitorData.Negative_Insulation_Resistance + "" : "--");


                // A second pass colours each cell box by its alarm byte. A cell with no entry, or
                // unselected data, gets level 0x00.
                for (Int32 i = 1; i <= VcellsBoxCount; i++)
                {
                    Control[] controls = panel1.Controls.Find("cell_TextBox" + i.ToString(), false);
                    if (controls.Length < 1) { continue; }
                    TextBox txt = controls[0] as TextBox;
                    Byte typeAlarm = 0x00;
                    if (isSelected && monitorData.VoltAlarmTypeDic_alarm.ContainsKey(i))
                    {
                        typeAlarm = monitorData.VoltAlarmTypeDic_alarm[i];
                    }
                    SetBoxAlarmColor(txt, typeAlarm);
                }

                Byte typeAlarmEnvT = isSelected ? monitorData.EnvT_alarm : (Byte)0x00;
                SetBoxAlarmColor(temp_Env, typeAlarmEnvT);

                Byte typeAlarmMosT = isSelected ? monitorData.MosT_alarm : (Byte)0x00;
                SetBoxAlarmColor(temp_MOS, typeAlarmMosT);
                for (Int32 i = 1; i <= TcellsBoxCount; i++)
                {
                    String boxName = "temp_TextBox" + i.ToString();
                    Control[] controls = panelTempAll.Controls.Find(boxName, false);
                    if (controls.Length > 0)
                    {
                        TextBox txt = controls[0] as TextBox;

                        Byte typeAlarm = 0x00;
                        if (isSelected && monitorData.TempAlarmTypeDic_alarm.ContainsKey(i))
                        {
                            typeAlarm = monitorData.TempAlarmTypeDic_alarm[i];
                        }
                        SetBoxAlarmColor(txt, typeAlarm);
                    }
                }

                // Charging or discharging current alarm level 2 turns the current box OrangeRed,
                // and any other level restores the normal colour. Unlike the cell boxes, this
                // check and the total-voltage colour below use the snapshot without checking
                // isSelected.
                if (monitorData.ChargingCurrent_alarm == 2 || monitorData.DischargingCurrent_alarm == 2)
                {
                    CommonMethod.SetTextBoxColor(textBox2, Color.OrangeRed, true);
                }
                else
                {
                    CommonMethod.SetTextBoxColor(textBox2, SystemColors.Control, true);
                }
                SetBoxAlarmColor(textBox1, monitorData.TotalVolt_alarm);

                // An empty warning, protection or failure string is shown as language entry 74
                // ("无") instead of a blank box.
                String str0 = LanguagePack.GetLanguageText(74, "无");
                String str_warn = (String.IsNullOrEmpty(monitorData.AlarmState_alarm)) ? str0 : monitorData.AlarmState_alarm;
                CommonMethod.SetControlText(txtWarnig, isSelected ? str_warn : "--");
                String str_protect = (String.IsNullOrEmpty(monitorData.ProtectState_alarm)) ? str0 : monitorData.ProtectState_alarm;
                CommonMethod.SetControlText(txtProtected, isSelected ? str_protect : "--");
                String str_fault = (String.IsNullOrEmpty(monitorData.FailureState_alarm)) ? str0 : monitorData.FailureState_alarm;
                CommonMethod.SetControlText(txtFault, isSelected ? str_fault : "--");


                //---电池状态
                CommonMethod.SetLabelColor(label161, (isSelected && (monitorData.Status2_P2 & 0x80) == 0x80) ? SystemColors.Highlight : SystemColors.ControlDarkDark);

                // Each Status3_Zhishi bit drives one indicator. For example, 0x86 has bits 0x80,
                // 0x04 and 0x02 set: label11, label7 and label6 light up, button3 and button2 are
                // disabled, button42 and button22 are enabled, and the 0x20 and 0x01 indicators
                // stay dark.
                CommonMethod.SetLabelColor(label11, (isSelected && (monitorData.Status3_Zhishi & 0x80) == 0x80) ? SystemColors.Highlight : SystemColors.ControlDarkDark);

                CommonMethod.SetLabelColor(label160, (isSelected && (monitorData.Status3_Zhishi & 0x20) == 0x20) ? SystemColors.Highlight : SystemColors.ControlDarkDark);
                // Each button pair is enabled in opposite ways, so only the button for the other
                // state can be pressed. With unselected data, button3 and button2 are enabled.
                if (isSelected && (monitorData.Status3_Zhishi & 0x04) == 0x04)
                {
                    CommonMethod.SetLabelColor(label7, SystemColors.Highlight);
                    CommonMethod.UpdateButtonEnabled(button3, false);
                    CommonMethod.UpdateButtonEnabled(button42, true);

                }
                else
                {
                    CommonMethod.SetLabelColor(label7, SystemColors.ControlDarkDark);
                    CommonMethod.UpdateButtonEnabled(button3, true);
                    CommonMethod.UpdateButtonEnabled(button42, false);
                }

                if (isSelected && (monitorData.Status3_Zhishi & 0x02) == 0x02)
                {
                    CommonMethod.SetLabelColor(label6, SystemColors.Highlight);
                    CommonMethod.UpdateButtonEnabled(button2, false);
                    CommonMethod.UpdateButtonEnabled(button22, true);

                }
                else
                {
                    CommonMethod.SetLabelColor(label6, SystemColors.ControlDarkDark);
                    CommonMethod.UpdateButtonEnabled(button2, true);
                    CommonMethod.UpdateButtonEnabled(button22, false);
                }


                // Bit 0x01 switches the address-coding caption between entries 598.4 and 598.3 and
                // sets its colour.
                Boolean flag1 = isSelected && (monitorData.Status3_Zhishi & 0x01) == 0x01;
                CommonMethod.SetLabelColor(LblAutoCode, flag1 ? SystemColors.Highlight : SystemColors.ControlDarkDark);
                CommonMethod.SetControlText(LblAutoCode, flag1 ? LanguagePack.GetLanguageText(598.4, "地址编码成功") : LanguagePack.GetLanguageText(598.3, "地址编码"));
                // Status4_control bit 0x01 toggles button5 and button23 without checking
                // isSelected, so these buttons follow the snapshot even while other fields show
                // "--".
                if ((monitorData.Status4_control & 0x01) == 0x01)
                {
                    CommonMethod.UpdateButtonEnabled(button5, false);
                    CommonMethod.UpdateButtonEnabled(button23, true);
                }
                else
                {
                    CommonMethod.UpdateButtonEnabled(button5, true);
                    CommonMethod.UpdateButtonEnabled(button23, false);
                }


                // Bit 0x40 selects the parallel-mode indicator and its button pair. With
                // unselected data, both BtnMultiOn and BtnMultiOff are disabled.
                if (isSelected)
                {
                    if ((monitorData.Status4_control & 0x40) == 0x40)
                    {
                        CommonMethod.UpdateButtonEnabled(BtnMultiOn, false);
                        CommonMethod.UpdateButtonEnabled(BtnMultiOff, true);

                        //显示并机状态
                        CommonMethod.SetLabelColor(label9, SystemColors.Highlight);
                    }
                    else
                    {
                        CommonMethod.SetLabelColor(label9, SystemColors.ControlDarkDark);
                        CommonMethod.UpdateButtonEnabled(BtnMultiOn, true);
                        CommonMethod.UpdateButtonEnabled(BtnMultiOff, false);
                    }
                }
                else
                {
                    CommonMethod.SetLabelColor(label9, SystemColors.ControlDarkDark);
                    CommonMethod.UpdateButtonEnabled(BtnMultiOn, false);
                    CommonMethod.UpdateButtonEnabled(BtnMultiOff, false);
                }

            }
            finally { IsUi_Refreshing = false; }
        }


        /// <summary>
        /// 设置alarm的颜色
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="val"></param>
        private void SetBoxAlarmColor(TextBox textBox, Byte val)
        {

            // Alarm level 0x00 restores the normal background, 0x01 sets yellow and 0x02 sets
            // OrangeRed. Any other value, such as 0x03, leaves the box colour as it was.
            switch (val)
            {
                case 0x00:
                    {
                        CommonMethod.SetTextBoxColor(textBox, SystemColors.Control, true);
                        break;
                    }
                case 0x01:
                    {
                        CommonMethod.SetTextBoxColor(textBox, Color.Yellow, true);
                        break;
                    }
                case 0x02:
                    {
                        CommonMethod.SetTextBoxColor(textBox, Color.OrangeRed, true);
                        break;
                    }
            }
        }

        #region 清除内存里的监测数据

        /// <summary>
        /// The Count check outside the lock skips locking when the cache is already empty. The
        /// Clear itself runs under MonitorGridDataCache_lock, alongside other code that takes that
        /// lock.
        /// </summary>
        private void MonitorGridDataCache_Clear()
        {
            if (MonitorGridDataCache_Dic.Count > 0)
            {
                lock (MonitorGridDataCache_lock)
                {
                    MonitorGridDataCache_Dic.Clear();
                }
            }


        }

        #endregion
        #endregion
        #endregion



    }
}
