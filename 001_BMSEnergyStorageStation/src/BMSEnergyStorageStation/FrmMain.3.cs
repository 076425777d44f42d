/*
 * Drives the main form's serial link to a battery controller, its stored-record paging and its
 * Excel export. Outgoing requests are described by SenderInfo objects. bms_SerialPort_DataReceived
 * appends incoming bytes to _surplusBytes and checks them against _serialPortSendInfo (the
 * outstanding request's address, command, register start and count) and a trailing CRC-16. Frames
 * that pass are queued in _recEntityQue, and AnalysisEntity later re-checks each one and hands it
 * to monitor or manual parsing. ReadStore pauses monitor polling through MonitorPauseEvent while
 * it pages through records one index at a time. Form1_Load fixes the start-up order of timers,
 * receive loops, language loading and connection attempts.
 */
using BMS_CANBUS;
using BMS_CANBUS.Agreements;
using BMSEnergyStorageStation.Model;
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Threading;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace BMSEnergyStorageStation
{
	public partial class FrmMain : FrmBase
	{
		/// <summary>
		/// Baud rate applied to the port by SerialPortOpen; 9600 until something else sets it.
		/// </summary>
		private int _baudrate = 9600;
		/// <summary>
		/// Set to true by the receive handler once a frame has been queued, discarded for a bad
		/// CRC, or found not to match the outstanding request.
		/// </summary>
		private bool _finishReceived = true;
		/// <summary>
		/// Validated response frames waiting to be parsed; the receive handler enqueues them under
		/// a lock on the queue itself, so any consumer must take the same lock.
		/// </summary>
		private Queue<ReEntity> _recEntityQue = new Queue<ReEntity>();
		/// <summary>
		/// Bytes received so far that do not yet form a consumed frame; each serial read is
		/// appended, and this handler only empties it after a CRC mismatch.
		/// </summary>
		private byte[] _surplusBytes = new byte[0];
		/// <summary>
		/// Scratch read buffer; the receive handler reads at most 1024 bytes per call, so only the
		/// first 1024 of its 4098 bytes are used there.
		/// </summary>
		private byte[] _readData = new byte[4098];
		/// <summary>
		/// The request the receive handler matches replies against: address, command, error
		/// command, register start and count, and command type are all read from it.
		/// </summary>
		private SenderInfo _serialPortSendInfo = new SenderInfo();
		private ILog _log = new LogHelper();
		/// <summary>
		/// Holds one CollectedInfo per controller address; Form1_Load fills keys 1 to 15.
		/// </summary>
		private Dictionary<byte, CollectedInfo> _collectedInfoDic = new Dictionary<byte, CollectedInfo>();
		private Queue<CollectedInfo> _realTimeColledInfoQue = new Queue<CollectedInfo>();
		private bool _isFirstMaxValOfCycle = true;
		private SenderInfo MonitorSenderInfo = new SenderInfo();
		
		/// <summary>
		/// One row store per list-view type; StoreFormat enqueues rows into the Store entry's
		/// _rowsQue.
		/// </summary>
		private Dictionary<EnumObj.ListViewDataType, ListViewRows> _listViewData = new Dictionary<EnumObj.ListViewDataType, ListViewRows> {
			{
				EnumObj.ListViewDataType.RealTime,
				new ListViewRows {
					DataType = EnumObj.ListViewDataType.RealTime
				}
			},
			{
				EnumObj.ListViewDataType.Store,
				new ListViewRows {
					DataType = EnumObj.ListViewDataType.Store
				}
			}
		};
		#region 录制数据
		/// <summary>
		/// Rows keyed by double column identifiers, the same key type StoreFormat builds.
		/// </summary>
		private Queue<Dictionary<double,string>> _realRowsToSaveQue = new Queue<Dictionary<double, string>>();

		#endregion
		private List<Button> btns = new List<Button>();
        /// <summary>
        /// Created signaled, so anything waiting on it passes until it is reset.
        /// </summary>
        private ManualResetEvent uiShowPauseEvent = new ManualResetEvent(true);

        private int _monitorSenderIntervalTime = 20;
        private object _responseInfo = new object();

        /// <summary>
        /// Folder prefix under the executable's start-up directory, ending in a backslash so a file
        /// name can be appended directly.
        /// </summary>
        private readonly string _realTimeDataSavePathPrefix = Application.StartupPath + @"\Data\";
        /// <summary>
        /// Evaluated once when the form is constructed, so every use in a session shares the same
        /// timestamp.
        /// </summary>
        private string _atuoSaveTableName = DateTime.Now.ToString("yyyy_MM_dd-HHmmss");

        private readonly Font _listviewContentFont = new Font("宋体", 11f, FontStyle.Regular);
        private int _pollingCount = 1;
        private TableLayoutPanel _tableLayoutPanelOut;


        // The key MireRex.Encryption enciphers its default password with (Base64 of its encryptKey).
        private readonly string _encryptKey = "Q0hBTkdFTUU=";



        /// <summary>
        /// Reads AppName, sn and pksn from the application settings; the barcode and pack serial
        /// panels are shown at height 43 only when their setting parses to exactly 1.
        /// </summary>
        public FrmMain()
        {
            this.InitializeComponent();
            FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            this.Text = ConfigurationManager.AppSettings["AppName"];

            // Lets worker, timer and serial threads touch controls directly without the
            // cross-thread check throwing.
            CheckForIllegalCrossThreadCalls = false;

            timeLabel.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            SetAdminStatus(false);


            int isbarcode;
            // A missing key becomes "", TryParse fails and leaves 0, so the panel is hidden.
            int.TryParse(ConfigurationManager.AppSettings["sn"] ?? "", out isbarcode);
            if (isbarcode == 1)
            {
                this.tbpnlBarcode.Visible = true;
                this.tbpnlBarcode.Height = 43;
            }
            else
            {
                this.tbpnlBarcode.Visible = false;
                this.tbpnlBarcode.Height = 0;
            }
            int isbarcode2;
            int.TryParse(ConfigurationManager.AppSettings["pksn"] ?? "", out isbarcode2);
            if (isbarcode2 == 1)
            {
                this.tbpnlPkSn.Visible = true;
                this.tbpnlPkSn.Height = 43;
            }
            else
            {
                this.tbpnlPkSn.Visible = false;
                this.tbpnlPkSn.Height = 0;
            }
        }

        /// <summary>
        /// Ends the UI message loop and then the whole process, which also stops the background
        /// threads and timers started at load.
        /// </summary>
        private static void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.ExitThread();
            Environment.Exit(Environment.ExitCode);
        }

        #region  存储数据相关
        /// <summary>
        /// Writes every row and column of lstVwStore to an .xls workbook with NPOI's HSSF model: a
        /// bold header row, frozen in place, then one string cell per sub-item. Column widths only
        /// grow to fit the widest text. A waiting message covers the whole export, and the success
        /// text stays visible for 1.5 seconds.
        /// </summary>
        private void DataToExcel(string savePath)
        {
            #region  显示等待
            var exportingStr = LanguagePack.GetLanguageText(592d, "正在执行中，请稍候...", null);
            ShowWaiting(exportingStr);
            System.Windows.Forms.Application.DoEvents();
            #endregion

            // Sheet name is the file name after the last directory separator with ".xls" removed,
            // e.g. C:\out\store_1.xls gives store_1.
            string sheetname = savePath.Substring(savePath.LastIndexOf(Path.DirectorySeparatorChar) + 1).Replace(".xls", "");

            var workbook = new HSSFWorkbook();
            var sty = workbook.CreateCellStyle();
            sty.Alignment = HorizontalAlignment.Left;
            sty.VerticalAlignment = VerticalAlignment.Center;
            var fo = workbook.CreateFont();
            fo.Boldweight = (short)700;
            sty.SetFont(fo);

            ISheet sheet1 = workbook.CreateSheet(sheetname);
            // Header widths are in 1/256-character units: 290 × max(length, 5) × factor, where the
            // factor is 2 for a Chinese UI and 1.5 otherwise; "Voltage" in English gives 290 × 7 ×
            // 1.5 = 3045.
            for (int j = 0; j < lstVwStore.Columns.Count; j++)
            {
                float magnification = LanguagePack.LanguageName.Contains("中文") ? 2f : 1.5f;
                var columnText = lstVwStore.Columns[j].Text ?? "";
                // ASCII encoding yields one byte per character, replacing non-ASCII ones with '?',
                // so this is roughly a character count, and the Chinese factor makes up for wide
                // glyphs.
                int count = Encoding.ASCII.GetBytes(columnText).Length;
                count = count > 5 ? count : 5;
                sheet1.SetColumnWidth(j, (int)(290 * count * magnification));
            }
            // Row 0 holds the headers, so data rows start at 1.
            IRow row1 = sheet1.CreateRow(0);
            for (int j = 0; j < lstVwStore.Columns.Count; j++)
            {
                var columnText = lstVwStore.Columns[j].Text ?? "";
                var cell = row1.CreateCell(j);
                cell.SetCellValue(columnText);
                cell.CellStyle = sty;
            }
            // Freezes the first row so the headers stay visible while scrolling.
            sheet1.CreateFreezePane(0, 1, 0, 1);

            
            var cellStyle = workbook.CreateCellStyle();
            cellStyle.Alignment = HorizontalAlignment.Left;
            cellStyle.VerticalAlignment = VerticalAlignment.Center;
            cellStyle.FillBackgroundColor = HSSFColor.Red.Index;
            for (int i = 0; i < lstVwStore.Items.Count; i++)
            {
                // LastRowNum is the header row on the first pass, so each item goes to the row
                // after the last one written.
                int rowCount = sheet1.LastRowNum;
                int index = rowCount + 1;
                IRow rowtemp = sheet1.CreateRow(index);
                for (int k = 0; k < lstVwStore.Columns.Count; k++)
                {
                    var itemTxt = lstVwStore.Items[i].SubItems[k].Text ?? "";
                    var cell = rowtemp.CreateCell(k);
                    cell.CellStyle = cellStyle;

                    cell.SetCellType(CellType.String);
                    var strVal = itemTxt;
                    // In a Chinese UI, columns 7 to 9 are widened by 2.5 instead of 1.
                    float magnification = (LanguagePack.LanguageName.Contains("中文") && k > 6 && k < 10) ? 2.5f : 1f;

                    int count = Encoding.ASCII.GetBytes(strVal).Length;
                    count = count > 5 ? count : 5;
                    // The first column gets 10 extra character units; a 19-character timestamp is
                    // sized as 29 × 290 = 8410.
                    if (k == 0)
                    {
                        count += 10;
                    }
                    int width = (int)(290 * count * magnification);
                    var currentWidth = sheet1.GetColumnWidth(k);
                    // Only widening is applied, so each column ends up fitting its longest cell or
                    // header.
                    if (width > currentWidth)
                    {
                        sheet1.SetColumnWidth(k, width);
                    }

                    // Cells[k] is the cell created just above, because cells are added in column
                    // order.
                    rowtemp.Cells[k].SetCellValue(string.IsNullOrEmpty(strVal) ? "" : strVal);
                }
            }
            var file = File.OpenWrite(savePath);
            workbook.Write(file);
            file.Close();
            file.Dispose();

            // Reuses the waiting display for the success text, holds it for 1.5 seconds, then
            // closes it and brings the form to the front.
            ShowWaiting(LanguagePack.GetLanguageText(39.1d, "保存EXCEL成功", null));
            Thread.Sleep(1500);
            CloseWaiting();
            Activate();
        }


        /// <summary>
        /// Turns one Store record into a row dictionary keyed by numeric column identifiers and
        /// queues it for the store list view. Summary fields use fixed keys, cell voltages go to 82
        /// upward, temperatures to 11 upward, and MOS and ambient temperature to 15 and 16.
        /// </summary>
        private void StoreFormat(Store st)
        {
            Dictionary<double, string> row = new Dictionary<double, string> {
                {
					121.0,st.Date
				},
				{
					125.0,st.PackCurrent.ToString("f2")
				},
				{
					124.0,st.PackVotage.ToString("f3")
				},
				{
					126.0,st.RemainCapacity.ToString("f3")
				},
				{
					127,st.FullCapacity.ToString("f3")
				},
				{
					129,st.cycleCount+""
				},
				{
					81,st.Warning
				},
				{
					128,st.Protect
				},
				{
					130,st.Fault
				}
			};

            // Cell i goes to key 81 + i, so three cells fill keys 82, 83 and 84; a cell with no
            // entry gets an empty string. The ContainsKey guard keeps Add from throwing when a
            // computed key is already in the row.
            for (int i = 1; i <= st.CellVoltDic.Count; i++)
            {
                double index = 81 + i;
                if (!row.ContainsKey(index))
                {
                    row.Add(index, "");
                }
                row[index] = st.CellVoltDic.ContainsKey(i) ? st.CellVoltDic[i] + "" : "";
            }

            // Temperature i goes to key 10 + i, formatted to one decimal; a null reading shows as
            // empty.
            for (int i = 1; i <= st.CellTempDic.Count; i++)
            {
                double index = 10 + i;
                if (!row.ContainsKey(index))
                {
                    row.Add(index, "");
                }

                // Indexes CellTempDic[i] directly, so its keys are expected to run from 1 to
                // Count; the ContainsKey test below then always holds.
                var temp = st.CellTempDic[i];
                string s = temp.HasValue ? (temp.Value).ToString("f1") : "";
                row[index] = st.CellTempDic.ContainsKey(i) ? s : "";
            }

            // MOS and ambient temperature are written after the cell temperatures, so they
            // overwrite keys 15 and 16 if those were already filled.
            if (!row.ContainsKey(15))
            {
                row.Add(15, "");
            }
            row[15] = st.Mos.HasValue ? st.Mos.Value.ToString("f1") : "";
            if (!row.ContainsKey(16))
            {
                row.Add(16, "");
            }
            row[16] = st.EnvTemp.HasValue ? st.EnvTemp.Value.ToString("f1") : "";
            // Locks the queue object itself, the same monitor any other code touching _rowsQue
            // must hold.
            lock (_listViewData[EnumObj.ListViewDataType.Store]._rowsQue)
            {
                _listViewData[EnumObj.ListViewDataType.Store]._rowsQue.Enqueue(row);
            }
        }

        #endregion

        #region 手动读写寄存器
        /// <summary>
        /// Writes a single register at address 200 with command 0x10; this is how ReadStore selects
        /// which stored record the controller serves next.
        /// </summary>
        private ResponseInfo LogRegisters_Write(byte controllerAddress, ushort writeVal)
        {
            // Register value is sent high byte first: 0x0102 becomes {0x01, 0x02}.
            var bytes = new byte[] { (byte)(writeVal >> 8), (byte)(writeVal & 0xFF) };
            var senderInfo = new SenderInfo { Cmd = (byte)0x10, RegisterStartAddress = 200,
                RegisterNum=(byte)1, CmdType = EnumObj.CmdType.Manually,
                CmdModeWriteOrRead=EnumObj.Mode.Write,
                ControllerAddress = controllerAddress,WriteRegisterBytes=bytes };
            var result = SerialPortPortSend(senderInfo,1100);
            return result;
        }
        /// <summary>
        /// Reads 34 registers from address 200 with command 3; the receive handler then expects a
        /// 68-byte payload.
        /// </summary>
        private ResponseInfo LogRegisters_Read(byte controllerAddress)
        {
            var senderInfo = new SenderInfo
            {
                Cmd = (byte)3,
                RegisterStartAddress = 200,
                RegisterNum=34,
                CmdType = EnumObj.CmdType.Manually,
                ControllerAddress = controllerAddress
            };
            var result = SerialPortPortSend(senderInfo, 1000);
            return result;
        }

        /// <summary>
        /// Pages through stored records on a worker thread. For each index it writes the index to
        /// register 200, waits for the reply, then reads the 34-register block. The loop stops when
        /// a write fails twice in a row, any request times out, a read reports an error, or the
        /// read result no longer matches the index. Every exit, including the early one for a
        /// closed port, passes through finally, which closes the waiting display and resumes
        /// monitoring.
        /// </summary>
        private void ReadStore(byte addr)
        {
            try
            {
                string msg = "";
                if (!bms_SerialPort.IsOpen)
                {
                    msg = LanguagePack.GetLanguageText(30d, "请先打开串口", null);
                    ShowWaiting(msg);
                    Activate();
                    return;
                }
                // Pauses monitor polling so monitor frames cannot overwrite the outstanding
                // request while records are paged.
                MonitorPauseEvent.Reset();
                // When monitoring was running, waits 800 ms so a monitor exchange already in
                // progress can finish.
                if (_hasMonitorStart)
                {
                    Thread.Sleep(800);
                }
                int errorCount = 0;
                // ushort index beginning at record 0, advanced by one per successful round.
                ushort recordIndex = 0;
                while (true)
                {
                    Thread.Sleep(150);
                    var writeResult = LogRegisters_Write(addr, recordIndex);
                    if (writeResult.Result != EnumObj.RequestResult.Success)
                    {
                        ShowWaiting(LanguagePack.GetLanguageText(79d, "通讯超时", null));
                        return;
                    }
                    // An error reply to the write is retried once with the same index; a second
                    // consecutive error is taken as the end of the records. For example, two error
                    // replies at index 5 stop the loop there.
                    if (!string.IsNullOrEmpty(_manuallyResponseErrorMsg))
                    {
                        errorCount++;
                        if (errorCount < 2)
                        {
                            continue;
                        }
                        ShowWaiting(LanguagePack.GetLanguageText(660.1d, "无更多数据", null));
                        return;
                    }
                    errorCount = 0;
                    var readResult = LogRegisters_Read(addr);
                    if (readResult.Result != EnumObj.RequestResult.Success)
                    {
                        ShowWaiting(LanguagePack.GetLanguageText(79d, "通讯超时", null));
                        return;
                    }
                    if (!string.IsNullOrEmpty(_manuallyResponseErrorMsg))
                    {
                        ShowWaiting(_manuallyResponseErrorMsg);
                        return;
                    }
                    // Compares the read result and the index as strings; any difference, including
                    // a null result, ends the paging.
                    if (readResult.ResultInfo + "" != recordIndex + "")
                    {
                        break;
                    }
                    recordIndex++;
                }
                ShowWaiting(LanguagePack.GetLanguageText(660.1d, "无更多数据", null));
            }
            finally
            {
                CloseWaiting();
                MonitorPauseEvent.Set();
            }
        }

        /// <summary>
        /// Runs ReadStore on a new thread so the UI stays responsive during the request and sleep
        /// cycle.
        /// </summary>
        private void bntReadStore_Click(object sender, EventArgs e)
        {
            lstVwStore.Items.Clear();
            // The address list holds 1 to 15 in order, so index 0 maps to address 1.
            int addr = cmbxStoreAddr.SelectedIndex + 1;
            var thread = new Thread(new ParameterizedThreadStart(obj =>
            {
                ReadStore((byte)addr);
            }));
            thread.Start();
        }
        #endregion

        

        /// <summary>
        /// Watches Windows WM_DEVICECHANGE (0x219) messages: device arrival (0x8000) marks USB as
        /// inserted, and removal-complete (0x8004) marks it as removed only if the configured port
        /// is no longer listed.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {

            // Every message, handled or not, still goes on to the base implementation at the end.
            if (m.Msg == 0x219)
            {
                var wParam = m.WParam;
                var v = wParam.ToInt32();
                if (v == 0x8000)
                {
                    LanguagePack.GetLanguageText(24d, "USB插入", lblUSB);
                    SetControlForeColor2(lblUSB, Color.Black);
                }
                else if (v == 0x8004)
                {
                    // res stays true when no ports are listed or when bms_SerialPort is null, so
                    // the unplugged state is shown in those cases too.
                    string[] ports = SerialPort.GetPortNames();
                    var res = true;
                    if (ports.Length > 0)
                    {
                        foreach (var item in ports)
                        {
                            if (bms_SerialPort != null && item == bms_SerialPort.PortName)
                            {
                                res = false;
                                break;
                            }

                        }
                    }
                    if (res)
                    {
                        LanguagePack.GetLanguageText(25d, "USB拔出", lblUSB);
                        SetControlForeColor2(lblUSB, Color.Red);
                    }
                }
            }

            base.DefWndProc(ref m);
        }

        #region 数据接收相关

        /// <summary>
        /// Gathers serial chunks into _surplusBytes until a frame for the outstanding request is
        /// complete. The first two bytes are taken as the address and command and compared with
        /// _serialPortSendInfo, giving three paths: an error reply, a read reply (0x03) or a write
        /// echo (0x10). The CRC is the buffer's last two bytes, low byte first, checked against
        /// CRC-16 over everything before them. A pass queues a copy of the whole buffer as a
        /// ReEntity, and a mismatch empties the buffer.
        /// </summary>
        private void bms_SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {

                // Reads at most 1024 bytes even though the buffer is larger.
                int count = bms_SerialPort.Read(_readData, 0, 1024);
                if (count < 1)
                {
                    return;
                }
                _hasDataRec = true;
                byte[] tr = new byte[count];
                Array.Copy(_readData, 0, tr, 0, count);

                // Rebuilds _surplusBytes as the old bytes followed by the new chunk, e.g. 3
                // buffered bytes plus 7 read gives a 10-byte buffer.
                byte[] oldSurp = new byte[_surplusBytes.Length];
                Array.Copy(_surplusBytes, 0, oldSurp, 0, _surplusBytes.Length);
                _surplusBytes = new byte[count + _surplusBytes.Length];

                Array.Copy(oldSurp, 0, _surplusBytes, 0, oldSurp.Length);
                Array.Copy(tr, 0, _surplusBytes, oldSurp.Length, tr.Length);

                // Five bytes is the smallest frame handled here: address, command, one more byte
                // and a two-byte CRC.
                if (_surplusBytes.Length < 5)
                {
                    return;
                }
                byte reconAddress = _surplusBytes[0];
                byte reCmd = _surplusBytes[1];

                byte err = 0;
                #region 异常响应
                // Error replies are recognised by the command byte equal to the request's
                // ResponseErrorCmd and are finished as soon as their CRC passes or fails.
                if (reconAddress == _serialPortSendInfo.ControllerAddress && reCmd == _serialPortSendInfo.ResponseErrorCmd)
                {
                    err = (byte)(reCmd - 0x80);
                    // CRC trailer low byte first: final bytes 0x34, 0x12 give 0x1234.
                    var reCrc = (UInt16)(_surplusBytes[_surplusBytes.Length - 2] + (_surplusBytes[_surplusBytes.Length - 1] << 8));
                    var crcRes = reCrc == CommonMethod.GetCRC16_Calc(_surplusBytes, (UInt16)(_surplusBytes.Length - 2));
                    if (crcRes)
                    {
                        var destinationArray = new byte[_surplusBytes.Length];
                        Array.Copy(_surplusBytes, 0, destinationArray, 0, _surplusBytes.Length);
                        var entity = new ReEntity
                        {
                            Cmd = reCmd,
                            Datas = destinationArray,
                            CmdType = _serialPortSendInfo.CmdType,
                            RegisterStartAddress = _serialPortSendInfo.RegisterStartAddress,
                            IsOnlyVerAndSn = _serialPortSendInfo.IsOnlyVerAndSn
                        };

                        lock (_recEntityQue)
                        {
                            _recEntityQue.Enqueue(entity);
                        }
                    }
                    else
                    {
                        // A bad CRC discards everything buffered so the next frame starts clean.
                        _surplusBytes = new byte[0];
                    }

                    _finishReceived = true;
                    return;
                }
                #endregion
                // Frames from another address or with another command skip both branches and only
                // set _finishReceived below, leaving the buffer as it is.
                if (reconAddress == _serialPortSendInfo.ControllerAddress && reCmd == _serialPortSendInfo.Cmd)
                {
                    err = reCmd;
                    switch (err)
                    {
                        #region 03
                        case 0x03:
                            // Byte 2 of a read reply is its payload length and must be twice the
                            // requested register count; for 34 registers that is 68.
                            var dataLength = _surplusBytes[2];
                            if (dataLength != _serialPortSendInfo.RegisterNum * 2)
                            {
                                return;
                            }
                            // Full frame = address + command + length byte + payload + 2 CRC
                            // bytes, so 68 data bytes need 73 in total; a shorter buffer returns
                            // and waits for the next chunk.
                            var rxLength = dataLength + 5;
                            if (_surplusBytes.Length < rxLength)
                            {
                                return;
                            }
                            // The CRC comes from the end of the buffer, not from position
                            // rxLength, so extra trailing bytes change which two bytes are
                            // compared.
                            var reCrc = (UInt16)(_surplusBytes[_surplusBytes.Length - 2] + (_surplusBytes[_surplusBytes.Length - 1] << 8));
                            var crcRes = reCrc == CommonMethod.GetCRC16_Calc(_surplusBytes, (UInt16)(_surplusBytes.Length - 2));
                            if (crcRes)
                            {
                                var destinationArray = new byte[_surplusBytes.Length];
                                Array.Copy(_surplusBytes, 0, destinationArray, 0, _surplusBytes.Length);
                                var entity = new ReEntity
                                {
                                    Cmd = reCmd,
                                    Datas = destinationArray,
                                    CmdType = _serialPortSendInfo.CmdType,
                                    RegisterStartAddress = _serialPortSendInfo.RegisterStartAddress,
                                    IsOnlyVerAndSn = _serialPortSendInfo.IsOnlyVerAndSn
                                };

                                lock (_recEntityQue)
                                {
                                    _recEntityQue.Enqueue(entity);
                                }
                            }
                            else
                            {
                                _surplusBytes = new byte[0];
                            }
                            _finishReceived = true;
                            break;
                        #endregion

                        #region 10
                        // A write echo is 8 bytes: address, command, start register (2), register
                        // count (2) and CRC (2).
                        case 0x10:
                            if (_surplusBytes.Length < 8)
                            {
                                return;
                            }
                            // Start and count are big-endian, unlike the CRC: register 200 arrives
                            // as 0x00, 0xC8.
                            var writeRegisterStartAddress = (UInt16)((_surplusBytes[2] << 8) + _surplusBytes[3]);
                            if (writeRegisterStartAddress != _serialPortSendInfo.RegisterStartAddress)
                            {
                                return;
                            }
                            var writeRegisterNum = (UInt16)((_surplusBytes[4] << 8) + _surplusBytes[5]);
                            if (writeRegisterNum != _serialPortSendInfo.RegisterNum)
                            {
                                return;
                            }
                            var reC7rc = (UInt16)(_surplusBytes[_surplusBytes.Length - 2] + (_surplusBytes[_surplusBytes.Length - 1] << 8));
                            var c7rcRes = reC7rc == CommonMethod.GetCRC16_Calc(_surplusBytes, (UInt16)(_surplusBytes.Length - 2));
                            if (c7rcRes)
                            {
                                var destinationArray = new byte[_surplusBytes.Length];
                                Array.Copy(_surplusBytes, 0, destinationArray, 0, _surplusBytes.Length);
                                // Write echoes are always queued as manual commands, whatever the
                                // request's own command type.
                                var entity = new ReEntity
                                {
                                    Cmd = reCmd,
                                    Datas = destinationArray,
                                    CmdType = EnumObj.CmdType.Manually,
                                    RegisterStartAddress = _serialPortSendInfo.RegisterStartAddress,
                                    IsOnlyVerAndSn = _serialPortSendInfo.IsOnlyVerAndSn
                                };

                                lock (_recEntityQue)
                                {
                                    _recEntityQue.Enqueue(entity);
                                }
                            }
                            else
                            {
                                _surplusBytes = new byte[0];
                            }
                            break;
                        #endregion

                        default:
                            break;
                    }
                    return;
                }
                else
                {
                    // A reply from another device or command still releases the wait on the
                    // current exchange.
                    _finishReceived = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler is logged and not rethrown, so the serial event keeps
                // firing.
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Drives the on-screen clock with a one-shot timer that rearms itself.
        /// </summary>
        private void StartClock()
        {
            var timerCallback = new TimerCallback(ClockTimerCall);
            _clockTimer = new System.Threading.Timer(timerCallback);
            // First tick after 100 ms; the -1 period (Timeout.Infinite) means no automatic repeat.
            _clockTimer.Change(100, -1);
        }

        /// <summary>
        /// Each tick updates the label and rearms for one second, so ticks never overlap even when
        /// a call runs slowly.
        /// </summary>
        private void ClockTimerCall(object obj)
        {
            try
            {
                SetControlText(timeLabel, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Rearmed on both paths, so a failed update does not stop the clock.
                _clockTimer.Change(1000, -1);
            }
            catch (Exception ex)
            {
                _clockTimer.Change(1000, -1);
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        #endregion

        #region Form1_Load
        /// <summary>
        /// Applies the same details-view setup to a list view: fills its parent, full-row selection
        /// with grid lines, single selection and fixed, non-clickable columns.
        /// </summary>
        private void ListViewInit(ListViewNf lstViewNf)
        {
            lstViewNf.Dock = DockStyle.Fill;
            lstViewNf.AutoArrange = false;
            lstViewNf.AllowColumnReorder = false;
            lstViewNf.FullRowSelect = true;
            lstViewNf.GridLines = true;
            lstViewNf.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lstViewNf.MultiSelect = false;
            lstViewNf.TabIndex = 0;
            lstViewNf.UseCompatibleStateImageBehavior = false;
            lstViewNf.View = View.Details;
            lstViewNf.HideSelection = false;
        }
        /// <summary>
        /// Sets up list views, tabs, per-address state, timers, receive loops, language and
        /// controls in that order, and starts the connection attempt and parameter loading on pool
        /// threads. An exception at any step is logged and skips the steps after it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                ListViewInit(lstVwRealDatas);
                ListViewInit(lstVwStore);

                _tableLayoutPanelOut = tableLayoutPanelOut;

                // Runs on a pool thread; LoadParamsSettingPage marshals itself back to the UI
                // thread.
                ThreadPool.QueueUserWorkItem((a) =>
                {
                    LoadParamsSettingPage();
                });
                Thread.Sleep(1);
                


                // Creates state for controller addresses 1 to 15; the byte loop stops before 16.
                for (byte i = 1; i < 16; i++)
                {
                    var item = new CollectedInfo();
                    _collectedInfoDic.Add(i, item);
                }


                // Braces and 0 are not DateTime format specifiers, so they pass through as literal
                // text, giving e.g. "{0}_20240101120000" with a placeholder in front of the
                // timestamp.
                _runTime = DateTime.Now.ToString("{0}_yyyyMMddHHmmss");

                
                // Timers and receive loops start before the language and controls are set up.
                StartClock();
                UiShowTimerStart();//实时显示UI

                RecStart();//数据连接接收
                DataReceivedPollStart(bms_SerialPort, bms_SerialPort_DataReceived);//串口数据轮询读取
                RealToGridViewTimerStart();//实时数据控件填充
                SaveToDataBaseTimerStart();//数据记录至数据库处理
                MonitorSendTimerStart();//监控帧发送

                UiLoadLanguage();//加载语言
                UiControlInit();//控件初始化

                // Delays the connection attempt by one second on a pool thread, so the load
                // handler returns without blocking.
                ThreadPool.QueueUserWorkItem(a =>
                {
                    Thread.Sleep(1000);
                    TryConnected();
                });
                Thread.Sleep(1);
                ThreadPool.QueueUserWorkItem(a =>
                {
                    LoadParamsConfig();
                });//参数设置
                Thread.Sleep(1);
                StartProgressBarTimer();

            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// Moves the parameter tab to position 3 and removes the store tab. Called from a pool
        /// thread, it re-enters itself on the UI thread through Invoke.
        /// </summary>
        private void LoadParamsSettingPage()
        {
            // Invoke blocks the calling pool thread until the UI thread has run the body.
            if (this.tabControl1.InvokeRequired)
            {
                SelectTabPageCallBack selectTabPageCallBack = LoadParamsSettingPage;
                this.tabControl1.Invoke(selectTabPageCallBack, new object[0]);
                return;
            }
            var pageParams = this.tabpgParamsSetting;
            this.tabControl1.TabPages.Remove(pageParams);
            // Insert at 3 requires at least three other tab pages, or it throws.
            this.tabControl1.TabPages.Insert(3, pageParams);
            if (this.tabControl1.TabPages.Contains(this.tbPageStore))
            {
                this.tabControl1.TabPages.Remove(this.tbPageStore);
            }
        }
        /// <summary>
        /// 软件加载语言
        /// </summary>
        private void UiLoadLanguage()
        {
            // Any system language name containing 中文 selects the simplified Chinese pack;
            // everything else, including a null name, falls back to English.
            var lng = LanguagePack.SystemLanguage ?? "";
            lng = lng.Contains("中文") ? "中文(简体)" : "English";
            LanguagePack.LoadLanguage(lng);
            LanguagePack.LanguageShowToUi(this, this.Controls, true);

            // Controls.Find(...)[0] requires labels lblBalance1 to lblBalance16 to exist somewhere
            // on the form, or it throws.
            for (int i = 1; i <= 16; i++)
            {
                LanguagePack.GetLanguageText(600d, "关",
                    this.Controls.Find("lblBalance" + i, true)[0]);

            }
        }



        /// <summary>
        /// Hooks custom panel painting, picks the fourth baud rate entry and fills every address
        /// list with 1 to 15, selecting the first, before loading the parameter and store page
        /// settings.
        /// </summary>
        private void UiControlInit()
        {
            tlpnComm.Paint += CommonMethod.Panel_Paint;
            pnlProgressBar.Paint += CommonMethod.Panel_Paint;
            // Selects the fourth baud-rate entry by position, so the chosen rate depends on the
            // list's item order.
            cmbBaudRate.SelectedIndex = 3;
            txtVolt.Paint += CommonMethod.Panel_Paint;

            // Each list gets the values 1 to 15, so a selected index plus one is the controller
            // address.
            for (var i = 1; i <= 15; i++)
            {
                cmbxControllerAddress.Items.Add(i);
                cmbxPollingCount.Items.Add(i);

                cmbxParamsAddr.Items.Add(i);
                cmbxSysConfigAddr.Items.Add(i);
                cmbxStoreAddr.Items.Add(i);
            }
            cmbxControllerAddress.SelectedIndex = 0;
            cmbxPollingCount.SelectedIndex = 0;

            cmbxParamsAddr.SelectedIndex = 0;
            cmbxSysConfigAddr.SelectedIndex = 0;
            cmbxStoreAddr.SelectedIndex = 0;
            LoadParamsPageSetting();
            LoadStorePageSetting();
        }
        /// <summary>
        /// Reports whether closing succeeded; any exception from Close is swallowed and turned into
        /// false.
        /// </summary>
        private bool SerialPortClose()
        {
            try
            {
                bms_SerialPort.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Opens the port and ignores any failure, so callers have to check IsOpen afterwards.
        /// </summary>
        private void TryOpen()
        {
            try
            {
                bms_SerialPort.Open();
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Opens the port named in the port list at _baudrate and returns whether it worked;
        /// failures are shown in a message box and return false instead of throwing.
        /// </summary>
        private bool SerialPortOpen()
        {
            try
            {
                var comname = cmbPort.SelectedItem + "";
                // Nothing selected gives an empty name, so the user is told there is no port and
                // nothing is opened.
                if (string.IsNullOrEmpty(comname))
                {
                    CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(7d, "没有串口...", null), null);
                    Activate();
                    return false;
                }
                bms_SerialPort.PortName = comname;
                bms_SerialPort.BaudRate = _baudrate;
                bms_SerialPort.Open();
                return true;
            }
            catch (IOException ex)
            {
                CommonMethod.MessageBox(this, ex.Message, null);
                Activate();
                return false;
            }
            catch (Exception ex2)
            {
                CommonMethod.MessageBox(this, ex2.Message, null);
                Activate();
                return false;
            }
        }
        /// <summary>
        /// Re-checks the queued frame's CRC, then sends monitor frames to AnalysisMonitor and
        /// manual frames with commands 0x03, 0x10, 0x90 or 0x83 to AnalysisManual. Any other
        /// command is ignored, and any exception is logged.
        /// </summary>
        private void AnalysisEntity(ReEntity entity)
        {
            try
            {
                // A frame shorter than two bytes makes the CRC indexing throw, which lands in the
                // catch and is logged.
                var length = (ushort)entity.Datas.Length;
                var crc = (UInt16)(entity.Datas[length - 2] + (entity.Datas[length - 1] << 8));
                var ccrRes = crc == CommonMethod.GetCRC16_Calc(entity.Datas, (UInt16)(length - 2));
                if (!ccrRes)
                {
                    return;
                }

                #region 校验完成 开始解析
                int dataStart = 0;
                var address = entity.Datas[dataStart++];
                var cmd = entity.Datas[dataStart++];
                // Routing depends on the command type recorded when the frame was queued, not on
                // bytes in the frame.
                if (entity.CmdType == EnumObj.CmdType.Monitor)
                {
                    AnalysisMonitor(entity);
                }
                else if (entity.CmdType == EnumObj.CmdType.Manually)
                {
                    // The two 0x8_ and 0x9_ values are the error-reply forms of 0x03 and 0x10
                    // (command + 0x80), so manual errors reach the same parser as replies that
                    // succeeded.
                    switch (cmd)
                    {
                        case 3:
                        case 0x10:
                        case 0x90:
                        case 0x83:
                            AnalysisManual(entity);
                            break;
                        default:
                            break;
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        #endregion

    }
}
