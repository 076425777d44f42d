/*
 * Holds the main form's shared state and its start-up. The form's other partial file uses the
 * fields declared here. The receive path and UI timer there use the current-request frame, the
 * pause events, the monitored address range, the per-address PackInfo dictionary and the two row
 * queues. FrmMain_Load picks a language and builds one disabled pack button and one PackInfo for
 * each address from 0 to MonitorAddr_Max. It then fills the port, baud and address combo boxes and
 * reads parameter ranges from XML. Only after that does it start the progress, monitor, receive
 * and UI timers, which rely on that state already existing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BMS_CANBUS.Agreements;
using ZenriRen;
using static ZenriRen.EnumObj;
using LanguagePack = MireRex.LanguagePack;

namespace telreZo
{
    /// <summary>
    /// 主界面：状态字段与启动
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 常量

        /// <summary>
        /// 监控命令
        /// </summary>
        private enum MonitorCmd : byte
        {
            /// <summary>
            /// 读取协议码
            /// </summary>
            GetProtocol = (byte)Command.GetPrCode
        }

        /// <summary>
        /// 其它命令码
        /// </summary>
        private static class Constant
        {
            /// <summary>
            /// 读取IP及掩码
            /// </summary>
            public const byte Get_DAP_ConfParam_CmdCode = 0x32;
        }

        /// <summary>
        /// Protocol codes are plain strings compared for equality. For example, ShowMonitorInfoToUi
        /// shows GPS status only while BmsProtocolCode equals ProtocolCode_3.
        /// </summary>
        private const string ProtocolCode_1 = "TZ_V1.0";
        private const string ProtocolCode_2 = "TZ_V2.0";
        private const string ProtocolCode_2_1 = "TZ_V2.1";
        private const string ProtocolCode_3 = "TZ_V3.0";
        private const string ProtocolCode_5_KXV100 = "TZ_V5_KX_V1.00";
        private const string ProtocolCode_5_KXV101 = "TZ_V5_KX_V1.01";
        private const string ProtocolCode_6 = "TZ_V6.0";
        private const string ProtocolCode_7 = "TZ_V7.0";

        /// <summary>
        /// Holds each of the eight protocol-code constants above. A new constant is not in this
        /// list unless it is added here as well.
        /// </summary>
        private readonly List<string> SuportProtocolCodeList = new List<string>
        {
            ProtocolCode_1, ProtocolCode_2, ProtocolCode_2_1, ProtocolCode_3,
            ProtocolCode_5_KXV100, ProtocolCode_5_KXV101, ProtocolCode_6, ProtocolCode_7
        };

        /// <summary>
        /// 地址上限
        /// </summary>
        private const int MonitorAddr_Max = 15;

        // The key MireRex.Encryption enciphers its default password with (Base64 of its encryptKey).
        private readonly string _encryptKey = "Q0hBTkdFTUU=";

        /// <summary>
        /// 临时密码
        /// </summary>
        private const string Ixtalor = "<USER1_PASSWORD>";

        private readonly string ToolName = Application.ProductName;

        #endregion

        #region 委托

        /// <summary>
        /// Each delegate type has the signature of a UI method, so that method can pass itself to
        /// Control.Invoke when it is reached from a timer or pool thread. WaitingShow and
        /// ShowMonitorInfoToUi in the other partial file use this pattern with their own callback
        /// types.
        /// </summary>
        private delegate void ButtonEventCallback();
        private delegate void GridViewClearCallback(DataGridView grdvw);
        private delegate bool OpenOrClosePortCallBack(bool toOpen, bool isShowMsg);
        private delegate void RealTimeDataToListViewCallBack(DataGridView gridvw, List<Dictionary<double, string>> rows);
        private delegate void RemovePortsCallBack();
        private delegate void SelectTabPageCallBack();
        private delegate void SetParamComboBoxCallback(ComboBox comboBox, string value);
        private delegate int ShowPortsCallBack();
        private delegate void StartOrStopListenCallBack(bool isShowMsg);
        private delegate void TabPageSetCallBack(TabPage tbpg, bool isAdd);
        private delegate void ToolStripProgressBarCallback(int? val);

        #endregion

        #region 串口与监控状态

        private bool IsPortOpened;
        /// <summary>
        /// Set when monitoring begins. UiShowTimerCall refreshes only while it is true,
        /// MonitorContinue resumes only while it is true, and StopTimers clears it.
        /// </summary>
        private bool HasMonitorStart;
        /// <summary>
        /// Starts true, so monitoring counts as paused until MonitorContinue clears it.
        /// MonitorPause does its reset and wait only when this is false.
        /// </summary>
        private bool IsMonitorPause = true;
        private bool _isMonitorstartAnew;
        /// <summary>
        /// Raised by ParamsSendCmd for the whole of a manual batch and cleared in its finally
        /// block.
        /// </summary>
        private bool _isManualRequesting;

        /// <summary>
        /// 监控已开启且未暂停
        /// </summary>
        private bool IsMonitoring => HasMonitorStart && !IsMonitorPause;

        /// <summary>
        /// Starts unsignalled. MonitorPause resets it, MonitorContinue sets it, and StopTimers sets
        /// it so that any thread waiting on it is released.
        /// </summary>
        private readonly ManualResetEvent MonitorPause_Event = new ManualResetEvent(false);
        /// <summary>
        /// Starts signalled, so the WaitOne in UiShowTimerCall passes at once unless something
        /// resets the event.
        /// </summary>
        private readonly ManualResetEvent UiShow_Pause_Event = new ManualResetEvent(true);
        private readonly ManualResetEvent Event_StorageReadPause = new ManualResetEvent(false);

        /// <summary>
        /// Copied into UiDataInfo.Com_Type and used as the prefix of the auto-save table name in
        /// CreateNewTableToSave.
        /// </summary>
        private ComType MyComType = ComType.RS485;
        /// <summary>
        /// Inclusive range that UiShowTimerCall walks through UiPacksInfoDic, for example 1..3
        /// checks addresses 1, 2 and 3. Both ends must stay within 0..MonitorAddr_Max. The loop
        /// indexes the dictionary directly, and a missing key throws inside the timer's catch,
        /// which silently skips that tick.
        /// </summary>
        private int MonitorAddr_Start = 1;
        private int MonitorAddr_End = 1;
        /// <summary>
        /// The address whose pack ShowMonitorInfoToUi shows on each tick. A key that is not in
        /// UiPacksInfoDic leaves the display unchanged.
        /// </summary>
        private int _displayPackKey = 1;
        private int _monitorCount;
        private int UiRefreshNum;
        private int _bmsWriteTimeNum;
        private bool _UiEnable = true;
        private bool _isFirstMaxValOfCycle = true;

        /// <summary>
        /// 当前请求（回复按它解析）
        /// </summary>
        private FrameInfo _serialPortFrmInfo = new FrameInfo();

        /// <summary>
        /// 监控轮询命令，按下标顺序发送
        /// </summary>
        private readonly Dictionary<int, byte> _monitorCmdList = new Dictionary<int, byte>
        {
            { 0, (byte)MonitorCmd.GetProtocol },
            { 1, (byte)Command.GetVersionInfo },
            { 2, (byte)Command.GetBarCode },
            { 3, 0xCF },
            { 4, (byte)Command.GetAnalog },
            { 5, (byte)Command.GetAlarm }
        };

        /// <summary>
        /// StopTimers swaps these fields for an idle timer before stopping the old ones.
        /// </summary>
        private System.Threading.Timer _atuoSendTimer;
        private System.Threading.Timer _progressBarTimer;

        #endregion

        #region 监控数据

        /// <summary>
        /// Stays empty until a protocol code is stored. While it is empty, the GPS box in
        /// ShowMonitorInfoToUi stays blank.
        /// </summary>
        private string BmsProtocolCode = "";
        private string BmsTimeStr = "";
        private PackInfo _monitorInfo = new PackInfo();
        private int _packSnLength;
        /// <summary>
        /// Keyed by address from 0 to MonitorAddr_Max and filled once in FrmMain_Load. Readers lock
        /// the dictionary object itself, as ShowMonitorInfoToUi and UiShowTimerCall do.
        /// </summary>
        private readonly Dictionary<int, PackInfo> UiPacksInfoDic = new Dictionary<int, PackInfo>();
        /// <summary>
        /// The list index equals the pack address, which ShowCurrentPackBtnColor relies on when it
        /// compares i with packKey.
        /// </summary>
        private readonly List<Button> Pack_button_List = new List<Button>();
        private bool Has_MOST = true;
        private bool Has_EnvT = true;
        private readonly List<InverterProtocol> Can_ProtocolList = new List<InverterProtocol>();
        private readonly List<InverterProtocol> RS485_ProtocolList = new List<InverterProtocol>();

        #endregion

        #region 实时数据与存储

        private bool _isAutoSave;
        private bool _isRealDataToBottom = true;
        /// <summary>
        /// Empty until CreateNewTableToSave names a table. SaveRealRows passes it to AllaZo on
        /// every tick.
        /// </summary>
        private string _autoSaveTableName = "";
        /// <summary>
        /// Grows by the number of rows handed to SaveData, and only when SaveData returns more than
        /// zero.
        /// </summary>
        private int _totalRecordRowCount;
        private readonly DataInfo UiDataInfo = new DataInfo();
        private readonly UpperSetting CurrentSetting = new UpperSetting();
        /// <summary>
        /// Two separate queues, one for the grid and one for the database. SaveRealRows drains each
        /// one while holding a lock on that queue object, so every writer must take the same lock.
        /// </summary>
        private readonly Queue<Dictionary<double, string>> _realRowsToListViewQue = new Queue<Dictionary<double, string>>();
        private readonly Queue<Dictionary<double, string>> _realRowsToDataBaseQue = new Queue<Dictionary<double, string>>();
        private readonly DataGridViewCellStyle _realDataGvwContentCellStyle = new DataGridViewCellStyle { Font = new Font("微软雅黑", 11f) };
        private bool IsStorageReadPaused = true;
        private bool _isStoreReading;

        #endregion

        #region 参数与登录

        private int _paramsFinishedCount;
        private int _paramsTotalCount;

        /// <summary>
        /// 参数名 -> 取值范围（Config\XML\ParamSetting.xml）
        /// </summary>
        private readonly Dictionary<string, Param> _paramsRange = new Dictionary<string, Param>();

        private bool IsLogin;
        private bool User1Login;
        private bool IsTemPwd;
        private int TemPwdTimeLeng;
        private bool IsAutoClearInput = true;

        /// <summary>
        /// 正在显示的提示框
        /// </summary>
        internal Form frmDialog;

        private readonly ILog _log = new LogHelper();

        #endregion

        /// <summary>
        /// InitializeComponent only creates the designer controls. Everything else is set up in
        /// FrmMain_Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Loads the saved language, or the system language when no name is saved.
            LanguagePack.LoadLanguage(string.IsNullOrEmpty(LanguagePack.LanguageName) ? LanguagePack.SystemLanguage : LanguagePack.LanguageName);
            // If the resulting LanguageName is not among the available languages, falls back to
            // the first one. With an empty list, the language from the first call stays.
            if (!LanguagePack.LanguageNameList.Contains(LanguagePack.LanguageName) && LanguagePack.LanguageNameList.Count > 0)
                LanguagePack.LoadLanguage(LanguagePack.LanguageNameList[0]);
            // Runs 16 times, for addresses 0 to 15, so Pack_button_List[i] and UiPacksInfoDic[i]
            // both stand for address i. The buttons start disabled.
            for (int i = 0; i <= MonitorAddr_Max; i++)
            {
                UiPacksInfoDic.Add(i, new PackInfo());
                var btn = new Button { Name = "btnPack" + i, Text = i + "", Size = new Size(40, 26), FlatStyle = FlatStyle.Flat, Enabled = false };
                Pack_button_List.Add(btn);
                pnlPackButtons.Controls.Add(btn);
            }
            LanguagePack.LanguageShowToUi(this, Controls, true);
            LanguagePack.GetLanguageText(1440, "电池包BMS监控", this);
            cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            // Selects the "9600" string item added above. SerialPortOpen later parses
            // cmbBaudRate.Text with int.Parse.
            cmbBaudRate.SelectedItem = "9600";
            CmbxComType.Items.AddRange(new object[] { ComType.RS485, ComType.RS232 });
            // Index 0 is RS485, which matches the default of MyComType.
            CmbxComType.SelectedIndex = 0;
            for (int i = 1; i <= 16; i++)
            {
                comboBox4.Items.Add(i + "");
            }
            // The items are strings, so the string selection below can match "1", the default of
            // MonitorAddr_Start.
            for (int i = 0; i <= MonitorAddr_Max; i++)
            {
                CmbxAddrMonitor_Start.Items.Add(i + "");
            }
            CmbxAddrMonitor_Start.SelectedItem = MonitorAddr_Start + "";
            // Throws if the XML file or any attribute is missing. FrmMain_Load has no handler, so
            // the exception leaves the method and the port list and timers after this line are not
            // started.
            LoadParamsRange();
            ShowPortNameList();
            SetAdminStatus(UserType.None);
            // The timers start last, after UiPacksInfoDic has all its keys, because
            // UiShowTimerCall indexes it directly.
            StartProgressBarTimer();
            MonitorTimerStart();
            ReceiveTimerStart();
            UiShowTimerStart();
        }

        /// <summary>
        /// 读取参数取值范围
        /// </summary>
        private void LoadParamsRange()
        {
            var doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + @"Config\XML\ParamSetting.xml");
            // Selects Param elements at any depth. Each one needs name, min and max attributes,
            // and a missing attribute throws NullReferenceException. The invariant culture reads
            // min="2.5" as 2.5 even under a locale whose decimal separator is a comma.
            foreach (XmlNode node in doc.SelectNodes("//Param"))
            {
                var param = new Param
                {
                    Name = node.Attributes["name"].Value,
                    Min = double.Parse(node.Attributes["min"].Value, CultureInfo.InvariantCulture),
                    Max = double.Parse(node.Attributes["max"].Value, CultureInfo.InvariantCulture)
                };
                // The indexer replaces any earlier entry, so with a duplicate name the last Param
                // wins instead of throwing as Add would.
                _paramsRange[param.Name] = param;
            }
        }

        /// <summary>
        /// 用户修改参数后检查取值范围
        /// </summary>
        private void ParameterCmbx_TextChanged(object sender, EventArgs e)
        {
            // Fires on every text change, so the range check runs after each edit.
            IsRangePass();
        }
    }
}
