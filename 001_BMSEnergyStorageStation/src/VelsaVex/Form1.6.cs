/*
 * Loads the editable parameter limits from an XML file into AllParamsRangeDic, keeps the pack
 * start, end and display combo boxes consistent with each other, and handles buttons that read or
 * write BMS settings. Each write handler checks its text boxes, packs the values into a byte
 * payload, and queues ControlerSendCmd or ManualSendCmd on the thread pool so the UI thread is not
 * blocked. The handlers share _switchcid, PackStart, PackEnd and PackDisplay_selected with the
 * rest of Form1. The file also declares delegate types for callbacks.
 */
using System;
using System.Collections.Generic;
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
    public partial class Form1 : Form
    {
        /// <summary>
        /// 存放所有可调整的参数的取值范围
        /// </summary>
        private void LoadParamsRange()
        {
            // The path is built from the application base directory; if the file is missing, the
            // method returns and AllParamsRangeDic is left as it was.
            string xmlFilePath = AppDomain.CurrentDomain.BaseDirectory + @"Config\XML\ParamSetting.xml";
            if (!File.Exists(xmlFilePath)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFilePath);
            XmlElement rootEle = doc.DocumentElement;
            if (rootEle == null) return;
            // "//Param" matches Param elements at any depth in the document, not only direct
            // children of the root.
            XmlNodeList nodeList = rootEle.SelectNodes("//Param");
            if (nodeList == null) return;
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes == null) continue;
                double min;
                string minStr = node.Attributes["min"].Value ?? "";
                // When IsComma is set, '.' is swapped for ',' before parsing, so "0.5" becomes
                // "0,5" for a culture that uses the comma as its decimal separator.
                if (CommonMethod.IsComma)
                    minStr = minStr.Replace(@".", @",");
                // The TryParse result is ignored, so text that does not parse leaves min at 0;
                // max, interval and default behave the same way.
                double.TryParse(minStr, out min);
                double max;
                string maxStr = node.Attributes["max"].Value ?? "";
                if (CommonMethod.IsComma)
                    maxStr = maxStr.Replace(@".", @",");
                double.TryParse(maxStr, out max);
                double interval;
                string intervalStr = node.Attributes["interval"].Value ?? "";
                if (CommonMethod.IsComma)
                    intervalStr = intervalStr.Replace(@".", @",");
                double.TryParse(intervalStr, out interval);
                double defaultval;
                string defaultStr = node.Attributes["default"].Value ?? "";
                if (CommonMethod.IsComma)
                    defaultStr = defaultStr.Replace(@".", @",");
                double.TryParse(defaultStr, out defaultval);
                Param param = new Param
                {
                    Name = node.Attributes["name"].Value ?? "",
                    Min = min,
                    Max = max,
                    Interval = interval,
                    Defaultval = defaultval
                };
                // The first Param with a given name wins and later duplicates are skipped, so
                // calling this again never overwrites entries that are already loaded.
                if (!AllParamsRangeDic.ContainsKey(param.Name))
                    AllParamsRangeDic.Add(param.Name, param);
            }
        }
        /// <summary>
        /// Finds the first cell whose LanguageId and IndexInGroup both match and sets its value; if
        /// no cell matches, nothing changes. The list itself is never reassigned, so the change
        /// shows through the cell reference it holds.
        /// </summary>
        private static void SetLogCellValue(double languageId, string value,
           ref List<LogColumnCell> logRow, int indexInGroup = 0)
        {
            LogColumnCell cell = logRow.Find(cell1 => cell1.LanguageId == languageId && cell1.IndexInGroup == indexInGroup);
            if (cell != null)
            {
                cell.CellValue = value;
            }
        }

        private void BtnMultiOn_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[] { 0x0e };
            // 153 equals 0x99, so the multi on and multi off handlers send the same command id and
            // differ only in their one data byte.
            _switchcid = 153;
            // The lambda runs on a pool thread and captures sender and data, so the click returns
            // at once and the 6000 argument applies to the background send.
            ThreadPool.QueueUserWorkItem(l => ControlerSendCmd((Button)sender, _switchcid, 0, data, 6000));

        }

        private void BtnMultiOff_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[] { 0x0f };
            _switchcid = 0x99;
            ThreadPool.QueueUserWorkItem(l => ControlerSendCmd((Button)sender, _switchcid, 0, data, 6000));

        }

        private void CmbxPackStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, for example by
            // CmbxPackEnd_SelectedIndexChanged; returning early stops int.Parse from running on
            // empty text.
            if (CmbxPackStart.SelectedIndex < 0) return;
            int selected = int.Parse(CmbxPackStart.SelectedItem?.ToString() ?? "");
            // A start above PackEnd is rejected. The warning stays for 1500, and the old PackStart
            // is selected again, which fires this handler once more with a valid value.
            if (selected > PackEnd)
            {
                WaitingShowThenClose(EnumObj.ImgType.Warning,
                    LanguagePack.GetLanguageText(598.5, "起始PACK不得超过PACK数"), 1500);
                CmbxPackStart.SelectedItem = PackStart.ToString() ?? "";
                return;

            }
            PackStart = selected;
            // The display list is rebuilt only after the new start has been accepted and stored.
            Fill_CmbxPackDisplay();
        }

        private void Fill_CmbxPackDisplay()
        {
            CmbxPackDisplay.Items.Clear();
            // The list covers PackStart through PackEnd inclusive; start 2 and end 4 give "2", "3"
            // and "4". Selecting index 0 then fires CmbxPackDisplay_SelectedIndexChanged with the
            // start pack.
            for (int i = PackStart; i <= PackEnd; i++)
            {
                CmbxPackDisplay.Items.Add(i.ToString() ?? "");
            }
            CmbxPackDisplay.SelectedIndex = 0;
        }

        private void CmbxPackEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbxPackEnd.SelectedIndex < 0) return;
            // PackEnd is stored first, so the start check below compares against the new end.
            PackEnd = int.Parse(CmbxPackEnd.SelectedItem?.ToString() ?? "");
            int intStart;
            // If the current start is past the new end, start falls back to 1. For example, start
            // 5 with the end changed to 3 gives start 1.
            if (PackStart > PackEnd)
            {
                intStart = 1;
            }
            else
            {
                intStart = PackStart;
            }
            // Clearing the selection first makes reselecting the same value still raise the change
            // event, so the start handler runs and refreshes the display list against the new
            // PackEnd.
            CommonMethod.SetComboBoxSelectedIndex(CmbxPackStart, -1);
            CommonMethod.SetComboBoxSelectedItem(CmbxPackStart, intStart.ToString() ?? "");
        }

        private void CmbxPackDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbxPackDisplay.SelectedIndex < 0) return;
            int selected = int.Parse(CmbxPackDisplay.SelectedItem?.ToString() ?? "");
            PackDisplay_selected = selected;
            // While IsDisplayPolling is set, only the chosen pack is recorded and the immediate
            // ShowMonitorInfoToUi call is skipped.
            if (!IsDisplayPolling)
            {
                ShowMonitorInfoToUi(selected);
            }
        }

        private void Button6_Click_1(object sender, EventArgs e)
        {

           
            // The fields are cleared before the query so that values from an earlier read do not
            // stay on screen while the response is awaited.
            TxtCanInverter_ONOFF.Text = "";
            CmbxCanInverter_Suport.DataSource = null;
            TxtCanInverter_FromBms.Text = "";

            ThreadPool.QueueUserWorkItem(
                l => ManualSendCmd((Button) sender, (byte) DataItemType.CanInverter_Get));
            // The UI thread sleeps for 1 ms after queueing; it does not wait for the command to
            // finish.
            Thread.Sleep(1);
        }

        private void Button8_Click_1(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CmbxCanInverter_Suport.Text) || CmbxCanInverter_Suport.SelectedIndex < 0)
            {
                CommonMethod.MessageBox(this,LanguagePack.GetLanguageText(598.0, "请先从下拉框中选择一个值"));
                CommonMethod.FrmActivate(this);
                return;
            }

            if ((CmbxCanInverter_Suport.SelectedItem is InverterProtocol comboBoxData))
            {
                // The data byte is the CanInverter_SetProtocol enum value plus the chosen
                // protocol's BitIndex, so BitIndex 3 sends base + 3; the byte cast keeps only the
                // low 8 bits.
                int index = (int)DataItemType.CanInverter_SetProtocol + comboBoxData.BitIndex;
                byte[] data = new[] { (byte)index };
                _switchcid = (byte)BmsCommandId.SetCanProtocol;
                ThreadPool.QueueUserWorkItem(l =>
                {
                    var responseInfo = ControlerSendCmd((Button)sender, (byte)BmsCommandId.SetCanProtocol, 0, data, 6000);
                    // The text box is updated only when the controller reports Success, and
                    // SetControlText is called from the pool thread.
                    if (responseInfo.ResponseResult == EnumObj.RequestResult.Success)
                    {
                        CommonMethod.SetControlText(TxtCanInverter_FromBms, comboBoxData.FullName);
                    }
                });

                Thread.Sleep(1);
            }
        }

        private void Button6_Click_2(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(l => ManualSendCmd((Button) sender, (byte) DataItemType.PowerManage_SupportGet));
            Thread.Sleep(1);
        }

        private void Button11_Click_1(object sender, EventArgs e)
        {
            byte byEnable;
            // byte.TryParse rejects non-integers and anything outside 0 to 255, which matches the
            // range shown in the message.
            if (!byte.TryParse(textBox16.Text, out byEnable))
            {
                string info = string.Format(LanguagePack.GetLanguageText(511.0, "数值范围：A ~ B"), 0, 255);
                CommonMethod.MessageBox(this, info);
                CommonMethod.FrmActivate(this);
                return;
            }
            byte[] data = new byte[1];
            data[0] = byEnable;
            ThreadPool.QueueUserWorkItem(
                l => ManualSendCmd((Button) sender, (byte) DataItemType.PowerManage_Set, 0, data));
            Thread.Sleep(1);
        }

        private void Button25_Click(object sender, EventArgs e)
        {
            Txt485Inverter_ONOFF.Text = "";
            Cmbx485Inverter_Suport.DataSource = null;
            Txt485Inverter_FromBms.Text = "";
            ThreadPool.QueueUserWorkItem(
                l => ManualSendCmd((Button) sender, (byte) DataItemType.Inverter485_Get));
            Thread.Sleep(1);
        }

        private void Button43_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Cmbx485Inverter_Suport.Text)||Cmbx485Inverter_Suport.SelectedIndex<0)
            {
                CommonMethod.MessageBox(this,LanguagePack.GetLanguageText(598.0, "请先从下拉框中选择一个值"));
                CommonMethod.FrmActivate(this);
                return;
            }

            if ((Cmbx485Inverter_Suport.SelectedItem is InverterProtocol comboBoxData))
            {
                // Unlike the CAN handler, this sends the combo box index itself, so the byte
                // depends on the order of the items in the list.
                int selectedIndex = Cmbx485Inverter_Suport.SelectedIndex;
                byte[] data = new[] {(byte) selectedIndex};
                _switchcid = ((byte) BmsCommandId.Set485Protocol);
                ThreadPool.QueueUserWorkItem(l =>
                {
                    var responseInfo = ControlerSendCmd((Button)sender, (byte)BmsCommandId.Set485Protocol, 0, data, 6000);
                    if (responseInfo.ResponseResult == EnumObj.RequestResult.Success)
                    {
                        CommonMethod.SetControlText(Txt485Inverter_FromBms, comboBoxData.FullName);
                    }
                   
                });
                Thread.Sleep(1);
            }
        }

        private void Button51_Click(object sender, EventArgs e)
        {
            textBox15.Text = "";
            // Resets the red colour that a failed validation in Button52_Click may have left.
            textBox15.BackColor = Color.White;
            ThreadPool.QueueUserWorkItem(
                l => ManualSendCmd((Button) sender, (byte) DataItemType.SetRelayLimitVoltage_Get));
        }

        private void Button52_Click(object sender, EventArgs e)
        {
            // Accepts 0 to 1000 inclusive; anything else, or text that does not parse, marks the
            // box red and sends nothing.
            if (!double.TryParse(textBox15.Text, out double voltage) || voltage < 0 || voltage > 1000)
            {
                textBox15.BackColor = Color.Red;
                CommonMethod.MessageBox(this,LanguagePack.GetLanguageText(598.1, "输入有误") + @" 0~1000V");
                return;
            }

            textBox15.BackColor = Color.White;

            // The value is scaled by 10, truncated, and split big-endian into two bytes. For
            // example, 48.5 becomes 485 (0x01E5), which is sent as 0x01, 0x E5; 1000 becomes
            // 10000, which still fits in 16 bits.
            uint limitU = (uint) (voltage * 10);
            byte[] infoBytes = {(byte) (limitU >> 8), (byte) limitU};
            ThreadPool.QueueUserWorkItem(l =>
                ManualSendCmd((Button) sender, (byte) DataItemType.SetRelayLimitVoltage_Set, 0, infoBytes));
        }

        private void Button53_Click(object sender, EventArgs e)
        {
            // All five SOC fields are cleared and their red marks reset before the read request is
            // queued.
            TxtSOC_Set_1.Text = "";
            TxtSOC_Set_1.BackColor = Color.White;
            TxtSOC_Set_2.Text = "";
            TxtSOC_Set_2.BackColor = Color.White;
            TxtSOC_Set_3.Text = "";
            TxtSOC_Set_3.BackColor = Color.White;
            TxtSOC_Set_4.Text = "";
            TxtSOC_Set_4.BackColor = Color.White;
            TxtSOC_Set_5.Text = "";
            TxtSOC_Set_5.BackColor = Color.White;
            ThreadPool.QueueUserWorkItem(
                l => ManualSendCmd((Button) sender, (byte) DataItemType.SocSet_Get));
        }

        private void Button54_Click(object sender, EventArgs e)
        {
            // match gathers the results of all five checks, so every bad field is marked red
            // before the single error message is shown.
            bool match = true;
            ushort capacity=0;
            if (!uint.TryParse(TxtSOC_Set_1.Text, out uint capTemp) || capTemp < 0 || capTemp > 10 * 100 * 1000)
            {
                match = false;
                TxtSOC_Set_1.BackColor = Color.Red;
            }
            else
            {
                // Input up to 1,000,000 is divided by 100 with truncation, so 12345 becomes 123,
                // and the maximum of 10000 fits in a ushort.
                capacity = (ushort) (capTemp / 100);
                TxtSOC_Set_1.BackColor = Color.White;

            }

            byte accuAdjustPercent;
            // TryParse together with the > 100 check limits the percentage to 0 to 100; deviate
            // and voltageAdjustPercent use the same rule.
            if (!byte.TryParse(TxtSOC_Set_2.Text, out accuAdjustPercent) || accuAdjustPercent > 100)
            {
                match = false;
                TxtSOC_Set_2.BackColor = Color.Red;
            }
            else
            {
                TxtSOC_Set_2.BackColor = Color.White;
            }

            byte deviate;
            if (!byte.TryParse(TxtSOC_Set_3.Text, out deviate) || deviate > 100)
            {
                match = false;
                TxtSOC_Set_3.BackColor = Color.Red;
            }
            else
            {
                TxtSOC_Set_3.BackColor = Color.White;
            }

            ushort voltage =0;
            if (!uint.TryParse(TxtSOC_Set_4.Text, out uint voltageTemp) || voltageTemp < 0 ||
                voltageTemp > 10 * 100 * 1000)
            {
                match = false;
                TxtSOC_Set_4.BackColor = Color.Red;
            }
            else
            {
                // Uses the same 1,000,000 limit and divide-by-100 truncation as capacity.
                voltage = (ushort) (voltageTemp / 100);
                TxtSOC_Set_4.BackColor = Color.White;
            }

            byte voltageAdjustPercent;
            if (!byte.TryParse(TxtSOC_Set_5.Text, out voltageAdjustPercent) || voltageAdjustPercent > 100)
            {
                match = false;
                TxtSOC_Set_5.BackColor = Color.Red;
            }
            else
            {
                TxtSOC_Set_5.BackColor = Color.White;
            }

            if (!match)
            {
                CommonMethod.MessageBox(this,LanguagePack.GetLanguageText(598.1, "输入有误"));
                return;
            }

            // The payload is seven bytes: capacity high and low bytes, accuAdjustPercent, deviate,
            // voltage high and low bytes, then voltageAdjustPercent.
            List<byte> bytes = new List<byte>()
            {
                (byte) (capacity >> 8),
                (byte) capacity,
                accuAdjustPercent,
                deviate,
                (byte) (voltage >> 8),
                (byte) voltage,
                voltageAdjustPercent
            };

            ThreadPool.QueueUserWorkItem(l =>
                ManualSendCmd((Button) sender, (byte)DataItemType.SocSet_Set, 0, bytes.ToArray()));
        }


        private delegate void ButtonEventCallback();



        private delegate void LoadTabPageCallBack(TabPage tbPage, bool isVisible);

        private delegate void OpenOrClosePortCallBack();

        private delegate void SetProgressBarValueCallback(int? value);

        private delegate void SelectTabPageCallBack();

        private delegate void StartOrStopListenCallBack();

        private delegate void SetBarColorCb(Color color);

        private delegate void WaitingShowCb(EnumObj.ImgType icon, string text);

        private delegate void ReadDataToGridviewCallBack(List<LogColumnCell> logRow);

        private delegate void DataGridViewCallback(Dictionary<double, string> rowCellValues);

        /// <summary>
        /// A call through this delegate that leaves out type passes the default of 1.
        /// </summary>
        private delegate void CmbxAddEventCallBack(ComboBox cmbx, int type = 1);


        private delegate void ClearMemoryCallBack();
    }
}
