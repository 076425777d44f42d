/*
 * Reads a battery unit's registers over a serial link using Modbus RTU function codes 0x03 and
 * 0x10 with a CRC check, shows the values per address, and writes, exports and imports the
 * parameter settings. Form1_Load creates one CollectedInfo for each address 1..15 and starts the
 * timers and serial polling. Incoming bytes build up in _surplusBytes until they form a reply that
 * matches the request described by _serialPortSendInfo and passes the CRC; that reply is then
 * cloned into _recEntityQue. EntityAnalysis sends monitor replies to AnalysisMonitor, which
 * replaces the address's entry in _collectedInfoDic. ShowMonitorDataToUi reads that entry under
 * the same lock to fill the screen.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BMS_CANBUS.Agreements;
using BMSEnergyStorageStation.Model;

namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 构造、加载、监控解析与参数写入（参数寄存器为本窗体的 0x3C..0x78）
    /// </summary>
    public partial class Form1 : FrmBase
    {
        private readonly List<string> currentParameters = new List<string>();
        private int _baudrate = 9600;
        private bool _finishReceived = true;
        /// <summary>
        /// Holds CRC-checked replies added by QueueReceivedFrame and taken apart by EntityAnalysis.
        /// </summary>
        private Queue<ReEntity> _recEntityQue = new Queue<ReEntity>();
        /// <summary>
        /// Bytes received but not yet matched to a whole reply; each read appends to it, and a CRC
        /// failure empties it.
        /// </summary>
        private byte[] _surplusBytes = new byte[0];
        /// <summary>
        /// Scratch buffer for a single serial read, which takes at most 1024 bytes.
        /// </summary>
        private byte[] _readData = new byte[4098];
        /// <summary>
        /// Describes the request now awaiting a reply: address, function code, its error code,
        /// start register, register count and command type. Replies are checked against it.
        /// </summary>
        private SenderInfo _serialPortSendInfo = new SenderInfo();
        private ILog _log = new LogHelper();
        /// <summary>
        /// One entry per controller address, filled in Form1_Load and only replaced afterwards.
        /// Every read or write of an entry happens under a lock on this dictionary.
        /// </summary>
        private Dictionary<byte, CollectedInfo> _collectedInfoDic = new Dictionary<byte, CollectedInfo>();
        private Queue<CollectedInfo> _realTimeColledInfoQue = new Queue<CollectedInfo>();
        private bool _isFirstMaxValOfCycle = true;
        private SenderInfo MonitorSenderInfo = new SenderInfo();
        private Queue<Dictionary<double, string>> _realRowsToSaveQue = new Queue<Dictionary<double, string>>();
        private Queue<Dictionary<double, string>> _realRowsToGridViewQue = new Queue<Dictionary<double, string>>();
        private List<Button> btns = new List<Button>();
        private ManualResetEvent uiShowPauseEvent = new ManualResetEvent(true);
        private int _monitorSenderIntervalTime = 20;
        /// <summary>
        /// Ends with a directory separator, so a file name can be appended to it directly.
        /// </summary>
        private readonly string _realTimeDataSavePathPrefix = Path.Combine(Application.StartupPath, "Data") + Path.DirectorySeparatorChar;
        /// <summary>
        /// Timestamp taken when the form is built, so it stays the same for the whole session.
        /// </summary>
        private string _atuoSaveTableName = DateTime.Now.ToString("yyyy_MM_dd-HHmmss");
        private readonly Font _listviewContentFont = new Font("宋体", 11f, FontStyle.Regular);
        private int _pollingCount = 1;
        // The key MireRex.Encryption enciphers its default password with (Base64 of its encryptKey).
        private readonly string _encryptKey = "Q0hBTkdFTUU=";
        private int _totalRecordRowCount;
        private int _autoExcelNum;

        public Form1()
        {
            InitializeComponent();
            // The window title comes from the AppName entry in the application's configuration
            // file.
            this.Text = ConfigurationManager.AppSettings["AppName"];
            // Turns off WinForms' check for control access from other threads, because timer and
            // serial callbacks write to controls directly.
            CheckForIllegalCrossThreadCalls = false;
            timeLabel.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            SetAdminStatus(false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // 一个地址一条采集记录（1..15）
                for (byte i = 1; i < 16; i++)
                {
                    // The entries must exist before any reply arrives, because AnalysisMonitor and
                    // ShowMonitorDataToUi index the dictionary by address without checking.
                    _collectedInfoDic.Add(i, new CollectedInfo());
                }
                _runTime = DateTime.Now.ToString("{0}_yyyyMMddHHmmss");

                LanguagePack.LoadLanguage(LanguagePack.SystemLanguage);
                // If the system language has no language pack, the first available pack is loaded
                // so the UI is not left untranslated.
                if (!LanguagePack.LanguageNameList.Contains(LanguagePack.SystemLanguage) && LanguagePack.LanguageNameList.Count > 0)
                {
                    LanguagePack.LoadLanguage(LanguagePack.LanguageNameList[0]);
                }
                LanguagePack.LanguageShowToUi(this, this.Controls, true);

                cmbBaudRate.SelectedIndex = 3;
                // Address selectors list 1..15, matching the dictionary keys. Index 0 therefore
                // means address 1, which is why code elsewhere adds 1 to SelectedIndex.
                for (var i = 1; i <= 15; i++)
                {
                    cmbxControllerAddress.Items.Add(i);
                    cmbxPollingCount.Items.Add(i);
                    cmbxParamsAddr.Items.Add(i);
                    cmbxSysConfigAddr.Items.Add(i);
                }
                cmbxPollingCount.SelectedIndex = 0;
                cmbxParamsAddr.SelectedIndex = 0;
                cmbxSysConfigAddr.SelectedIndex = 0;
                LoadParamsSettingTextboxEvent();
                LoadParamsConfig();//参数设置

                // 工作线程之后会访问这些控件：它们的句柄都在界面线程上创建
                CreateHandles(this.Controls);
                cmbxControllerAddress.SelectedIndex = 0;

                UiShowTimerStart();//实时显示UI
                RecStart();//数据连接接收
                DataReceivedPollStart(bms_SerialPort, bms_SerialPort_DataReceived);//串口数据轮询读取
                RealToGridViewTimerStart();//实时数据控件填充
                SaveToDataBaseTimerStart();//数据记录至数据库处理
                MonitorSendTimerStart();//监控帧发送
                // The connection attempt runs on a pool thread after a one-second delay, so Load
                // can return while the port is being opened.
                ThreadPool.QueueUserWorkItem(a =>
                {
                    Thread.Sleep(1000);
                    TryConnected();
                });
                Thread.Sleep(1);
                StartProgressBarTimer();
            }
            catch (Exception ex)
            {
                // If any step fails, the steps after it in Load do not run; the error is only
                // logged.
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 窗体关闭后停止定时器（定时器在回调的finally里重新开启，换成不做事的定时器让它停下）
        /// </summary>
        private void StopTimers()
        {
            // Clearing this flag makes ShowMonitorDataToUi return at once from now on.
            _hasMonitorStart = false;
            var idle = new System.Threading.Timer(_ => { });
            // The current timers are copied out first, so they can still be stopped after the
            // fields point at the idle timer.
            var timers = new[] { _progressBarTimer, _realToGridViewTimer, _saveToDataBaseTimer, _recTimer, _uiShowTimer, _monitorSendTimer };
            _progressBarTimer = _realToGridViewTimer = _saveToDataBaseTimer = _recTimer = _uiShowTimer = _monitorSendTimer = idle;
            foreach (var timer in timers)
            {
                // Change with Infinite for both due time and period stops a timer without
                // disposing it. The null check covers timers that were never started.
                timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        private static void CreateHandles(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // Reading Handle is what forces the window handle to be created. The recursion
                // covers nested containers at any depth.
                IntPtr handle = control.Handle;
                CreateHandles(control.Controls);
            }
        }

        #region 串口打开关闭
        private bool SerialPortOpen()
        {
            try
            {
                // Appending "" turns a null selection into an empty string, so the check below
                // treats "nothing selected" and "empty name" the same way.
                var comname = cmbPort.SelectedItem + "";
                if (string.IsNullOrEmpty(comname))
                {
                    CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(7d, "没有串口...", null), null);
                    Activate();
                    return false;
                }
                bms_SerialPort.PortName = comname;
                bms_SerialPort.BaudRate = _baudrate;
                // Open throws if the port is busy or does not exist. The catch shows the message
                // and returns false instead of letting the error escape.
                bms_SerialPort.Open();
                return true;
            }
            catch (Exception ex)
            {
                CommonMethod.MessageBox(this, ex.Message, null);
                Activate();
                return false;
            }
        }

        private bool SerialPortClose()
        {
            try
            {
                // Any exception from Close is swallowed and returned as false.
                bms_SerialPort.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 接收解析
        /// <summary>
        /// 收到的字节接到 _surplusBytes 后面；与所发指令（地址、功能码、长度）相符且 CRC 正确的一帧放入接收队列
        /// </summary>
        private void bms_SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Reads up to 1024 bytes; a read returning fewer than 1 byte leaves the pending
                // buffer as it was.
                int count = bms_SerialPort.Read(_readData, 0, 1024);
                if (count < 1)
                {
                    return;
                }
                _hasDataRec = true;
                byte[] oldSurp = _surplusBytes;
                // Appends by allocating a new array. Example: 3 pending bytes plus 6 new ones give
                // a 9-byte buffer with the old bytes first.
                _surplusBytes = new byte[oldSurp.Length + count];
                Array.Copy(oldSurp, 0, _surplusBytes, 0, oldSurp.Length);
                Array.Copy(_readData, 0, _surplusBytes, oldSurp.Length, count);
                // 地址、功能码、CRC 至少 5 字节
                if (_surplusBytes.Length < 5)
                {
                    return;
                }
                byte reconAddress = _surplusBytes[0];
                byte reCmd = _surplusBytes[1];
                // Checks the header against the request: the address must match, and the function
                // code must be either the one sent or its error form.
                if (reconAddress != _serialPortSendInfo.ControllerAddress || (reCmd != _serialPortSendInfo.Cmd && reCmd != _serialPortSendInfo.ResponseErrorCmd))
                {
                    // 别的地址或功能码只结束本次等待
                    _finishReceived = true;
                    return;
                }
                // An exception reply is address, code, exception code and two CRC bytes, which is
                // exactly the 5-byte minimum, so it is queued right away.
                if (reCmd == _serialPortSendInfo.ResponseErrorCmd)
                {
                    //异常响应
                    QueueReceivedFrame(_serialPortSendInfo.CmdType);
                    _finishReceived = true;
                }
                else if (reCmd == 0x03)
                {
                    // 读应答的数据长度须为寄存器数的两倍，整帧为数据长度加 5
                    if (_surplusBytes[2] != _serialPortSendInfo.RegisterNum * 2 || _surplusBytes.Length < _surplusBytes[2] + 5)
                    {
                        return;
                    }
                    QueueReceivedFrame(_serialPortSendInfo.CmdType);
                    _finishReceived = true;
                }
                else if (reCmd == 0x10)
                {
                    // 写应答 8 字节：地址、功能码、起始地址、寄存器数、CRC
                    if (_surplusBytes.Length < 8
                        || (UInt16)((_surplusBytes[2] << 8) + _surplusBytes[3]) != _serialPortSendInfo.RegisterStartAddress
                        || (UInt16)((_surplusBytes[4] << 8) + _surplusBytes[5]) != _serialPortSendInfo.RegisterNum)
                    {
                        return;
                    }
                    // Write replies are always queued as manual replies, whatever CmdType the
                    // request had.
                    QueueReceivedFrame(EnumObj.CmdType.Manually);
                }
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// CRC（低字节在前）正确时把整个缓冲复制为一条接收记录，否则清空缓冲
        /// </summary>
        private void QueueReceivedFrame(EnumObj.CmdType cmdType)
        {
            // The CRC sits in the last two bytes, low byte first. Example: trailing bytes 0x12
            // 0x34 read as 0x3412.
            var reCrc = (UInt16)(_surplusBytes[_surplusBytes.Length - 2] + (_surplusBytes[_surplusBytes.Length - 1] << 8));
            if (reCrc != CommonMethod.GetCRC16_Calc(_surplusBytes, (UInt16)(_surplusBytes.Length - 2)))
            {
                // After a CRC mismatch all pending bytes are discarded, so the next read starts a
                // fresh frame.
                _surplusBytes = new byte[0];
                return;
            }
            // The entity gets a clone of the buffer and a copy of the request's start register, so
            // later reads and requests do not change it.
            var entity = new ReEntity
            {
                Cmd = _surplusBytes[1],
                Datas = (byte[])_surplusBytes.Clone(),
                CmdType = cmdType,
                RegisterStartAddress = _serialPortSendInfo.RegisterStartAddress,
                IsOnlyVerAndSn = _serialPortSendInfo.IsOnlyVerAndSn
            };
            // The queue is locked on itself, so anyone removing entries must lock the same object.
            lock (_recEntityQue)
            {
                _recEntityQue.Enqueue(entity);
            }
        }

        private void EntityAnalysis(ReEntity entity)
        {
            try
            {
                var length = (ushort)entity.Datas.Length;
                // The CRC is checked again here. An entity with a bad checksum is dropped without
                // any message.
                var crc = (UInt16)(entity.Datas[length - 2] + (entity.Datas[length - 1] << 8));
                if (crc != CommonMethod.GetCRC16_Calc(entity.Datas, (UInt16)(length - 2)))
                {
                    return;
                }
                var cmd = entity.Datas[1];
                // 监控应答给监控解析；手动应答只解析 0x03、0x10 及其错误码 0x83、0x90
                if (entity.CmdType == EnumObj.CmdType.Monitor)
                {
                    AnalysisMonitor(entity);
                }
                else if (entity.CmdType == EnumObj.CmdType.Manually)
                {
                    // Manual replies with any other function code are ignored.
                    switch (cmd)
                    {
                        case 3:
                        case 0x10:
                        case 0x90:
                        case 0x83:
                            ManualAnalysis(entity);
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 实时监控解析（寄存器 0..36，版本 150..159，SN 160..169）
        /// </summary>
        private void AnalysisMonitor(ReEntity entity)
        {
            // j walks the frame bytes. Register data starts at byte 3, after the address, function
            // code and byte count.
            int j = 0;
            byte addr = entity.Datas[j++];
            byte func = entity.Datas[j++];
            if (func == (byte)EnumObj.FunctionCode.读保持寄存器)
            {
                // The byte count is halved to get the register count. Example: 0x4A (74) gives 37.
                byte len = (byte)(entity.Datas[j++] / 2);
                int left, right;
                var model = new CollectedInfo() { Address = addr, FailuresNum = 0, CommStatus = EnumObj.CommunicationStatus.Normal };
                List<byte> strDatas = new List<byte>();
                // i is the register number: it starts at the request's start register and rises by
                // one for each two bytes. So the same frame layout is read correctly whether
                // polling began at 0 or at 150.
                for (ushort i = entity.RegisterStartAddress; i <= (entity.RegisterStartAddress + len); j += 2, i++)
                {
                    left = j;
                    right = j + 1;
                    if (i >= 15 && i <= 30)
                    {
                        //电池电压，65535 为无
                        var cellVol = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                        // Register 15 maps to cell 1 and register 30 to cell 16. Example: register
                        // 20 gives cell 6.
                        model.CellsVoltDic[i - 14] = cellVol >= 65535 ? default(double?) : cellVol;
                    }
                    else if (i >= 31 && i <= 34)
                    {
                        //单体温度1~4
                        model.CellsTemperatureDic[i - 30] = (short)((entity.Datas[left] << 8) + entity.Datas[right]) * 0.1;
                    }
                    else if (i >= 150 && i <= 169)
                    {
                        //版本 150..159，SN 160..169，各 20 个 ASCII
                        if (i == 150 || i == 160)
                        {
                            // Clearing at 150 and at 160 starts a new 20-byte string, so version
                            // bytes never run into serial number bytes.
                            strDatas.Clear();
                        }
                        strDatas.Add(entity.Datas[left]);
                        strDatas.Add(entity.Datas[right]);
                        if (i == 159)
                        {
                            model.Ver = System.Text.Encoding.ASCII.GetString(strDatas.ToArray());
                            // A reply that reaches register 159 or 169 is marked as version/SN
                            // data; the merge below then only copies those fields.
                            model.IsOnlyGetVerAndSn = true;
                        }
                        if (i == 169)
                        {
                            model.Sn = System.Text.Encoding.ASCII.GetString(strDatas.ToArray());
                            model.IsOnlyGetVerAndSn = true;
                        }
                    }
                    else
                    {
                        var word = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                        switch (i)
                        {
                            case 0://电流
                                // Current is signed with 0.01 scaling. Example: 0xFF 0x9C is -100,
                                // shown as -1.00.
                                model.Current = (short)word * 0.01;
                                break;
                            case 1://电压
                                // Voltage is unsigned with 0.01 scaling. Example: 0x14 0xB4 is
                                // 5300, which gives 53.00.
                                model.Voltage = word * 0.01;
                                break;
                            case 2://SOC
                                model.Soc = word;
                                break;
                            case 3://SOH
                                model.Soh = word;
                                break;
                            case 4://剩余容量
                                model.RemainingCapacity = word * 0.01;
                                break;
                            case 5://满充容量
                                model.FullChargedCapacity = word * 0.01;
                                break;
                            case 6://设计容量
                                model.DesignCapacity = word * 0.01;
                                break;
                            case 7://循环次数
                                model.CycleCount = word;
                                break;
                            case 9://报警标志
                                // The high byte holds bits 8..15 and the low byte holds bits 0..7;
                                // ShowWarningFlag combines them in that order.
                                model.WarningFlag = ShowWarningFlag(entity.Datas[left], entity.Datas[right]);
                                break;
                            case 10://保护标志字
                                model.ProtectionByte_Hig = entity.Datas[left];
                                model.ProtectionByte_Low = entity.Datas[right];
                                model.ProtectionFlag = ShowProtectionFlag(entity.Datas[left], entity.Datas[right]);
                                break;
                            case 11://系统状态标志字（高字节）与故障（低字节）
                                model.SystemStatusByte = entity.Datas[left];
                                if ((model.SystemStatusByte & 64) == 64)
                                {
                                    // Bit 6 of the status byte adds a reverse-connection text to
                                    // the protection text. The trims remove the leading comma when
                                    // no protection text was set; for example null plus text gives
                                    // ",text", which becomes "text".
                                    model.ProtectionFlag = $"{model.ProtectionFlag},{LanguagePack.GetLanguageText(158.2, "反接")}".TrimEnd(',').TrimStart(',');
                                }
                                model.FaultFlag = ShowFaultFlag(entity.Datas[right]);
                                break;
                            case 12://均衡状态字
                                model.Balance_Hig = entity.Datas[left];
                                model.Balance_Low = entity.Datas[right];
                                break;
                            case 35://MOS温度
                                model.MosTemperature = (short)word * 0.1;
                                break;
                            case 36://环境温度
                                model.EnvironmentTemperature = (short)word * 0.1;
                                break;
                        }
                    }
                }

                lock (_collectedInfoDic)
                {
                    if (model.IsOnlyGetVerAndSn)
                    {
                        // 只读版本、SN 时只更新已有记录的这两项
                        _collectedInfoDic[model.Address].IsOnlyGetVerAndSn = true;
                        // Only the version, serial number and time are copied. The live values
                        // already stored for the address stay as they were.
                        _collectedInfoDic[model.Address].Sn = model.Sn;
                        _collectedInfoDic[model.Address].Ver = model.Ver;
                        _collectedInfoDic[model.Address].RecTime = DateTime.Now;
                    }
                    else
                    {
                        // A full monitor reply replaces the whole entry but keeps the version and
                        // serial number from the last version/SN reply.
                        model.Sn = _collectedInfoDic[model.Address].Sn;
                        model.Ver = _collectedInfoDic[model.Address].Ver;
                        _collectedInfoDic[model.Address] = model;
                    }
                }
                if (!model.IsOnlyGetVerAndSn)
                {
                    RealDataFormat(model);
                }
                _lastRecieveTime = DateTime.Now;
            }
            else if (func == (byte)(EnumObj.FunctionCode.读保持寄存器 | EnumObj.FunctionCode.ErrorFlag))
            {
                // For an exception reply, byte 2 holds the Modbus exception code.
                _manuallyResponseErrorMsg = GetMsgByErrorCode(entity.Datas[2]);
                _lastRecieveTime = DateTime.Now;
            }
            // Every parsed monitor reply ends the wait, whether it was normal or an exception.
            _finishReceived = true;
        }

        /// <summary>
        /// 低字节各位在前；每个置位加一段文字
        /// </summary>
        private string ShowWarningFlag(byte byte1, byte byte0)
        {
            // Maps bit positions to language text IDs. Entry n holds the text for bit n.
            var ids = new[] { 159, 160, 161, 162, 164, 164.1, 164.2, 164.3, 164.5, 164.6, 164.7, 164.8, 164.9, 164.11, 164.12, 164.13 };
            string warningflag = "";
            for (int bit = 0; bit < 16; bit++)
            {
                // Bits 0..7 come from byte0 and bits 8..15 from byte1. Example: byte0 = 0x05 sets
                // bits 0 and 2, giving texts 159 and 161.
                if ((((bit < 8 ? byte0 : byte1) >> (bit % 8)) & 1) == 1)
                {
                    warningflag += LanguagePack.GetLanguageText(ids[bit]) + ",";
                }
            }
            warningflag = warningflag.Replace(",,", "").TrimEnd(',').TrimStart(',');
            // If no bit is set, the "none" text (ID 659) is returned instead of an empty string.
            return string.IsNullOrEmpty(warningflag) ? LanguagePack.GetLanguageText(659, "无") : warningflag;
        }
        #endregion

        #region 界面显示
        /// <summary>
        /// 显示一个地址的监控数据
        /// </summary>
        private void ShowMonitorDataToUi(byte address)
        {
            if (!_hasMonitorStart)
            {
                return;
            }
            bool isAllAbort = true;
            bool hasSuccess = false;
            lock (_collectedInfoDic)
            {
                // When polling, addresses 1.._pollingCount are all checked. Example: with statuses
                // Normal, Abnormal, Abnormal, isAllAbort is false and hasSuccess is true, so the
                // label turns green.
                if (_isAutoPolling)
                {
                    // 轮询时全部地址异常才算通讯失败
                    for (byte i = 1; i <= _pollingCount; i++)
                    {
                        isAllAbort &= _collectedInfoDic[i].CommStatus == EnumObj.CommunicationStatus.Abnormal;
                        hasSuccess |= _collectedInfoDic[i].CommStatus == EnumObj.CommunicationStatus.Normal;
                    }
                }
                else
                {
                    isAllAbort = _collectedInfoDic[address].CommStatus == EnumObj.CommunicationStatus.Abnormal;
                    hasSuccess = _collectedInfoDic[address].CommStatus == EnumObj.CommunicationStatus.Normal;
                }
            }
            if (isAllAbort)
            {
                // The abnormal text is not written over the progress bar's "communication failed"
                // text.
                if (GetControlText(pgbarDoing) != LanguagePack.GetLanguageText(65, "通讯失败"))
                {
                    LanguagePack.GetLanguageText(667, "异常", pgbarDoing);
                }
                LanguagePack.GetLanguageText(667, "异常", lblcomm);
                SetLabelColor(lblcomm, Color.Red);
            }
            else if (hasSuccess)
            {
                LanguagePack.GetLanguageText(666, "正常", lblcomm);
                SetLabelColor(lblcomm, Color.Green);
            }
            CollectedInfo info;
            lock (_collectedInfoDic)
            {
                if (!_isAutoPolling && isAllAbort)
                {
                    // 单地址失败时只记时间，界面保留上次的值
                    _collectedInfoDic[address].RecTime = DateTime.Now;
                    return;
                }
                info = _collectedInfoDic[address];
            }
            try
            {
                // When the entry is not the latest, every field is shown blank instead of keeping
                // values that are out of date.
                bool latest = info.IsLatest;
                SetControlText(lblVersion, latest ? info.Ver : "");
                SetControlText(lblBarcode, latest ? info.Sn : "");
                SetControlText(txtCurrent, latest ? info.Current.ToString("f2") : "");
                SetControlText(txtVolt, latest ? info.Voltage.ToString("f3") : "");
                SetControlText(txtSOC, latest ? $"{info.Soc}" : "");
                SetControlText(txtSoh, latest ? $"{info.Soh}" : "");
                // 容量 x1000 显示（mAh）
                SetControlText(txtRemaining, latest ? $"{info.RemainingCapacity * 1000}" : "");
                SetControlText(txtFull, latest ? $"{info.FullChargedCapacity * 1000}" : "");
                SetControlText(txtCycle, latest ? $"{info.CycleCount}" : "");

                ShowValues(tbpnTemp, "temp_TextBox", info.CellsTemperatureDic, v => latest && v.HasValue ? v.Value.ToString("f1") : "");
                SetControlText(temp_MOS, latest && info.MosTemperature.HasValue ? info.MosTemperature.Value.ToString("f1") : "");
                SetControlText(temp_Env, latest && info.EnvironmentTemperature.HasValue ? info.EnvironmentTemperature.Value.ToString("f1") : "");

                SetControlText(lblMaxV, latest ? $"{info.MaxVolt.Value}" : "");
                SetControlText(lblMaxVolCellNo, latest ? $"{info.MaxVolt.Key}" : "");
                SetControlText(lblMinV, latest ? $"{info.MinVolt.Value}" : "");
                SetControlText(lblMinVolCellNo, latest ? $"{info.MinVolt.Key}" : "");
                ShowValues(tbpnVolt, "cell_TextBox", info.CellsVoltDic, v => latest ? $"{v}" : "");

                //均衡状态：低字节为 1..8 串，高字节为 9..16 串
                for (int i = 1; i <= 16; i++)
                {
                    byte balance = i <= 8 ? info.Balance_Low : info.Balance_Hig;
                    // Cell i uses bit (i - 1) % 8. Example: cell 10 reads bit 1 of the high byte.
                    // Labels lblBalance1..16 must exist on the panel, or indexing [0] throws.
                    SetLabelVisible((Label)tbpnVolt.Controls.Find("lblBalance" + i, false)[0], ((balance >> ((i - 1) % 8)) & 1) == 1 && latest);
                }

                SetControlText(txtWarnig, latest ? (info.WarningFlag ?? "").TrimEnd(',') : "");
                SetControlText(txtProtected, latest ? (info.ProtectionFlag ?? "").TrimEnd(',') : "");
                SetControlText(txtFault, latest ? (info.FaultFlag ?? "").TrimEnd(',') : "");

                // The system status byte is shown even when the entry is not the latest; the MOS
                // and charge labels are then greyed out below.
                ShowSystemStatus(info.SystemStatusByte);
                if (!latest)
                {
                    SetLabelColor(lblChargeMos, SystemColors.ControlDarkDark);
                    SetLabelColor(lblDisChargeMos, SystemColors.ControlDarkDark);
                    SetLabelColor(lblCharge, SystemColors.ControlDarkDark);
                    SetLabelColor(lblLimit, SystemColors.ControlDarkDark);
                    SetLabelColor(lblDisCharge, SystemColors.ControlDarkDark);
                }
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 按编号把值显示到面板中名为 prefix+编号 的文本框
        /// </summary>
        private void ShowValues(Control panel, string prefix, Dictionary<int, double?> values, Func<double?, string> text)
        {
            foreach (KeyValuePair<int, double?> pair in values)
            {
                // Entries with no matching control on the panel are skipped, so the dictionary may
                // hold more entries than there are text boxes.
                Control[] found = panel.Controls.Find(prefix + pair.Key, false);
                if (found.Length > 0)
                {
                    SetControlText(found[0], text(pair.Value));
                }
            }
        }
        #endregion

        #region 参数写入、导入、导出
        private void btnWriteParams_Click(object sender, EventArgs e)
        {
            if (!IsNoEmptyWithMsg())
            {
                return;
            }
            // Index 0 in the selector means address 1.
            var index = (byte)(cmbxParamsAddr.SelectedIndex + 1);// 传感器编号从1开始
            //写命令：0x3C 起 61 个寄存器，顺序与读取的解析（ManualAnalysis）相同，各值按其显示比例还原
            var order = new[] { 5, 6, 7, 8, 1, 2, 3, 4, 13, 14, 15, 16, 9, 10, 11, 12, 17, 18, 19, 20, 21, 22, 23, 24,
                32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 50, 51, 52, 47, 48, 49,
                26, 27, 30, 31, 28, 29, 25, 53, 54, 55, 56, 57, 58, 59, 60, 61 };
            var buf = new List<byte>();
            // Each value becomes a big-endian 16-bit word. Text that does not parse becomes 0.
            foreach (int no in order)
            {
                double.TryParse(tabpgParamsSetting.Controls.Find("parameterText_" + no, true)[0].Text, out double value);
                int raw;
                if (no >= 32 && no <= 52)
                    raw = (Int16)(value * 10);//有符号，0.1
                else if (no == 24 || no == 25 || no == 55)
                    raw = (UInt16)(value / 25);
                else if (no == 4 || no == 8 || no == 12 || no == 16 || no == 19 || no == 22 || no == 57 || no == 59)
                    raw = (UInt16)(value * 0.01);
                else if (no <= 15 || no == 26 || no == 28 || no == 30 || no == 56 || no == 58 || no == 60)
                    raw = (UInt16)(value * 1000);
                else
                    raw = (UInt16)value;
                buf.Add((byte)(raw >> 8));
                buf.Add((byte)(raw & 0xFF));
            }
            // The start register 60 (0x3C) and the count 61 give a 122-byte payload, one word for
            // each entry in order. The reply is matched in bms_SerialPort_DataReceived by these
            // two numbers.
            ManualRegisters_Write(60, 61, index, buf.ToArray());
        }

        /// <summary>
        /// 导出参数时的参数及其名称
        /// </summary>
        private IEnumerable<SystemParams> InitSystemParams()
        {
            // A flat list of pairs: the even positions hold parameterText numbers and the odd
            // positions hold the number of that parameter's name label.
            var pairs = new[] { 1, 93, 2, 94, 3, 95, 4, 187, 5, 189, 6, 190, 7, 191, 8, 188, 9, 193, 10, 194, 11, 195, 12, 192,
                13, 197, 14, 198, 15, 199, 16, 196, 17, 109, 18, 110, 19, 111, 20, 105, 21, 106, 22, 107, 23, 104, 24, 96, 25, 97,
                32, 108, 33, 112, 34, 113, 35, 114, 36, 115, 37, 116, 26, 99, 27, 98, 28, 101, 29, 100, 38, 120, 39, 121, 40, 122,
                41, 117, 42, 118, 43, 119, 30, 103, 31, 102, 53, 214, 54, 6, 55, 7, 56, 8, 57, 9, 58, 15, 59, 16, 60, 17, 61, 18,
                44, 206, 45, 207, 46, 208, 47, 137, 48, 138, 49, 139, 50, 135, 51, 136, 52, 141 };
            var lstSystemParams = new List<SystemParams>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                lstSystemParams.Add(new SystemParams
                {
                    ComboBox = (ComboBox)tabpgParamsSetting.Controls.Find("parameterText_" + pairs[i], true)[0],
                    Label = (Label)tabpgParamsSetting.Controls.Find("label" + pairs[i + 1], true)[0]
                });
            }
            return lstSystemParams;
        }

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
            ShowWaiting(LanguagePack.GetLanguageText(592, "正在执行中，请..."));
            var xmldoc = new XmlDocument();
            // With no resolver set, external resources named in the file are not loaded.
            xmldoc.XmlResolver = null;
            xmldoc.Load(openFileDialog.FileName);
            // Matches every Param element anywhere in the file, not just children of the root.
            var elements = xmldoc.DocumentElement?.SelectNodes(@"//Param");
            if (elements != null)
            {
                foreach (XmlNode element in elements)
                {
                    // Index 为 parameterText_<Index>，内容为值
                    var arr = tableLayoutPanelParamsAll.Controls.Find("parameterText_" + element.Attributes["Index"].Value, true);
                    if (arr.Length > 0)
                    {
                        SetComboBox(arr[0] as ComboBox, element.InnerText);
                    }
                }
            }
            CloseWaiting(LanguagePack.GetLanguageText(593, "全部完成"));
        }

        private void btnExportParams_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsNoEmptyWithMsg())
                {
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
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", null, null));
                XmlElement root = xmlDoc.CreateElement("", "DocumentElement", "");
                xmlDoc.AppendChild(root);
                foreach (SystemParams sParams in InitSystemParams())
                {
                    XmlElement xmlNode = xmlDoc.CreateElement("Param");
                    // 导出框中的文字；Index 为控件编号，Name 为当前语言的参数名
                    xmlNode.InnerText = sParams.ComboBox.Text;
                    // The prefix is removed so that the import can add it back. Example:
                    // parameterText_12 is saved as Index="12".
                    xmlNode.SetAttribute("Index", sParams.ComboBox.Name.Replace("parameterText_", ""));
                    // Name is written for the reader only; the import uses only Index and the
                    // element's text.
                    xmlNode.SetAttribute("Name", sParams.Label.Text);
                    root.AppendChild(xmlNode);
                }
                xmlDoc.Save(dialog.FileName);
                CloseWaiting(LanguagePack.GetLanguageText(593, "全部完成"));
            }
            catch
            {
                // Any error while building or saving the file only changes the waiting message to
                // the failure text.
                CloseWaiting(LanguagePack.GetLanguageText(65, "失败"));
            }
        }

        /// <summary>
        /// 必填项检查，不齐时提示先选值
        /// </summary>
        private bool IsNoEmptyWithMsg()
        {
            if (IsNoEmpty())
            {
                return true;
            }
            string content = "(*)" + LanguagePack.GetLanguageText(504) + "\r\n\r\n";
            content += LanguagePack.GetLanguageText(598, "请先从下拉框中选择一个值");
            CommonMethod.MessageBox(this, content);
            Activate();
            return false;
        }

        /// <summary>
        /// 必填项检查：空的参数旁显示红色标记
        /// </summary>
        /// <returns>true-必填项齐全</returns>
        private bool IsNoEmpty()
        {
            var result = true;
            // The loop checks all 61 fields without stopping at the first empty one, so every red
            // marker is updated in one pass.
            for (var i = 1; i <= 61; i++)
            {
                var cmbx = tabpgParamsSetting.Controls.Find("parameterText_" + i, true)[0];
                var empty = string.IsNullOrEmpty(cmbx.Text);
                SetControlVisible(tabpgParamsSetting.Controls.Find("lblParamRed" + i, true)[0], empty);
                result &= !empty;
            }
            return result;
        }
        #endregion
    }
}
