/*
 * Drives serial-port monitoring of one or more controller addresses and handles the real-time
 * data, export, language and parameter-page UI around it. Each MonitorSend call sends one request
 * through SerialPortPortSend, records a failure for the address on timeout, and then chooses the
 * next request and the delay before it. Per address, a request with the configured register block
 * is followed, only after a success, by a second request at register 150 for 20 registers, marked
 * by IsOnlyVerAndSn; after that the code moves to the next address. RealDataFormat turns a
 * CollectedInfo into a row keyed by language-text ids and queues it; AutoSaveToXml,
 * AutoSaveToDatabase and RealTimeDataToListView consume batches of those rows. MonitorSenderInfo,
 * _monitorSenderIntervalTime and the row queues are shared between the sending path, the UI
 * handlers and other threads.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using BMSEnergyStorageStation;
using BMSEnergyStorageStation.Model;
using System.Data;
using System.Text;
using DevComponents.DotNetBar;
using System.Drawing;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.Util;
using NPOI.Util;
using System.Drawing.Drawing2D;
using VelsaVex;

namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 监测发送
    /// </summary>
    public partial class Form1
    {
       
        /// <summary>
        /// 监测功能的发送数据
        /// </summary>
        private void MonitorSend()
        {
            // Sends nothing until monitoring has started and a sender exists, so the scheduling in
            // the finally block below also runs only for a real attempt.
            bool isCanMonster = _hasMonitorStart && this.MonitorSenderInfo != null;
            if (!isCanMonster) return;
            EnumObj.RequestResult res = EnumObj.RequestResult.None;
         
            try
            {
                // A new target address is requested by writing MonitorChangeToAddr (from the combo
                // box, the polling step or the auto-polling checkbox); it takes effect here, just
                // before the next send.
                if(this.MonitorSenderInfo.ControllerAddress!=MonitorSenderInfo.MonitorChangeToAddr)
                {
                    this.MonitorSenderInfo.ControllerAddress = MonitorSenderInfo.MonitorChangeToAddr;
                }
                // Marks the start of the one-second cycle that SetSenderNextStartTime measures.
                // The IsOnlyVerAndSn follow-up request never restarts it. With auto polling it
                // restarts only at address 1, so the cycle spans the whole sweep of addresses
                // rather than a single one.
                if (!MonitorSenderInfo.IsOnlyVerAndSn &&( !_isAutoPolling || (_isAutoPolling && this.MonitorSenderInfo.ControllerAddress == 1)))
                {
                    _loopSenderStartTime = DateTime.Now;
                }

                // Monitor requests pass waitTime 0 because only manual commands use a wait time.
                res = SerialPortPortSend(MonitorSenderInfo, 0);
              
                // A write failure inside SerialPortPortSend is also reported as TimeOut, so both
                // count as a failed exchange for this address.
                if (res == EnumObj.RequestResult.TimeOut)
                {
                    FaiedCommRecord(MonitorSenderInfo.ControllerAddress);
                }
                else
                {
                    // Any result other than TimeOut clears the progress text, including None.
                    SetControlText(pgbarDoing, "");
                }

                // Once the second send has completed after a fresh start, uiShowPauseEvent is set
                // a single time so threads waiting on it can go ahead.
                _monitorCount++;
                if (_isFirstStartMonitor && _monitorCount > 1)
                {
                    _isFirstStartMonitor = false;
                    uiShowPauseEvent.Set();
                }
                // Wraps the counter to 3 rather than 0, which keeps it above 1 and bounded however
                // long monitoring runs.
                if (_monitorCount > 99999)
                {
                    _monitorCount = 3;
                }
            }
            catch (Exception ex)
            {
                // Reached when something in the send path throws rather than returning a result;
                // the address is charged a failure just as on a timeout.
                FaiedCommRecord(MonitorSenderInfo.ControllerAddress);

                // _errorCount is reset to 0 by every successful port write, so it counts
                // consecutive failures; on the sixth in a row (more than 5) the USB label turns
                // red and the count starts again.
                _errorCount++;
                Thread.Sleep(500);
                LanguagePack.GetLanguageText(65, "通讯失败", pgbarDoing);
                Thread.Sleep(500);
                if (_errorCount > 5)
                {
                    _errorCount = 0;
                    LanguagePack.GetLanguageText(595, "无效", lblUSB);
                    SetControlForeColor2(lblUSB, System.Drawing.Color.Red);
                }

            }
            finally
            {
                // The finally block always schedules the next request, even after an exception.
                // The polling and non-polling branches differ only in how the next address is
                // chosen.
                if (_isAutoPolling)
                {
                    if (MonitorSenderInfo.IsOnlyVerAndSn)
                    {
                        GetNextAddrWithPolling();
                    }
                    else
                    {
                        // A successful main read is followed by the fixed 20-register read at 150
                        // on the same address after the short 55 ms delay; a failed main read
                        // skips it and moves on.
                        if (res == EnumObj.RequestResult.Success)
                        {
                            MonitorSenderInfo.RegisterStartAddress = 150;
                            MonitorSenderInfo.RegisterNum = 20;
                            MonitorSenderInfo.IsOnlyVerAndSn = true;
                           
                            SetSenderNextStartTime(true);
                        }
                        else
                        {
                            GetNextAddrWithPolling();
                        }
                    }
                }
                else
                {
                    if (MonitorSenderInfo.IsOnlyVerAndSn)
                    {
                        GetNextAddrWithOutPolling();
                    }
                    else
                    {
                        if (res == EnumObj.RequestResult.Success)
                        {
                            MonitorSenderInfo.RegisterStartAddress = 150;
                            MonitorSenderInfo.RegisterNum = 20;
                            MonitorSenderInfo.IsOnlyVerAndSn = true;
                           
                            SetSenderNextStartTime(true);
                        }
                        else
                        {
                            GetNextAddrWithOutPolling();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Restores the configured register block, then advances through addresses
        /// 1.._pollingCount. Example with _pollingCount 3: after address 1 comes 2, then 3, then
        /// back to 1. Only the wrap to 1 waits out the rest of the one-second cycle; each step to
        /// the next address waits 55 ms.
        /// </summary>
        private void GetNextAddrWithPolling()
        {
            MonitorSenderInfo.RegisterStartAddress = _startAddrCongfig;
            MonitorSenderInfo.RegisterNum = _registerCountConfig;
            MonitorSenderInfo.IsOnlyVerAndSn = false;
            if (MonitorSenderInfo.ControllerAddress >= _pollingCount)
            {
                MonitorSenderInfo.MonitorChangeToAddr = 1;
                SetSenderNextStartTime();
            }
            else
            {
                MonitorSenderInfo.MonitorChangeToAddr += 1;

                SetSenderNextStartTime(true);
            }
        }

        /// <summary>
        /// Without polling the address is left as it is, so the same controller is read again once
        /// the rest of the one-second cycle has passed.
        /// </summary>
        private void GetNextAddrWithOutPolling()
        {
            MonitorSenderInfo.RegisterStartAddress = _startAddrCongfig;
            MonitorSenderInfo.RegisterNum = _registerCountConfig;
            MonitorSenderInfo.IsOnlyVerAndSn = false;
            SetSenderNextStartTime();
        }

        /// <summary>
        /// Sets the delay before the next send in milliseconds, never below 55. Without the flag it
        /// fills the rest of one second measured from _loopSenderStartTime. Example: a cycle that
        /// took 300 ms gives 700; one that took 980 ms gives 20, raised to 55; one that took 1200
        /// ms gives 55.
        /// </summary>
        private void SetSenderNextStartTime(bool isDefultTime = false)
        {
            if (isDefultTime)
            {
                _monitorSenderIntervalTime = 55;
            }
            else
            {
                double costTimeMs = (DateTime.Now - _loopSenderStartTime).TotalMilliseconds;
                if (costTimeMs >= 1000)
                {
                    _monitorSenderIntervalTime = 55;
                }
                else
                {
                    _monitorSenderIntervalTime=(int)(1000 - costTimeMs);
                    if (_monitorSenderIntervalTime < 55)
                    {
                        _monitorSenderIntervalTime = 55;
                    }
                }
            }
        }

        /// <summary>
        /// 串口发送
        /// </summary>
        /// <param name="sendInfo">发送参数数据</param>
        /// <param name="waitTime">手动命令的等待时间</param>
        /// <returns></returns>
        // 一次只进行一个收发：监控线程与手动指令的线程不会交错改写接收状态
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private EnumObj.RequestResult SerialPortPortSend(SenderInfo sendInfo, int waitTime)
        {
            // Each call clears the shared receive flags and leftover bytes before writing, so the
            // receive side matches its reply to this request only. The Synchronized attribute
            // locks the instance for the whole exchange.
            _serialPortSendInfo = new SenderInfo();
            _serialPortSendInfo = sendInfo;
            _hasDataRec = false;
            _finishReceived = false;
            _isManuallyAnalysisFinshed = false;
            _surplusBytes = new byte[] { };

            var result = EnumObj.RequestResult.None;
            try
            {
                bms_SerialPort.Write(sendInfo.SendDatas, 0, sendInfo.SendDatas.Length);
                _errorCount = 0;
                // A command type other than Monitor or Manually returns None without waiting for a
                // reply.
                switch (sendInfo.CmdType)
                {
                    case EnumObj.CmdType.Monitor:
                        result = WaitForFinish_Monitor();
                        break;
                    case EnumObj.CmdType.Manually:
                        result = WaitForFinish_Manually(waitTime);
                        break;
                }
                return result;
            }
            catch(Exception ex)
            {
                // On a write exception the port is reopened if it reports closed, and the caller
                // gets TimeOut; the exception itself is not passed on.
                try
                {
                    if (!bms_SerialPort.IsOpen)
                    {
                        bms_SerialPort.Open();
                    }
                }
                finally
                {
                  
                }
                result = EnumObj.RequestResult.TimeOut;
                return result;

            }
        }

        /// <summary>
        /// 调节控制器设备地址
        /// </summary>
        /// <returns></returns>
        private int SetcmbxControllerAddressSelectedIndexAdd()
        {
            // Calls from worker threads are marshalled to the UI thread through Invoke, which
            // returns the result synchronously.
            if (this.cmbxControllerAddress.InvokeRequired)
            {
                SetcmbxControllerAddressSelectedIndexAddCb d = new SetcmbxControllerAddressSelectedIndexAddCb(SetcmbxControllerAddressSelectedIndexAdd);
                return (int)this.cmbxControllerAddress.Invoke(d, new object[] { });
            }
            else
            {
                // Wraps to the first entry when the next index would reach _pollingCount or run
                // past the list. Example with _pollingCount 4: index 3 goes back to 0 and returns
                // address 1; index 1 becomes 2 and returns address 3.
                if (cmbxControllerAddress.SelectedIndex + 1 >= _pollingCount || cmbxControllerAddress.SelectedIndex == cmbxControllerAddress.Items.Count - 1)
                {
                    cmbxControllerAddress.SelectedIndex = 0;
                }
                else
                {
                    cmbxControllerAddress.SelectedIndex += 1;
                }
                // The returned address is the index plus one, so list entry 0 means address 1.
                return cmbxControllerAddress.SelectedIndex+1;
            }
        }

        /// <summary>
        /// 获取控制器设备地址
        /// </summary>
        /// <returns></returns>
        private int GetControllerAddressFromCmbx()
        {
            if (this.cmbxControllerAddress.InvokeRequired)
            {
                // Reuses the same delegate type because both methods take no arguments and return
                // an int.
                SetcmbxControllerAddressSelectedIndexAddCb d = new SetcmbxControllerAddressSelectedIndexAddCb(GetControllerAddressFromCmbx);
                return (int)this.cmbxControllerAddress.Invoke(d, new object[] { });
            }
            else
                return cmbxControllerAddress.SelectedIndex + 1;
        }

        private void SetControllerAddressDefult()
        {
            if (this.cmbxControllerAddress.InvokeRequired)
            {
                SetControllerAddressDefultCb d = new SetControllerAddressDefultCb(SetControllerAddressDefult);
                this.cmbxControllerAddress.Invoke(d, new object[] { });
            }
            else
                cmbxControllerAddress.SelectedIndex = 0;
        }

        /// <summary>
        /// The failure count is not reset here; from the third failure on (count above 2) the
        /// address is marked Abnormal. CommStatusInit only resets the status to Other, not the
        /// count.
        /// </summary>
        private void FaiedCommRecord(byte addr)
        {
            _collectedInfoDic[addr].FailuresNum += 1;
            if (_collectedInfoDic[addr].FailuresNum > 2)
            {
                _collectedInfoDic[addr].CommStatus = EnumObj.CommunicationStatus.Abnormal;
            }
        }

        /// <summary>
        /// 自动轮巡
        /// </summary>
        private void chkAutopolling_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle resets all address statuses. Turning polling off returns both the combo
            // box and the monitor target to address 1.
            _isAutoPolling = chkAutopolling.CheckState == CheckState.Checked;
            cmbxPollingCount.Enabled = _isAutoPolling;
            CommStatusInit();
            if (_isAutoPolling)
            {

                _uiShowCount = 0;
            }
            else
            {
                cmbxControllerAddress.SelectedIndex = 0;
                // Sets the target directly as well, since the combo box handler only changes it
                // when polling is off.
                MonitorSenderInfo.MonitorChangeToAddr = 1;
            }
        }

        private void cmbxControllerAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte address = 1;
            // The address comes from the selected item's text, not from its index as in
            // GetControllerAddressFromCmbx.
            Byte.TryParse($"{cmbxControllerAddress.SelectedItem}", out address);

            // Holds back threads that wait on uiShowPauseEvent while the chosen address's button
            // colour and data are redrawn, then lets them go on.
            uiShowPauseEvent.Reset();
            ShowCurrentPackBtnColor(address);
            ShowMonitorDataToUi(address);
            // In auto polling the sweep owns the target address, so the selection only changes
            // which address the UI shows.
            if (_isAutoPolling == false)
            {
                MonitorSenderInfo.MonitorChangeToAddr = address;
            }
            _currentUiShowAddress = address;
            uiShowPauseEvent.Set();
        }

        private string ExcelAutoSavePath
        {
            get
            {
                // File name is the save prefix, the run time and _autoExcelNum, with a _CN or _EN
                // suffix chosen by whether the language name contains "中文".
                string path = _realTimeDataSavePathPrefix + $"{_runTime}{_autoExcelNum}" +
                   (LanguagePack.LanguageName.Contains("中文") ? "_CN.xls" : "_EN.xls");
                 return path;
            }

        }
      
           

        private string XmlAutoSavePath
        {
            get
            {
              
                // Used as a composite format string in AutoSaveToXml: a {0} placeholder in the
                // prefix or run time receives "address" plus the row's address.
                string path = _realTimeDataSavePathPrefix + _runTime +
                    (LanguagePack.LanguageName.Contains("中文") ? "_CN.xml" : "_EN.xml");
                return path;
            }
        }


        /// <summary>
        /// 打开数据保存路径
        /// </summary>
        private void lblOpenDir_Click(object sender, EventArgs e)
        {
            // Creates the folder first so Explorer has something to open even before any data is
            // saved.
            if (!Directory.Exists(_realTimeDataSavePathPrefix))
            {
                Directory.CreateDirectory(_realTimeDataSavePathPrefix);
            }
            System.Diagnostics.Process.Start("explorer.exe", _realTimeDataSavePathPrefix);
        }

        /// <summary>
        /// 格式化实时数据
        /// </summary>
        public void RealDataFormat(CollectedInfo ci)
        {
            // Keys are language-text ids: AutoSaveToXml and the list view turn them back into
            // column titles with GetLanguageText. 606.1 is a fractional key that holds the cycle
            // count.
            Dictionary<double, string> item = new Dictionary<double, string>
            {
                { 601, ci.RecTimeStr},
                { 602, $"{ci.Address}" },
                { 603, ci.Current.ToString("f2")},
                { 604, ci.Voltage.ToString("f3")},
                { 605, ci.RemainingCapacity.ToString("f3")},
                { 606, ci.FullChargedCapacity.ToString("f3")},
                { 606.1, $"{ci.CycleCount}" },
                { 649, $"{ci.Soc}" },
                { 650, $"{ci.Soh}" },
                { 607, ci.MaxVolt.Value.HasValue ? $"{ci.MaxVolt.Value.Value}" : "" },
                { 608, ci.MinVolt.Value.HasValue ? $"{ci.MinVolt.Value.Value}" : "" },
                { 609, ci.WarningFlag },
                { 610, ci.ProtectionFlag },
                { 611, ci.FaultFlag },
            };

            //电池组电压
            double locationFlag;
            // Cell voltages go to key 611 + cell number (cell 3 gives 614). A null value or 65535
            // adds no column. The loop walks 1..Count, so it relies on the cells being numbered
            // from 1 with no gaps.
            for (int i = 1; i <= ci.CellsVoltDic.Count; i++)
            {
                bool isValidVolt = ci.CellsVoltDic.ContainsKey(i) && ci.CellsVoltDic[i].HasValue && ci.CellsVoltDic[i].Value != 65535;
                if (!isValidVolt)
                {
                    continue;
                }
                locationFlag = 611 + i;
                if (!item.ContainsKey(locationFlag))
                {
                    item.Add(locationFlag, "");
                }
                item[locationFlag] = ci.CellsVoltDic.ContainsKey(i) ? $"{ci.CellsVoltDic[i]}" : "";
            }

            //电池温度
            for (int i = 1; i <= ci.CellsTemperatureDic.Count; i++)
            {
                // Temperatures go to key 627 + sensor number (sensor 1 gives 628) with one
                // decimal; a null reading is written as an empty string.
                locationFlag = 627 + i;
                if (!item.ContainsKey(locationFlag))
                {
                    item.Add(locationFlag, "");
                }
                double? temperature = ci.CellsTemperatureDic[i];
                string temperatureText = temperature.HasValue ? temperature.Value.ToString("f1") : "";
                item[locationFlag] = ci.CellsTemperatureDic.ContainsKey(i) ? temperatureText : "";
            }

            if (!item.ContainsKey(646))
            {
                item.Add(646, "");
            }
            // MOS and environment temperatures use the fixed keys 646 and 647; a missing reading
            // gives an empty string.
            item[646] = ci.MosTemperature.HasValue ? ci.MosTemperature.Value.ToString("f1") : "";

            if (!item.ContainsKey(647))
            {
                item.Add(647, "");
            }
            item[647] = ci.EnvironmentTemperature.HasValue ? ci.EnvironmentTemperature.Value.ToString("f1") : "";


            //保存生成excel
            Dictionary<double, string> cloneItem = new Dictionary<double, string>();
            // Both queues receive the same dictionary object, so no consumer may change a row
            // after taking it. Each queue is locked on itself, and its readers must lock the same
            // object.
            cloneItem = item;
            if (_isDisplayRealData)
            {
                lock (_realRowsToGridViewQue)
                {
                    _realRowsToGridViewQue.Enqueue(item);
                }
            }
            if (_isAutoSave)
            {
                lock (_realRowsToSaveQue)
                {
                    _realRowsToSaveQue.Enqueue(cloneItem);
                }
            }
        }


        /// <summary>
        /// 自动保存到xml文件
        /// </summary>
        /// <param name="rows">行数据</param>
        private void AutoSaveToXml(List<Dictionary<double, string>> rows)
        {
            // Every row of the batch goes to the file chosen by the first row's address (key 602).
            if (!_isAutoSave || rows.Count < 1) return;
            Dictionary<double, string> row = rows[0];
            string fullFile = string.Format(XmlAutoSavePath, "address"+row[602]);
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootEle;
            
            //创建类型声明节点  
            if (File.Exists(fullFile))
            {
                xmlDoc.Load(fullFile);
                rootEle = xmlDoc.DocumentElement;
            }
            else
            {
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                xmlDoc.AppendChild(xmldecl);
                //创建根节点  
                rootEle = xmlDoc.CreateElement("", "dataList", "");
                xmlDoc.AppendChild(rootEle);
            }
            foreach (Dictionary<double, string> item in rows)
            {
                XmlNode childElement = xmlDoc.CreateNode(XmlNodeType.Element, "data", "");
                rootEle.AppendChild(childElement);

                // Each column becomes an attribute of a data element. Example: the label "Voltage
                // (V)" loses its spaces to "Voltage(V)", giving the attribute name "Voltage" and
                // the unit "V" added to the value, so 52.100 is stored as "52.100V". A '(' at
                // position 0 is not treated as a unit.
                foreach (var col in item)
                {
                    string unit = "";
                    string lang =LanguagePack.GetLanguageText( col.Key).Replace(" ", "");
                    int index = lang.IndexOf('(');
                    int lastIndex = lang.LastIndexOf(')');
                    if (index > 0)
                    {
                        unit = lastIndex > index ? lang.Substring(index + 1, lastIndex - index - 1) : "";
                        lang = lang.Substring(0, index);
                    }
                    XmlAttribute title = xmlDoc.CreateAttribute(lang);
                    title.Value = col.Value + unit;
                    childElement.Attributes.Append(title);
                }
            }
            xmlDoc.Save(fullFile);
        }

        /// <summary>
        /// 自动保存到数据库
        /// </summary>
        /// <param name="rows">每行实时数据</param>
        public void AutoSaveToDatabase(List<Dictionary<double, string>> rows)
        {
            // The SQLite table is named by _atuoSaveTableName. The returned count is added to a
            // running total shown in lblHasRecordCount. Errors are logged and not rethrown, so a
            // failing save does not stop the caller.
            try
            {
                if ( !_isAutoSave || rows.Count==0) return;
                SQLiteHelper sqlHelp = new SQLiteHelper(_atuoSaveTableName);
                int count = sqlHelp.SaveData(rows);
                _totalRecordRowCount += count;
                SetControlText(lblHasRecordCount, $"({_totalRecordRowCount})");
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }


        /// <summary>
        /// 实时数据UI显示
        /// </summary>
        private void RealTimeDataToListView(List<double> columnsLanguageIdList,List<ListViewItem> lviLst)
        {
            if (!_isDisplayRealData || lviLst.Count < 1)
                return;
            try
            {
                // Worker threads pass the call back to the UI thread through Invoke with the same
                // arguments.
                if (this.lstVwRealDatas.InvokeRequired)
                {
                    DgvRealTimeDataCallBack d = new DgvRealTimeDataCallBack(RealTimeDataToListView);
                    lstVwRealDatas.Invoke(d, new object[] { columnsLanguageIdList,lviLst });
                }
                else
                {
                    // Column headers are built once, from the first batch's language ids, and
                    // sized to fit the header text.
                    if (lstVwRealDatas.Columns.Count <= 0)
                    {
                        //第一行数据时展现列头
                        foreach (var item in columnsLanguageIdList)
                        {
                            double locationId = (double)item;
                            string headerText = LanguagePack.GetLanguageText(locationId);
                            ColumnHeader h = new ColumnHeader() { Text = headerText, Name = $"{locationId}", Tag = locationId };
                            int width = CommonMethod.GetWordWidth(headerText, lstVwRealDatas.Font);
                            lstVwRealDatas.Columns.Add(h);
                            h.Width = width;
                            Application.DoEvents();
                        }
                    }
                    // While the list is empty, columns are widened to fit the first row's values.
                    // Every item must have at least as many sub-items as there are columns.
                    if (lstVwRealDatas.Items.Count <= 0)
                    {
                        for (int i = 0; i < lstVwRealDatas.Columns.Count; i++)
                        {
                            int  width = CommonMethod.GetWordWidth(lviLst[0].SubItems[i].Text, lstVwRealDatas.Font);
                            if (lstVwRealDatas.Columns[i].Width < width)
                            {
                                lstVwRealDatas.Columns[i].Width = width;
                            }
                        }
                    }
                  lstVwRealDatas.Items.AddRange(lviLst.ToArray());
                    // The items just added are the last lviLst.Count entries, so only those get
                    // the content font.
                    for (int i = 0; i < lviLst.Count; i++)
                    {
                        this.lstVwRealDatas.Items[this.lstVwRealDatas.Items.Count - 1 - i].Font = _listviewContentFont;
                    }
                    int rwoCount = lstVwRealDatas.Items.Count;

                    //为避免listview占用内存过大，显示行大于2000时删除之前的行
                    if (lstVwRealDatas.Items.Count > 2000)
                    {
                        int needRemoveCount = rwoCount - 2000;
                        for (int i = 0; i < needRemoveCount; i++)
                        {
                            lstVwRealDatas.Items.RemoveAt(0);
                        }
                    }

                    // Scrolls to and selects the newest row so the view follows the live data.
                    lstVwRealDatas.Items[lstVwRealDatas.Items.Count - 1].EnsureVisible();
                    lstVwRealDatas.Items[lstVwRealDatas.Items.Count - 1].Selected = true;
                }
            }
            finally
            {
                
            }
        }
       


        #region 实时数据相关事件

        private void chk_DisPlayRealTimeData_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing both queues on every toggle means display starts again only from new
            // readings.
            _isDisplayRealData = chk_DisPlayRealTimeData.Checked;
            _realTimeColledInfoQue.Clear();
            _realRowsToGridViewQue.Clear();
        }

        private void chk_AutoSave_CheckedChanged(object sender, EventArgs e)
        {
            _isAutoSave = chk_AutoSave.Checked;
        }

        //保存实时数据
        private void btn_SaveRealTimeData_Click(object sender, EventArgs e)
        {
            // Nothing is exported from here; the dialog only opens when the table returns data.
            // Otherwise a notice is shown for one second on a pool thread so the UI thread is not
            // blocked.
            SQLiteHelper sqlHelp = new SQLiteHelper(_atuoSaveTableName);
            DataTable top10 = sqlHelp.GetTop10Datas();
            if (top10 == null)
            {
                ThreadPool.QueueUserWorkItem((_ =>
                {
                    ShowWaiting(LanguagePack.GetLanguageText(660, "没有可保存的数据。"));
                    System.Threading.Thread.Sleep(1000);
                    CloseWaiting();
                    this.Activate();
                }));
                Thread.Sleep(1);

            }
            else
            {
                FrmSaveData f = new FrmSaveData(_atuoSaveTableName);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();
            }
        }

        /// <summary> 
        /// 数据导出到excel，date参数为表中要导出的数据   /// </summary>   
        /// <param name="date">表中要导出的数据</param>   /// <returns>用户所选择的路径</returns>  
        public void DataToExcel(DataGridView mDataView)
        {
          
            try
            {
                // The filter offers *.xls first, matching the HSSF (.xls) workbook written below.
                SaveFileDialog SaveFileDialog = new SaveFileDialog
                {
                    Title = LanguagePack.GetLanguageText(37, "保存EXECL文件"),
                    Filter = $"{LanguagePack.GetLanguageText(38, "EXECL文件")}(*.xls) |*.xls |{LanguagePack.GetLanguageText(39, "所有文件")}(*.*) |*.*",
                    FilterIndex = 1
                };
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string localPath = SaveFileDialog.FileName;
                    // An existing file is deleted so CreateExcel writes a fresh workbook rather
                    // than keeping the old one.
                    if (File.Exists(localPath))
                        File.Delete(localPath);

                    //2.1 读取表头名
                    List<string> title = new List<string>();
                    // The header list is used only to set how many cells each row gets.
                    for (int i = 0; i < mDataView.Columns.Count; i++)
                    {
                        title.Add(mDataView.Columns[i].HeaderText);
                    }
                    CreateExcel(localPath);
                    FileStream fs = new FileStream(localPath, FileMode.Open, FileAccess.Read);
                    HSSFWorkbook book = new HSSFWorkbook(fs);
                    ISheet sheet = book.GetSheetAt(0);
                    // Rows are added after the sheet's last used row.
                    int RowCount = sheet.LastRowNum + 1;
                    //设置单元字体样式
                    ICellStyle cellStyle = book.CreateCellStyle();
                    cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                    cellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                    cellStyle.FillBackgroundColor = HSSFColor.Red.Index;

                    //写数据行
                    foreach (DataGridViewRow myRow in mDataView.Rows)
                    {
                        IRow rows = sheet.CreateRow(RowCount++);
                        for (int j = 0; j < title.Count; j++)
                        {
                            ICell cell = rows.CreateCell(j);
                            cell.CellStyle = cellStyle;
                            cell.SetCellType(CellType.String);
                            string val = "" + myRow.Cells[j].Value;

                            //取得中文长度所占的宽度
                            float length = (LanguagePack.LanguageName.Contains("中文") && (j > 15 && j < 19)) ? 2.5f : 1.0f;
                            int cellLength = (int)(280 * Encoding.ASCII.GetBytes(val).Length * length);
                            int yuanlength = (int)sheet.GetColumnWidth(j);
                            if (cellLength > yuanlength)
                            {
                                sheet.SetColumnWidth(j, cellLength);
                            }
                            rows.Cells[j].SetCellValue((string.IsNullOrEmpty(val) ? "" : val));
                        }
                    }

                    // The workbook is read through one stream and written back to the same path
                    // through a second one opened for writing.
                    FileStream fs2 = new FileStream(localPath, FileMode.Open, FileAccess.Write);
                    book.Write(fs2);
                    fs2.Dispose();
                    fs.Dispose();

                    // The success notice runs on a pool thread so its one-second sleep does not
                    // block the UI; any exception is only logged.
                    ThreadPool.QueueUserWorkItem((_ =>
                    {
                        ShowWaiting(LanguagePack.GetLanguageText(39.1, "保存EXCEL成功"));
                        System.Threading.Thread.Sleep(1000);
                        CloseWaiting();
                        this.Activate();
                    }));
                    Thread.Sleep(1);
                }
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Does nothing if the file already exists. Otherwise it creates the missing directory and
        /// writes an empty HSSF workbook; write errors are logged, not thrown.
        /// </summary>
        private void CreateExcel(string excelPath)
        {
            if (File.Exists(excelPath))
                return;
            var fullDir = Path.GetDirectoryName(excelPath);
            if (fullDir != null && !Directory.Exists(fullDir))
            {
                Directory.CreateDirectory(fullDir);
            }
            IWorkbook workbook = new HSSFWorkbook();
            try
            {
                var sw = File.OpenWrite(excelPath);
                workbook.Write(sw);
                sw.Close();
                sw.Dispose();
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        private void btn_ClearRealTimeData_Click(object sender, EventArgs e)
        {
            lstVwRealDatas.Items.Clear();
        }



        #endregion

        private void timeLabel_DoubleClick(object sender, EventArgs e)
        {
            MessageBox.Show("E:\\多语言\\modBus -更多功能\r\n have log.");
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

            // When SelectedTab is tabPage2, the tab change is cancelled and the language dialog
            // opens in its place. On OK the language loads on a pool thread, because LoadLanguage
            // sleeps and shows a waiting box.
            if (this.tabControl1.SelectedTab == tabPage2)
            {
                e.Cancel = true;
                FrmChangeLanuage changeFrm = new FrmChangeLanuage();
                changeFrm.LanguageName = LanguagePack.LanguageName;
                DialogResult res = changeFrm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    ThreadPool.QueueUserWorkItem((e2 =>
                    {
                        LoadLanguage(changeFrm.LanguageName);
                       
                    }));
                    Thread.Sleep(1);
                }
            }

        }

       
        /// <summary>
        /// 加载语言
        /// </summary>
        private void LoadLanguage(string languageName)
        {
            try
            {
                // _isChangingLanguage is raised for the whole load. The finally block always
                // closes the waiting box and lowers the flag, even if loading throws.
                ShowWaiting(LanguagePack.GetLanguageText(592, "正在执行中，请稍候..."));
                _isChangingLanguage = true;
                Thread.Sleep(400);
                LanguagePack.LoadLanguage(languageName);

                // The warning, protection and fault texts are cleared, then every control is
                // relabelled in the new language.
                SetControlText(txtWarnig, "");
                SetControlText(txtProtected, "");
                SetControlText(txtFault, "");

               

                LanguagePack.LanguageShowToUi(this, this.Controls, true);

            

                // Received entities still queued are discarded under the queue's lock.
                lock (_recEntityQue) { _recEntityQue.Clear(); }
            }
            finally
            {
                CloseWaiting(LanguagePack.GetLanguageText(593, "完成。"));
                _isChangingLanguage = false;
            }

        }


        private void cmbxPollingCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The polling count is the index plus one, so index 7 polls addresses 1 to 8. Statuses
            // are reset because the set of addresses changes.
            _pollingCount=cmbxPollingCount.SelectedIndex + 1;
            CommStatusInit();
        }

        private void CommStatusInit()
        {
            // Covers addresses 1 to 15; addresses missing from the dictionary are skipped.
            for (byte i = 1; i < 16; i++)
            {
                if(_collectedInfoDic.ContainsKey(i))
                {
                    _collectedInfoDic[i].CommStatus = EnumObj.CommunicationStatus.Other;
                }
            }
        }


        #region 参数设置

        private void LoadParamsSettingTextboxEvent()
        {
            // Attaches the shared CommonMethod.Panel_Paint handler to the parameter page and its
            // layout panels.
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



            tbpnlParamsButtons.Paint += new PaintEventHandler(CommonMethod.Panel_Paint);

            btnReadParams.Click += new EventHandler(bntReadParams_Click);
            btnImportParams.Click += new EventHandler(btnImportParams_Click);
            btnExportParams.Click += new EventHandler(btnExportParams_Click);
            btnWriteParams.Click += new EventHandler(btnWriteParams_Click);
            // Searches nested controls for parameterText_1 to parameterText_99. Only combo boxes
            // get the change handlers; other control types and missing numbers are skipped.
            for (int i = 1; i < 100; i++)
            {
                Control[] cbohex1 = this.tableLayoutPanelParamsAll.Controls.Find($"parameterText_{i}", true);
                if (cbohex1.Length > 0)
                {
                    if (cbohex1[0] is ComboBox)
                    {
                        ComboBox temp = cbohex1[0] as ComboBox;
                        temp.TextChanged += new EventHandler(parameterCmbx_TextChanged);
                        temp.SelectionChangeCommitted += new EventHandler(parameterCmbx_SelectionChangeCommitted);
                    }
                }

                
            }
        }

        private void btn_ModifyPwd_Click(object sender, EventArgs e)
        {
            try
            {
                // After the password dialog, a changed password clears the entered text. That
                // fires the TextChanged check, which disables the admin controls until the new
                // password is typed. Exceptions from the dialog are swallowed.
                UpdatePwdForm updateFrm = new UpdatePwdForm(_encryptKey);
                updateFrm.ShowDialog();
                if (updateFrm.PwdChanged)
                {
                    txt_AdminPwd.Text = string.Empty;
                }
            }
            catch(Exception ex)
            {
                
            }
        }

        private void txt_AdminPwd_TextChanged(object sender, EventArgs e)
        {
            // Checks the text on every change against _encryptKey, so the controls enable as soon
            // as the correct password has been typed.
            bool res = MireRex.Encryption.Instance.PwdIsOK(txt_AdminPwd.Text, _encryptKey);
            SetAdminStatus( res);
            
        }

        private void SetAdminStatus(bool isenable)
        {
            // Enables or disables the parameter-write, reset and button41 controls together; the
            // password box turns green while they are enabled.
            btnWriteParams.Enabled = isenable;
            btnResetParams.Enabled = isenable;

            button41.Enabled = isenable;
            txt_AdminPwd.BackColor = isenable ? Color.Green : Color.White;
        }



        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the table list each time the history tab is shown and selects the last
            // table; with no tables the index becomes -1 and nothing is selected.
            if (tabControl1.SelectedTab == tbPageExportHistory)
            {
                SQLiteHelper sqlHelp = new SQLiteHelper(null);
                List<string> tableNames = sqlHelp.GetTableNameList();
                lstTableNames.Items.Clear();
                lstTableNames.Items.AddRange(tableNames.ToArray());
                lstTableNames.SelectedIndex = tableNames.Count - 1;
            }
           
        }

        private void btnExportHistory_Click(object sender, EventArgs e)
        {
          
                // All export work is done by Export.
                Export();
           

        }
    }
}
