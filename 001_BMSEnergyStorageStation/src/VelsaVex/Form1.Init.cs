/*
 * Holds the main form's shared state for serial communication with the BMS, monitoring, manual
 * commands and parameter ranges, and builds the form in a fixed order. The constructor first
 * creates the designer controls, then fills the 16-entry balance bit and CAN tables, loads a
 * language and applies it to the controls, loads parameter ranges, and sets up ports and the cell
 * and temperature boxes. Only then does it start the timers and the storage read thread, whose
 * callbacks use these fields from other threads. The locks and reset events declared here
 * coordinate those threads with the UI.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using MireRex;
using ZenriRen;
using EnumObj = MireRex.EnumObj;

namespace VelsaVex
{
    /// <summary>
    /// 主窗体：状态字段与启动
    /// </summary>
    public partial class Form1 : Form
    {
        #region 常量

        /// <summary>
        /// PACK地址上限（INFO长度校验也用它作低4位掩码）
        /// </summary>
        private const int MaxPack = 15;

        /// <summary>
        /// 单体串数上限
        /// </summary>
        private const int VcellsBoxCount = 200;

        /// <summary>
        /// 温度框上限
        /// </summary>
        private const int TcellsBoxCount = 100;

        private const string SurportProtocol_DD_V1_0 = "DD_V1.0";
        private const string SurportProtocol_UN_V1_1 = "UN_V1.1";
        private const string SurportProtocol_UN_V1_2 = "UN_V1.2";
        private const string SurportProtocol_UN_V1_3 = "UN_V1.3";
        private const string SurportProtocol_UN_V1_4 = "UN_V1.4";
        private const string SurportProtocol_UN_V1_5 = "UN_V1.5";
        private const string SurportProtocol_UN_V1_6 = "UN_V1.6";
        private const string SurportProtocol_UN_V1_7 = "UN_V1.7";
        private const string SurportProtocol_UN_V1_8 = "UN_V1.8";
        private const string SurportProtocol_UN_V1_9 = "UN_V1.9";
        private const string SurportProtocol_YY_V1_0 = "YY_V1.0";
        private const string SurportProtocol_XZ_V1_0 = "XZ_V1.0";
        private const string SurportProtocol_SP_V1_0 = "SP_V1.0";
        private const string SurportProtocol_SP_V1_1 = "SP_V1.1";
        private const string SurportProtocol_LG_V1_0 = "LG_V1.0";
        private const string SurportProtocol_LG_V1_1 = "LG_V1.1";

        /// <summary>
        /// Holds all sixteen protocol codes declared above, in declaration order.
        /// </summary>
        private readonly List<string> SurportProtocol_list = new List<string>
        {
            SurportProtocol_DD_V1_0, SurportProtocol_UN_V1_1, SurportProtocol_UN_V1_2, SurportProtocol_UN_V1_3,
            SurportProtocol_UN_V1_4, SurportProtocol_UN_V1_5, SurportProtocol_UN_V1_6, SurportProtocol_UN_V1_7,
            SurportProtocol_UN_V1_8, SurportProtocol_UN_V1_9, SurportProtocol_YY_V1_0, SurportProtocol_XZ_V1_0,
            SurportProtocol_SP_V1_0, SurportProtocol_SP_V1_1, SurportProtocol_LG_V1_0, SurportProtocol_LG_V1_1
        };

        /// <summary>
        /// The key MireRex.Encryption encrypts its default password with (NewDefaultDataTable:
        /// Base64 of its encryptKey), so the default password passes on a fresh install.
        /// </summary>
        private readonly string _encryptKey = "Q0hBTkdFTUU=";

        #endregion

        #region 串口与通讯状态

        /// <summary>
        /// Read from the port combo box on each access, so it reflects the current selection.
        /// </summary>
        private string ComName => cmbPort.Text;

        /// <summary>
        /// Parsed on every access; int.Parse throws a FormatException if the baud rate box does not
        /// hold a whole number.
        /// </summary>
        private int Baudrate => int.Parse(cmbBaudRate.Text);

        private bool IsPortOpened;
        private bool IsMonitorStarted;
        private bool IsMonitorPaused;
        /// <summary>
        /// Starts true, so the storage read thread sends no 0xA1 request until reading is started.
        /// </summary>
        private bool IsStorageReadPaused = true;
        private bool IsDisplayPolling;
        private bool IsUi_Refreshing;
        private bool IsRealtimeDataToView;
        private bool IsSaveToExcel;
        private bool isTruePwd;
        private bool _isFirstMaxValOfCycle = true;

        private EnumObj.CommunitcationStatus CommStatus = EnumObj.CommunitcationStatus.None;
        private EnumObj.UserType UserType_Login = EnumObj.UserType.Normal;

        /// <summary>
        /// 当前请求及其回复状态
        /// </summary>
        private ResponseInfo Response = new ResponseInfo();

        /// <summary>
        /// 已收到但尚未组成完整帧的字节
        /// </summary>
        private byte[] SurplusByte = new byte[0];

        private int MonitorTimeoutTimes;
        /// <summary>
        /// Created signaled, so anything waiting on it passes until monitoring is paused.
        /// </summary>
        private readonly ManualResetEvent MonitorPause_Event = new ManualResetEvent(true);
        /// <summary>
        /// Created unsignaled, so the storage read thread blocks at WaitOne until this event is
        /// set.
        /// </summary>
        private readonly ManualResetEvent StoragePause_Event = new ManualResetEvent(false);

        /// <summary>
        /// 监控轮询命令，按键1..N顺序发送
        /// </summary>
        private readonly Dictionary<int, byte> _monitorCmdList = new Dictionary<int, byte>
        {
            { 1, (byte)EnumObj.RequestCmdNo.GetProtocolVersion },
            { 2, (byte)EnumObj.RequestCmdNo.GetPackTotalCount },
            { 3, (byte)EnumObj.RequestCmdNo.GetSoftwareVersion },
            { 4, (byte)EnumObj.RequestCmdNo.GetSN },
            { 5, (byte)EnumObj.RequestCmdNo.GetPackAnalog },
            { 6, (byte)EnumObj.RequestCmdNo.GetPackAlarm }
        };

        /// <summary>
        /// 监控回复
        /// </summary>
        private readonly Queue<Entity> _monitorQue = new Queue<Entity>();

        /// <summary>
        /// 手动命令回复
        /// </summary>
        private readonly Queue<Entity> _listEntity = new Queue<Entity>();

        /// <summary>
        /// _saveToExcelTimer is re-armed for one second at the end of PickupGridData_TimerCallback.
        /// </summary>
        private System.Threading.Timer _analysisTimer;
        private System.Threading.Timer _monitorSendTimer;
        private System.Threading.Timer _progressBarTimer;
        private System.Threading.Timer _saveToExcelTimer;

        #endregion

        #region 监控数据

        private readonly Dictionary<int, PackInfo> MonitorPack_Cache_Dic = new Dictionary<int, PackInfo>();
        private readonly MonitorInfo MonitorData_Ui = new MonitorInfo();
        private readonly object UiLock = new object();
        private readonly object MonitorGridDataCache_lock = new object();
        /// <summary>
        /// Rows waiting for the real-time grid, one per int key; PickupGridData_TimerCallback takes
        /// them in ascending key order and empties the dictionary while holding
        /// MonitorGridDataCache_lock.
        /// </summary>
        private readonly Dictionary<int, List<LogColumnCell>> MonitorGridDataCache_Dic = new Dictionary<int, List<LogColumnCell>>();

        /// <summary>
        /// 均衡状态位：单体序号 -> 位掩码
        /// </summary>
        private readonly Dictionary<int, int> BalanceBitDic = new Dictionary<int, int>();

        private string BmsProtocolCode = "";
        private string Version = "";
        private string Adr_fromBMS = "";
        private string BmsSn_fromBMS = "";
        private string PackSn_fromBMS = "";
        private int PackSnLeng;
        private int PackTotalCount_fromBMS;
        private int PackStart = 1;
        private int PackEnd = 1;
        /// <summary>
        /// Pack whose data DisplayTimerCallback refreshes every 500 ms while monitoring runs.
        /// </summary>
        private int PackDisplay_selected = 1;

        /// <summary>
        /// Both lists get sixteen entries, CAN-01 to CAN-16, in the constructor.
        /// </summary>
        private readonly List<InverterProtocol> CanProtocolList_LG = new List<InverterProtocol>();
        private readonly List<InverterProtocol> CanProtocolList_All = new List<InverterProtocol>();

        /// <summary>
        /// 参数名 -> 取值范围（Config\XML\ParamSetting.xml）
        /// </summary>
        private readonly Dictionary<string, Param> AllParamsRangeDic = new Dictionary<string, Param>();

        #endregion

        #region 手动命令

        private string _manualSendAnalysisResultMsg = "";
        private int _paramsFinishedCount;
        private int _paramsTotalCount;
        private byte _switchcid;
        private string _exportDir = "";
        private string _importDir = "";

        #endregion

        public Form1()
        {
            // Designer controls must exist before the language text, boxes and timers below touch
            // them.
            InitializeComponent();
            for (int i = 1; i <= 16; i++)
            {
                // One bit per cell index: cell 1 maps to 1, cell 3 to 4, cell 16 to 0x8000.
                BalanceBitDic.Add(i, 1 << (i - 1));
                // BitIndex is zero-based while the name is one-based and zero-padded: i = 7 gives
                // BitIndex 6 and "CAN-07".
                CanProtocolList_LG.Add(new InverterProtocol { BitIndex = i - 1, FullName = "CAN-" + i.ToString("D2") });
                CanProtocolList_All.Add(new InverterProtocol { BitIndex = i - 1, FullName = "CAN-" + i.ToString("D2") });
            }
            // The system language is loaded first; if it is not among the available languages and
            // at least one exists, the first one in the list is loaded instead.
            LanguagePack.LoadLanguage(LanguagePack.SystemLanguage);
            if (!LanguagePack.LanguageNameList.Contains(LanguagePack.SystemLanguage) && LanguagePack.LanguageNameList.Count > 0)
                LanguagePack.LoadLanguage(LanguagePack.LanguageNameList[0]);
            LanguagePack.LanguageShowToUi(this, Controls, true);
            LoadParamsRange();
            UIinit();
            ShowPorts();
            // Boxes are built for the default counts, 16 cells and 4 temperatures; FollowBoxCounts
            // rebuilds them when a shown pack reports other counts.
            CreateVoltControlList(_cellBoxCount);
            CreateTempControls(_tempBoxCount);
            SetAdminStatus(UserType_Login);
            // Timers and the storage thread start last, once state and controls are ready, because
            // their callbacks use both from other threads.
            StartProgressBarTimer();
            MonitorSend_Timer_Start();
            AnalysisTimerStart();
            PickupGridData_TimerStart();
            ReceiveTimerStart();
            // The thread starts now but blocks until StoragePause_Event is set.
            StorageReadThreadStart();
            DisplayTimerStart();
        }
    }
}
