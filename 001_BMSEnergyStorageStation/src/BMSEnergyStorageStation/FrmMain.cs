/*
 * Declares the state and controls of the FrmMain form, including a serial port, several
 * System.Threading timers, flags, counters, timestamps and the controls on its tabs, and fills
 * parameter ComboBoxes from parameter definitions. LoadParamsToForm walks the static _configs list
 * and skips any name held in currentParameters. For each remaining entry it finds the control
 * whose Name equals the Param's name, under tableLayoutPanelParamsAll or else under
 * tableLayoutPanel14. It fills a matching ComboBox with every value from min to max in interval
 * steps, formatted to the interval's decimal count, and selects the item equal to the formatted
 * default with parameterCmbx_TextChanged detached around that change. cmbxStartCurrent is the one
 * exception and is left with no selection. _configs must be filled before the method runs, and
 * because it is static, every FrmMain instance reads the same list.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SQLite;
using DevComponents.DotNetBar;
using System.Drawing.Imaging;
using System.Threading;

namespace BMSEnergyStorageStation
{
    public partial class FrmMain : FrmBase
    {

        /// <summary>
        /// Maps a string key to a Param for this form instance. LoadParamsToForm does not read it;
        /// it works only from the static _configs list.
        /// </summary>
        private Dictionary<string, Param> _dicconfig;
        /// <summary>
        /// Static, so one list is shared by every FrmMain instance and outlives any single form.
        /// LoadParamsToForm enumerates it directly: it must be non-null by then, or the foreach
        /// throws a NullReferenceException. Its order is the order in which controls are refilled.
        /// </summary>
        private static List<Param> _configs;

        /// <summary>
        /// Like the other bool fields of this form, starts as false for each new instance until
        /// code assigns it.
        /// </summary>
        private bool _isChangeCommitted;
        private bool _hasDataRec;

        /// <summary>
        /// Written with its full name because System.Threading, System.Timers and
        /// System.Windows.Forms are all imported and each defines a type called Timer, so a bare
        /// Timer would not compile as ambiguous. The same applies to every timer field below.
        /// </summary>
        private System.Threading.Timer _clockTimer;

        private bool _isManuallyAnalysisFinshed;

        /// <summary>
        /// Starts as an empty string rather than null, so string operations on it work before any
        /// assignment.
        /// </summary>
        private string _manuallyResponseErrorMsg = "";

        private bool _isTryContect;

        /// <summary>
        /// An int counter that starts at 0 for each form instance.
        /// </summary>
        private int _tryConnectedCount;

        private System.Threading.Timer _progressBarTimer;

        /// <summary>
        /// Holds DateTime.MinValue until first assigned, so subtracting it from the current time
        /// before then gives a span of roughly two thousand years, not a small delay.
        /// </summary>
        private DateTime _lastRecieveTime;

        private int _progressTimeOutNum;

        private bool _hasMonitorStart;
        /// <summary>
        /// Static with an initializer, so it is set once for the type and shared by all FrmMain
        /// instances. A change made through one form is seen by every other. UInt16 limits it to 0
        /// through 65535.
        /// </summary>
        private static UInt16 _startAddrCongfig = 0x01;
        /// <summary>
        /// Also static and shared like _startAddrCongfig. As a byte it can only hold 0 through 255,
        /// so arithmetic that assigns back to it must stay in that range or be cast.
        /// </summary>
        private static byte _registerCountConfig = 24;

        private int _monitorCount;

        private bool _isFirstStartMonitor;

        private System.Threading.Timer _realToGridViewTimer;

        private System.Threading.Timer _saveToDataBaseTimer;

        /// <summary>
        /// A TimerCallback receives one object state argument. A System.Threading.Timer built from
        /// it calls it on a thread-pool thread, not the UI thread. Any control access from such a
        /// callback therefore has to be marshalled to the UI thread, for example through Invoke, or
        /// Windows Forms raises a cross-thread error.
        /// </summary>
        private System.Threading.TimerCallback RecTimerDelegate;

        /// <summary>
        /// Like every System.Threading.Timer here, its callback runs on the thread pool. If a tick
        /// takes longer than the period, callbacks can overlap.
        /// </summary>
        private System.Threading.Timer _recTimer;

        /// <summary>
        /// An AutoResetEvent lets one waiting thread through per Set and then returns to the
        /// unsignalled state by itself. Two Set calls with no waiter in between leave it signalled
        /// only once.
        /// </summary>
        private AutoResetEvent RecEvent;

        private System.Threading.Timer _uiShowTimer;

        /// <summary>
        /// A byte, so it wraps from 255 back to 0 if incremented unchecked.
        /// </summary>
        private byte _currentUiShowAddress;

        private int _uiShowCount;

        private System.Threading.Timer _monitorSendTimer;

        private int _errorCount;

        /// <summary>
        /// Like _lastRecieveTime, it is DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _loopSenderStartTime;

        private bool _isAutoPolling;

        private int _totalRecordRowCount; // 当前数据表(Query1Data)通过SQL语句获取的数据行记录总数

        /// <span class="synSummary">是否实时显示数据</span>
        private bool _isDisplayRealData;

        /// <span class="synSummary">是否自动保存</span>
        private bool _isAutoSave;

        /// <span class="synSummary">在改变语言中</span>
        private bool _isChangingLanguage;

        /// <summary>
        /// Container the Windows Forms designer uses for non-visual components owned by the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so code handling it must not touch
        /// controls directly.
        /// </summary>
        private System.IO.Ports.SerialPort bms_SerialPort;
        private System.Windows.Forms.GroupBox grpbxSerialPort;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label lblSerialPortName;
        private System.Windows.Forms.GroupBox grpbxSystemStaus;
        private System.Windows.Forms.Label lblDisCharge;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.Label lblCharge;
        private System.Windows.Forms.Label lblDisChargeMos;
        private System.Windows.Forms.Label lblChargeMos;
        private System.Windows.Forms.GroupBox grpbxAlarmStatus;
        private System.Windows.Forms.GroupBox grpbxProtectStatus;
        private System.Windows.Forms.GroupBox grpbxFaultStatus;
        private System.Windows.Forms.GroupBox grpbxTempInfo;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox temp_TextBox2;
        private System.Windows.Forms.TextBox temp_TextBox1;
        private System.Windows.Forms.Label lblTemp2;
        private System.Windows.Forms.Label lblTemp1;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtRemaining;
        private System.Windows.Forms.TextBox txtSOC;
        private System.Windows.Forms.TextBox txtCurrent;
        private System.Windows.Forms.TextBox txtVolt;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblPackCount;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox txtWarnig;
        private System.Windows.Forms.TextBox txtFault;
        private System.Windows.Forms.TextBox txtProtected;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tbpnTemp;
        private System.Windows.Forms.TableLayoutPanel tbpnlPort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel33;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel34;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel35;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOut;
        private System.Windows.Forms.Button btnOpenOrClose;
        private System.Windows.Forms.Button btnListen;
        /// <summary>
        /// The pack buttons are internal rather than private, so other code in the same assembly
        /// can reach them; the remaining controls are reachable only from inside FrmMain.
        /// </summary>
        internal System.Windows.Forms.Button btnPack1;
        internal System.Windows.Forms.Button btnPack15;
        internal System.Windows.Forms.Button btnPack14;
        internal System.Windows.Forms.Button btnPack13;
        internal System.Windows.Forms.Button btnPack12;
        internal System.Windows.Forms.Button btnPack11;
        internal System.Windows.Forms.Button btnPack10;
        internal System.Windows.Forms.Button btnPack9;
        internal System.Windows.Forms.Button btnPack8;
        internal System.Windows.Forms.Button btnPack7;
        internal System.Windows.Forms.Button btnPack6;
        internal System.Windows.Forms.Button btnPack5;
        internal System.Windows.Forms.Button btnPack4;
        internal System.Windows.Forms.Button btnPack3;
        internal System.Windows.Forms.Button btnPack2;
        private System.Windows.Forms.TableLayoutPanel tbpnlBottom;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblUSBlbl;
        private System.Windows.Forms.Label lblUSB;
        private System.Windows.Forms.Label lblMsglbl;
        private System.Windows.Forms.Label lblTimeNone;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTempAll;
        private System.Windows.Forms.Panel panelTempAll;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblVersionlbl;
        private System.Windows.Forms.Label lblBarcodelbl;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkAutopolling;
        private System.Windows.Forms.ComboBox cmbxControllerAddress;
        private System.Windows.Forms.TableLayoutPanel pnlProgressBar;
        private System.Windows.Forms.TabPage tab_RealTimeData;
        private System.Windows.Forms.TableLayoutPanel lbpnlRealData;
        private System.Windows.Forms.CheckBox chk_DisPlayRealTimeData;
        private System.Windows.Forms.Button btn_SaveRealTimeData;
        private System.Windows.Forms.Button btn_ClearRealTimeData;
        private System.Windows.Forms.CheckBox chk_AutoSave;
        private System.Windows.Forms.Label lblTempMos;
        private System.Windows.Forms.TextBox temp_MOS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTempEnv;
        private System.Windows.Forms.TextBox temp_Env;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox grpbxVol;
        private System.Windows.Forms.TableLayoutPanel tbpnVolt;
        private System.Windows.Forms.Label lblMinVolCell;
        private System.Windows.Forms.Label lblMaxVolCell;
        private System.Windows.Forms.Label lblFull;
        private System.Windows.Forms.TextBox txtFull;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.TextBox txtCycle;
        private System.Windows.Forms.Label lblMaxV;
        private System.Windows.Forms.Label lblMinV;
        /// <summary>
        /// Progress bar from the DevComponents DotNetBar library imported above, not the standard
        /// Windows Forms ProgressBar.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ProgressBarX pgbarDoing;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSoh;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox cmbxPollingCount;
        private System.Windows.Forms.Label lblcm;
        private System.Windows.Forms.Label lblcomm;
        private System.Windows.Forms.TableLayoutPanel tlpnComm;
        private System.Windows.Forms.Label lblVoltCell1;
        private System.Windows.Forms.TextBox cell_TextBox1;
        private System.Windows.Forms.Label lblVoltCell2;
        private System.Windows.Forms.Label lblVoltCell3;
        private System.Windows.Forms.Label lblVoltCell4;
        private System.Windows.Forms.Label lblVoltCell5;
        private System.Windows.Forms.Label lblVoltCell6;
        private System.Windows.Forms.Label lblVoltCell7;
        private System.Windows.Forms.Label lblVoltCell8;
        private System.Windows.Forms.Label lblVoltCell9;
        private System.Windows.Forms.Label lblVoltCell10;
        private System.Windows.Forms.Label lblVoltCell11;
        private System.Windows.Forms.Label lblVoltCell12;
        private System.Windows.Forms.Label lblVoltCell13;
        private System.Windows.Forms.Label lblVoltCell14;
        private System.Windows.Forms.Label lblVoltCell15;
        private System.Windows.Forms.Label lblVoltCell16;
        private System.Windows.Forms.TextBox cell_TextBox2;
        private System.Windows.Forms.TextBox cell_TextBox3;
        private System.Windows.Forms.TextBox cell_TextBox4;
        private System.Windows.Forms.TextBox cell_TextBox5;
        private System.Windows.Forms.TextBox cell_TextBox6;
        private System.Windows.Forms.TextBox cell_TextBox7;
        private System.Windows.Forms.TextBox cell_TextBox8;
        private System.Windows.Forms.TextBox cell_TextBox9;
        private System.Windows.Forms.TextBox cell_TextBox10;
        private System.Windows.Forms.TextBox cell_TextBox11;
        private System.Windows.Forms.TextBox cell_TextBox12;
        private System.Windows.Forms.TextBox cell_TextBox13;
        private System.Windows.Forms.TextBox cell_TextBox14;
        private System.Windows.Forms.TextBox cell_TextBox15;
        private System.Windows.Forms.TextBox cell_TextBox16;
        private System.Windows.Forms.Label lblTemp3;
        private System.Windows.Forms.Label lblTemp4;
        private System.Windows.Forms.TextBox temp_TextBox3;
        private System.Windows.Forms.TextBox temp_TextBox4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblHeater;
        private System.Windows.Forms.TabPage tabpgParamsSetting;
        /// <summary>
        /// First container searched by LoadParamsToForm. The search is recursive, so a control
        /// nested in any inner TableLayoutPanel under it is found by its Name.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.ComboBox parameterText_4;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.ComboBox parameterText_3;
        private System.Windows.Forms.ComboBox parameterText_1;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.ComboBox parameterText_2;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label lblParamRed1;
        private System.Windows.Forms.Label lblParamRed2;
        private System.Windows.Forms.Label lblParamRed3;
        private System.Windows.Forms.Label lblParamRed4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.ComboBox parameterText_8;
        private System.Windows.Forms.ComboBox parameterText_7;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.ComboBox parameterText_6;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.ComboBox parameterText_5;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label lblParamRed5;
        private System.Windows.Forms.Label lblParamRed6;
        private System.Windows.Forms.Label lblParamRed7;
        private System.Windows.Forms.Label lblParamRed8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.ComboBox parameterText_16;
        private System.Windows.Forms.ComboBox parameterText_15;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.ComboBox parameterText_14;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.ComboBox parameterText_13;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Label lblParamRed16;
        private System.Windows.Forms.Label lblParamRed15;
        private System.Windows.Forms.Label lblParamRed14;
        private System.Windows.Forms.Label lblParamRed13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.ComboBox parameterText_19;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.ComboBox parameterText_18;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.ComboBox parameterText_17;
        private System.Windows.Forms.Label lblParamRed17;
        private System.Windows.Forms.Label lblParamRed18;
        private System.Windows.Forms.Label lblParamRed19;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel25;
        private System.Windows.Forms.ComboBox parameterText_25;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.ComboBox parameterText_24;
        private System.Windows.Forms.ComboBox parameterText_20;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.ComboBox parameterText_23;
        private System.Windows.Forms.Label lblParamRed20;
        private System.Windows.Forms.ComboBox parameterText_22;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox parameterText_21;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label lblParamRed21;
        private System.Windows.Forms.Label lblParamRed22;
        private System.Windows.Forms.Label lblParamRed23;
        private System.Windows.Forms.Label lblParamRed24;
        private System.Windows.Forms.Label lblParamRed25;
        private System.Windows.Forms.TableLayoutPanel tbpnlParamsButtons;
        private System.Windows.Forms.Button btnImportParams;
        private System.Windows.Forms.Button btnExportParams;
        private System.Windows.Forms.Button btnReadParams;
        private System.Windows.Forms.Button btnWriteParams;
        private System.Windows.Forms.Button btnResetParams;
        private System.Windows.Forms.Button btnSetDefault;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.ComboBox parameterText_12;
        private System.Windows.Forms.ComboBox parameterText_11;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.ComboBox parameterText_10;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.ComboBox parameterText_9;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label lblParamRed9;
        private System.Windows.Forms.Label lblParamRed10;
        private System.Windows.Forms.Label lblParamRed11;
        private System.Windows.Forms.Label lblParamRed12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.ComboBox parameterText_46;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.ComboBox parameterText_45;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.ComboBox parameterText_44;
        private System.Windows.Forms.Label lblParamRed46;
        private System.Windows.Forms.Label lblParamRed45;
        private System.Windows.Forms.Label lblParamRed44;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
        private System.Windows.Forms.ComboBox parameterText_52;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.ComboBox parameterText_51;
        private System.Windows.Forms.ComboBox parameterText_49;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.ComboBox parameterText_50;
        private System.Windows.Forms.ComboBox parameterText_47;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.ComboBox parameterText_48;
        private System.Windows.Forms.Label lblParamRed52;
        private System.Windows.Forms.Label lblParamRed51;
        private System.Windows.Forms.Label lblParamRed50;
        private System.Windows.Forms.Label lblParamRed49;
        private System.Windows.Forms.Label lblParamRed48;
        private System.Windows.Forms.Label lblParamRed47;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
        private System.Windows.Forms.ComboBox parameterText_29;
        private System.Windows.Forms.ComboBox parameterText_37;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox parameterText_28;
        private System.Windows.Forms.ComboBox parameterText_36;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.ComboBox parameterText_27;
        private System.Windows.Forms.ComboBox parameterText_32;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.ComboBox parameterText_35;
        private System.Windows.Forms.Label lblParamRed32;
        private System.Windows.Forms.ComboBox parameterText_26;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.ComboBox parameterText_33;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox parameterText_34;
        private System.Windows.Forms.Label lblParamRed33;
        private System.Windows.Forms.Label lblParamRed34;
        private System.Windows.Forms.Label lblParamRed35;
        private System.Windows.Forms.Label lblParamRed36;
        private System.Windows.Forms.Label lblParamRed37;
        private System.Windows.Forms.Label lblParamRed26;
        private System.Windows.Forms.Label lblParamRed27;
        private System.Windows.Forms.Label lblParamRed28;
        private System.Windows.Forms.Label lblParamRed29;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.ComboBox parameterText_53;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.ComboBox parameterText_31;
        private System.Windows.Forms.ComboBox parameterText_38;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.ComboBox parameterText_30;
        private System.Windows.Forms.ComboBox parameterText_39;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox parameterText_43;
        private System.Windows.Forms.Label lblParamRed38;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.ComboBox parameterText_40;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.ComboBox parameterText_42;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.ComboBox parameterText_41;
        private System.Windows.Forms.Label lblParamRed39;
        private System.Windows.Forms.Label lblParamRed40;
        private System.Windows.Forms.Label lblParamRed41;
        private System.Windows.Forms.Label lblParamRed42;
        private System.Windows.Forms.Label lblParamRed43;
        private System.Windows.Forms.Label lblParamRed30;
        private System.Windows.Forms.Label lblParamRed31;
        private System.Windows.Forms.Label lblParamRed53;
        private System.Windows.Forms.GroupBox grpSwicthControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button42;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btn_ModifyPwd;
        private System.Windows.Forms.Label lb_AdminPwd;
        private System.Windows.Forms.TextBox txt_AdminPwd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblMaxVolCellNo;
        private System.Windows.Forms.Label lblMinVolCellNo;
        private System.Windows.Forms.TabPage tabpgSysConfig;
        private System.Windows.Forms.TableLayoutPanel tbpnlSysConfigAll;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.GroupBox groupBox14;
        /// <summary>
        /// Fallback container for LoadParamsToForm, searched only when nothing with the wanted name
        /// exists under tableLayoutPanelParamsAll.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label lblStartCurrent;
        /// <summary>
        /// The one ComboBox LoadParamsToForm handles differently. Its list is filled like the
        /// others, but when the default is reached its selection is cleared instead of set, and its
        /// TextChanged subscriptions are left as they are.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbxStartCurrent;
        private System.Windows.Forms.Button btnStartCurrentSet;
        private System.Windows.Forms.Button btnStartCurrentRead;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamRight;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Button btn_ReadBatteryCapacity;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.Button btnWriteSn;
        private System.Windows.Forms.TabPage tbPageExportHistory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ListBox lstTableNames;
        private System.Windows.Forms.Button btnExportHistory;
        private Label lblAllTables;
        private Label lblParamsAddr;
        private ComboBox cmbxParamsAddr;
        private TableLayoutPanel tableLayoutPanel7;
        private Label lblSysConfigAddr;
        private ComboBox cmbxSysConfigAddr;
        private Label lblBalanceStatus1;
        private Label lblBalance1;
        private Label lblBalance2;
        private Label lblBalance3;
        private Label lblBalance4;
        private Label lblBalance5;
        private Label lblBalance6;
        private Label lblBalance7;
        private Label lblBalance8;
        private Label lblBalance9;
        private Label lblBalance10;
        private Label lblBalance11;
        private Label lblBalance12;
        private Label lblBalance13;
        private Label lblBalance14;
        private Label lblBalance15;
        private Label lblBalance16;
        private Label lblBalanceStatus2;
        private Label lblPolling;
        /// <summary>
        /// Its type, ListViewNf, comes from the BMS_CANBUS namespace rather than
        /// System.Windows.Forms, and so does lstVwStore below.
        /// </summary>
        private BMS_CANBUS.ListViewNf lstVwRealDatas;
        private Label lblHasRecordCount;
        private Label label6;
        private ComboBox parameterText_54;
        private Label label7;
        private ComboBox parameterText_55;
        private TableLayoutPanel tbpnlBarcode;
        private TableLayoutPanel tbpnlPkSn;
        private Label lblPkSn;
        private Button btnPkSnRead;
        private TextBox txtPkSn;
        private Button btnPkSnWrite;
        private GroupBox groupBox34;
        private Label lblParamRed54;
        private Label lblParamRed55;
        private Label lblPkSnLbl;
        private Label lblPackSn;
        private TabPage tbPageStore;
        private TableLayoutPanel tbpnlStore;
        private TableLayoutPanel tableLayoutPanel9;
        private Button btnReadStore;
        private Button btnSaveStore;
        private Button btnReadStorePause;
        private BMS_CANBUS.ListViewNf lstVwStore;
        private Label lblStoreAddr;
        private ComboBox cmbxStoreAddr;
        private Label lblBmsTime;
        private Button btnWriteBmsTime;
        private Button btnReadBmsTime;
        private Label lblDisCharAh;
        private TextBox txtDischargeAH;
        private Label lblDisCharAhUnit;
        private Label lblDisCharKwh;
        private TextBox txtDischargeKwh;
        private Label lblDisCharKwhUnit;

        /// <summary>
        /// Names that LoadParamsToForm leaves alone, so their controls keep whatever items they
        /// had. readonly fixes only the reference: the list itself can still have entries added or
        /// removed. Contains compares names exactly, so "paramParallelMode" would not be excluded.
        /// </summary>
        private readonly List<string> currentParameters = new List<string>() { "ParamParallelMode", "ParamModuleType", "ParamBmuOperMode", "UnderTempAlarm" };

        /// <span class="synSummary">显示参数</span>
        private void LoadParamsToForm()
        {
            // Each Param is handled on its own, and a failed lookup moves on to the next. An empty
            // _configs leaves every control unchanged.
            foreach (Param config in _configs)
            {

                // Excluded names skip the whole lookup, so no control of that name is cleared or
                // refilled.
                if (!currentParameters.Contains(config.name))
                {
                    // Controls.Find with true searches all descendants and matches the control's
                    // Name property, not the field name in this class. It returns an empty array,
                    // not null, when nothing matches.
                    var cms = tableLayoutPanelParamsAll.Controls.Find(config.name, true);
                    if (cms.Length <= 0)
                    {
                        // When a name exists under both containers, only the one under
                        // tableLayoutPanelParamsAll is ever filled, because this second search
                        // runs only after the first returns nothing.
                        cms = tableLayoutPanel14.Controls.Find(config.name, true);
                        if (cms.Length <= 0)
                        {
                            // A Param with no control in either container is skipped without an
                            // error, so a misspelled name fails silently.
                            continue;
                        }
                    }

                    // Find can return several controls with the same Name. Only the first is
                    // filled, and the rest keep their old items.
                    var cm = cms[0];
                    // A match that is not a ComboBox, such as a TextBox, is left untouched.
                    if (cm is ComboBox)
                    {
                        ComboBox cmb = cm as ComboBox;
                        // Clearing first makes repeated calls rebuild the list instead of
                        // appending a second copy of every value. It also drops any previous
                        // selection.
                        cmb.Items.Clear();
                        var divLength = 0;
                        // The decimal count comes from the interval's text. For an interval of
                        // 0.05 the text "0.05" splits into "0" and "05", so divLength is 2. For an
                        // interval of 1 there is no '.', so divLength stays 0 and values keep
                        // their default text.
                        var intervalFind = config.interval.ToString().Split('.');
                        if (intervalFind.Length == 2)
                        {
                            divLength = intervalFind[1].Length;
                        }
                        // The default is formatted exactly as the items will be, so matching is a
                        // plain string comparison. With divLength 2, a default of 3.1 becomes
                        // "3.10", which is also what the item for 3.1 will read.
                        var defaultValueStr = divLength <= 0 ? config.defaultval.ToString() : config.defaultval.ToString(string.Format("f{0}", divLength));
                        // Both ends of the range are included. For example, min 2.5, max 3.0 and
                        // interval 0.1 give "2.5", "2.6" … "3.0". Each step adds to a double, so
                        // the running value can drift slightly from the exact decimal; it is
                        // compared with max at the items' decimal count, so the end value is kept.
                        for (double i = config.min; Math.Round(i, divLength) <= config.max; i += config.interval)
                        {
                            // Formatting to divLength decimals hides the running double's drift.
                            // After adding 0.1 to 2.5, the value may be 2.6000000000000001, but
                            // "f1" gives "2.6". With divLength 0 and whole-number steps, the sum
                            // stays exact, so plain ToString gives "3" and not "3.0".
                            var shouldAddStr = divLength <= 0 ? i.ToString() : i.ToString(string.Format("f{0}", divLength));
                            cmb.Items.Add(shouldAddStr);
                            // A default that is not on the min-plus-interval grid never matches.
                            // For example, min 0, max 10, interval 5 and default 7 give items "0",
                            // "5" and "10", none equal to "7", so no item is selected by this
                            // method. A default outside min to max likewise leaves the list
                            // unselected.
                            if (shouldAddStr == defaultValueStr)
                            {
                                // For every ComboBox other than cmbxStartCurrent, the handler is
                                // detached before the selection moves. Removing a handler that is
                                // not attached is a no-op, so this is harmless for a ComboBox that
                                // never had it.
                                if (cmb.Name != cmbxStartCurrent.Name)
                                {
                                    cmb.TextChanged -= parameterCmbx_TextChanged;
                                }

                                // cmbxStartCurrent still gets the default value as an item, but
                                // with SelectedIndex -1 no item is chosen, so its text does not
                                // show the default after the fill.
                                if (cmb.Name == cmbxStartCurrent.Name)
                                {
                                    cmb.SelectedIndex = -1;
                                }
                                else
                                {
                                    // The default, the item just added, is selected while the
                                    // handler is detached. Any TextChanged raised by this change
                                    // does not reach parameterCmbx_TextChanged.
                                    cmb.SelectedIndex = cmb.Items.Count - 1;
                                    if (cmb.Name != cmbxStartCurrent.Name)
                                    {
                                        // Detach then attach leaves the count of
                                        // parameterCmbx_TextChanged subscriptions unchanged when
                                        // it was at least one: attached once before means attached
                                        // once after. A ComboBox that had no subscription ends up
                                        // with exactly one. Only ComboBoxes whose default was
                                        // found get this re-attach, so a ComboBox with no match
                                        // keeps its subscriptions as they were.
                                        cmb.TextChanged += parameterCmbx_TextChanged;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


    }
}
