/*
 * Declares the state of a serial-port monitoring form: the port and its settings, thread-pool
 * timers for the clock, progress bar, polling, grid refresh, database saving, reply waiting and UI
 * updates, connection and polling flags, and the designer controls laid out across tab pages.
 * LoadParamsToForm takes each entry of the shared _configs list and fills the combo box whose Name
 * matches it with values from min to max in steps of interval, then selects the value equal to
 * defaultval. For every box except cmbxStartCurrent, parameterCmbx_TextChanged is detached while
 * that default is selected, so loading a default does not run it. The parameter panel is disabled
 * while loading and enabled again once a combo box has been filled.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using BMS_CANBUS;
using DevComponents.DotNetBar.Controls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data.SQLite;
using Point = System.Drawing.Point;
using Timer = System.Threading.Timer;

namespace BMSEnergyStorageStation
{
    public partial class Form1 : FrmBase
    {
        /// <summary>
        /// Keyed by a string, holding Param entries. Nothing in LoadParamsToForm reads it; that
        /// method works only from _configs.
        /// </summary>
        private Dictionary<string, Param> _dicconfig;  //存储参数设置的dict
      
        /// <summary>
        /// Static, so one list is shared by every Form1 instance. LoadParamsToForm walks it in
        /// order, and each entry's name selects the control it fills.
        /// </summary>
        private static List<Param> _configs;           //参数设置存储的config

        private bool _isChangeCommitted;               //修改通讯参数

        private bool _hasDataRec;                      //串口有数据接收

        /// <summary>
        /// A System.Threading.Timer because of the alias above, so its ticks arrive on a pool
        /// thread.
        /// </summary>
        private Timer _clockTimer;                     //启动定时器

        #region  manually analysis bms response message

        /// <summary>
        /// The fields in this region track a manual request and its reply: a completion flag, an
        /// error text, a retry flag with its count, and whether a link is up.
        /// </summary>
        private bool _isManuallyAnalysisFinshed;
        private string _manuallyResponseErrorMsg;
        private bool _isTryContect;
        private int _tryConnectedCount;
        private bool _isConnected;

        #endregion

        #region create a progress bar timer

        /// <summary>
        /// The progress-bar timer works together with the last receive time and a timeout counter
        /// kept in the next two fields.
        /// </summary>
        private Timer _progressBarTimer;
        private DateTime _lastRecieveTime;
        private int _progressTimeOutNum;

        #endregion

        #region create automatic polling timer

        private bool _hasMonitorStart;                 //自动轮询是否开启
        /// <summary>
        /// 持续开始轮询，改变轮询参数后，需要持续开始轮询
        /// </summary>
        private static ushort _startAddrCongfig = 0x1000;  //来监视询问的起始地址
        /// <summary>
        /// Static like the start address, so a change made through one form instance is seen by all
        /// of them.
        /// </summary>
        private static byte _registerCountConfig = 0x52;  //询问的数据长度 
        private int _monitorCount;                     //自动轮询进行的次数     

        /// <summary>
        /// Tells the first start of automatic polling apart from later restarts.
        /// </summary>
        private bool _isFirstStartMonitor;             //自动轮询是否为第一次启动


        #endregion

        private Timer _realToGridViewTimer;            //招待页面的数据刷新

        #region  create a timer for save datatable to database

        private Timer _saveToDataBaseTimer;

        #endregion

        #region  create a timer for manual reponse polling

        /// <summary>
        /// A delegate kept in a field holds the callback for _recTimer; RecEvent is the
        /// AutoResetEvent that signals a reply.
        /// </summary>
        private TimerCallback RecTimerDelegate;
        private Timer _recTimer;
        /// <summary>
        /// An AutoResetEvent lets exactly one waiting thread through per Set and then resets
        /// itself, so each signal is consumed by one wait.
        /// </summary>
        private AutoResetEvent RecEvent;      //AutoResetEvent用于线程同步
        #endregion

        #region  create a timer for ui show data

        private Timer _uiShowTimer;
        /// <summary>
        /// Stores the device address whose data the UI timer is showing, along with a running count
        /// of its ticks.
        /// </summary>
        private byte _currentUiShowAddress;
        private int _uiShowCount;

        #endregion


        #region  create a timer for controll send device message

        private Timer _monitorSendTimer;
        private int _errorCount;
        /// <summary>
        /// Set to the local time when the form object is constructed, not when polling starts,
        /// unless it is reassigned later.
        /// </summary>
        private DateTime _loopSenderStartTime = DateTime.Now;

        #endregion

        private bool _isAutoPolling;

        /// <summary>
        /// Starts true, so live rows go to the grid until the user turns this off.
        /// </summary>
        private bool _isDisplayRealData = true;    // whether display real-time data to gridview list

        /// <summary>
        /// Starts true, so data is saved to the database until the user turns this off.
        /// </summary>
        private bool _isAutoSave = true;           // 是否自动保存到数据库


        /// <summary>
        /// 改变语言标记，供radioButton选中事件进行判断
        /// </summary>
        private bool _isChangingLanguage = false;

        private TabControl tabControl1;
        private TabPage tabPage1;
        private SerialPort bms_SerialPort;
        private GroupBox grpbxSerialPort;
        private ComboBox cmbPort;
        private Label lblSerialPortName;
        private GroupBox grpbxSystemStaus;
        private Label lblDisCharge;
        private Label lblLimit;
        private Label lblCharge;
        private Label lblDisChargeMos;
        private Label lblChargeMos;
        private GroupBox grpbxAlarmStatus;
        private GroupBox grpbxProtectStatus;
        private GroupBox grpbxFaultStatus;
        private GroupBox grpbxTempInfo;
        private Label label71;
        private TextBox temp_TextBox2;
        private TextBox temp_TextBox1;
        private Label lblTemp2;
        private Label lblTemp1;
        private GroupBox groupBox11;
        private Label label58;
        private Label label56;
        private Label label55;
        private Label label54;
        private TextBox txtRemaining;
        private TextBox txtSOC;
        private TextBox txtCurrent;
        private TextBox txtVolt;
        private Label label51;
        private Label label49;
        private Label label48;
        private Label label47;
        private Label lblPackCount;
        private Label label171;
        private TextBox txtWarnig;
        private TextBox txtFault;
        private TextBox txtProtected;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tbpnTemp;
        private TableLayoutPanel tbpnlPort;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lblBaudRate;
        private ComboBox cmbBaudRate;
        private TableLayoutPanel tableLayoutPanelAll;
        private TableLayoutPanel tableLayoutPanelLeft;
        private TableLayoutPanel tableLayoutPanelRight;
        private TableLayoutPanel tableLayoutPanel33;
        private TableLayoutPanel tableLayoutPanel34;
        private TableLayoutPanel tableLayoutPanel35;
        private TableLayoutPanel tableLayoutPanelOut;
        private Button btnOpenOrClose;
        private Button btnListen;
        /// <summary>
        /// The pack buttons are internal rather than private, so other code in the same assembly
        /// can reach them.
        /// </summary>
        internal Button btnPack1;
        internal Button btnPack15;
        internal Button btnPack14;
        internal Button btnPack13;
        internal Button btnPack12;
        internal Button btnPack11;
        internal Button btnPack10;
        internal Button btnPack9;
        internal Button btnPack8;
        internal Button btnPack7;
        internal Button btnPack6;
        internal Button btnPack5;
        internal Button btnPack4;
        internal Button btnPack3;
        internal Button btnPack2;
        private TableLayoutPanel tbpnlBottom;
        private Label lblVersion;
        private Label lblUSBlbl;
        private Label lblUSB;
        private Label lblMsglbl;
        private Label lblTimeNone;
        private Label timeLabel;
        private TableLayoutPanel tableLayoutPanelTempAll;
        private Panel panelTempAll;
        private Label label4;
        private Label lblVersionlbl;
        private Label lblBarcodelbl;
        private Label lblBarcode;
        private Label label1;
        private Label label2;
        private CheckBox chkAutopolling;
        private ComboBox cmbxControllerAddress;
        private TableLayoutPanel pnlProgressBar;
        private TabPage tab_RealTimeData;
        private TableLayoutPanel lbpnlRealData;
        private CheckBox chk_DisPlayRealTimeData;
        private Button btn_SaveRealTimeData;
        private Button btn_ClearRealTimeData;
        private CheckBox chk_AutoSave;
        private Label lblTempMos;
        private TextBox temp_MOS;
        private Label label5;
        private Label lblTempEnv;
        private TextBox temp_Env;
        private Label label12;
        private GroupBox grpbxVol;
        private TableLayoutPanel tbpnVolt;
        private Label lblMinVolCell;
        private Label lblMaxVolCell;
        private Label lblFull;
        private TextBox txtFull;
        private Label label11;
        private Label lblCycle;
        private TextBox txtCycle;
        private Label lblMaxV;
        private Label lblMinV;
        /// <summary>
        /// A progress bar control from the DevComponents DotNetBar library, not a standard WinForms
        /// one.
        /// </summary>
        private ProgressBarX pgbarDoing;
        private Label label3;
        private TextBox txtSoh;
        private Label label13;
        private TabPage tabPage2;
        private ComboBox cmbxPollingCount;
        private Label lblcm;
        private Label lblcomm;
        private TableLayoutPanel tlpnComm;
        private Label lblVoltCell1;
        private TextBox cell_TextBox1;
        private Label lblVoltCell2;
        private Label lblVoltCell3;
        private Label lblVoltCell4;
        private Label lblVoltCell5;
        private Label lblVoltCell6;
        private Label lblVoltCell7;
        private Label lblVoltCell8;
        private Label lblVoltCell9;
        private Label lblVoltCell10;
        private Label lblVoltCell11;
        private Label lblVoltCell12;
        private Label lblVoltCell13;
        private Label lblVoltCell14;
        private Label lblVoltCell15;
        private Label lblVoltCell16;
        private TextBox cell_TextBox2;
        private TextBox cell_TextBox3;
        private TextBox cell_TextBox4;
        private TextBox cell_TextBox5;
        private TextBox cell_TextBox6;
        private TextBox cell_TextBox7;
        private TextBox cell_TextBox8;
        private TextBox cell_TextBox9;
        private TextBox cell_TextBox10;
        private TextBox cell_TextBox11;
        private TextBox cell_TextBox12;
        private TextBox cell_TextBox13;
        private TextBox cell_TextBox14;
        private TextBox cell_TextBox15;
        private TextBox cell_TextBox16;
        private Label lblTemp3;
        private Label lblTemp4;
        private TextBox temp_TextBox3;
        private TextBox temp_TextBox4;
        private Label label20;
        private Label label21;
        private Label lblHeater;
        private TabPage tabpgParamsSetting;
        private TableLayoutPanel tableLayoutPanelParamsAll;
        private TableLayoutPanel tableLayoutPanel19;
        private ComboBox parameterText_4;
        private CheckBox checkBox1;
        private Label label187;
        private Label label93;
        private ComboBox parameterText_3;
        private ComboBox parameterText_1;
        private Label label95;
        private ComboBox parameterText_2;
        private Label label94;
        private Label lblParamRed1;
        private Label lblParamRed2;
        private Label lblParamRed3;
        private Label lblParamRed4;
        private TableLayoutPanel tableLayoutPanel20;
        private ComboBox parameterText_8;
        private ComboBox parameterText_7;
        private Label label188;
        private CheckBox checkBox2;
        private ComboBox parameterText_6;
        private Label label189;
        private Label label191;
        private ComboBox parameterText_5;
        private Label label190;
        private Label lblParamRed5;
        private Label lblParamRed6;
        private Label lblParamRed7;
        private Label lblParamRed8;
        private TableLayoutPanel tableLayoutPanel22;
        private ComboBox parameterText_16;
        private ComboBox parameterText_15;
        private Label label196;
        private CheckBox checkBox4;
        private ComboBox parameterText_14;
        private Label label197;
        private Label label199;
        private ComboBox parameterText_13;
        private Label label198;
        private Label lblParamRed16;
        private Label lblParamRed15;
        private Label lblParamRed14;
        private Label lblParamRed13;
        private TableLayoutPanel tableLayoutPanel23;
        private ComboBox parameterText_19;
        private CheckBox checkBox8;
        private Label label111;
        private ComboBox parameterText_18;
        private Label label109;
        private Label label110;
        private ComboBox parameterText_17;
        private Label lblParamRed17;
        private Label lblParamRed18;
        private Label lblParamRed19;
        private TableLayoutPanel tableLayoutPanel25;
        private ComboBox parameterText_25;
        private CheckBox checkBox7;
        private Label label97;
        private Label label105;
        private ComboBox parameterText_24;
        private ComboBox parameterText_20;
        private Label label96;
        private Label label106;
        private ComboBox parameterText_23;
        private Label lblParamRed20;
        private ComboBox parameterText_22;
        private Label label104;
        private ComboBox parameterText_21;
        private Label label107;
        private Label lblParamRed21;
        private Label lblParamRed22;
        private Label lblParamRed23;
        private Label lblParamRed24;
        private Label lblParamRed25;
        private TableLayoutPanel tbpnlParamsButtons;
        private Button btnImportParams;
        private Button btnExportParams;
        private Button btnReadParams;
        private Button btnWriteParams;
        private Button btnResetParams;
        private Button btnSetDefault;
        private TableLayoutPanel tableLayoutPanel21;
        private ComboBox parameterText_12;
        private ComboBox parameterText_11;
        private Label label192;
        private CheckBox checkBox3;
        private ComboBox parameterText_10;
        private Label label193;
        private Label label195;
        private ComboBox parameterText_9;
        private Label label194;
        private Label lblParamRed9;
        private Label lblParamRed10;
        private Label lblParamRed11;
        private Label lblParamRed12;
        private TableLayoutPanel tableLayoutPanel24;
        private ComboBox parameterText_46;
        private CheckBox checkBox9;
        private Label label208;
        private ComboBox parameterText_45;
        private Label label206;
        private Label label207;
        private ComboBox parameterText_44;
        private Label lblParamRed46;
        private Label lblParamRed45;
        private Label lblParamRed44;
        private TableLayoutPanel tableLayoutPanel26;
        private ComboBox parameterText_52;
        private CheckBox checkBox10;
        private Label label141;
        private Label label137;
        private ComboBox parameterText_51;
        private ComboBox parameterText_49;
        private Label label136;
        private ComboBox parameterText_50;
        private ComboBox parameterText_47;
        private Label label135;
        private Label label139;
        private Label label138;
        private ComboBox parameterText_48;
        private Label lblParamRed52;
        private Label lblParamRed51;
        private Label lblParamRed50;
        private Label lblParamRed49;
        private Label lblParamRed48;
        private Label lblParamRed47;
        private TableLayoutPanel tableLayoutPanel27;
        private ComboBox parameterText_29;
        private ComboBox parameterText_37;
        private Label label100;
        private CheckBox checkBox5;
        private ComboBox parameterText_28;
        private ComboBox parameterText_36;
        private Label label101;
        private Label label108;
        private ComboBox parameterText_27;
        private ComboBox parameterText_32;
        private Label label98;
        private ComboBox parameterText_35;
        private Label lblParamRed32;
        private ComboBox parameterText_26;
        private Label label116;
        private Label label99;
        private Label label112;
        private ComboBox parameterText_33;
        private Label label115;
        private Label label114;
        private Label label113;
        private ComboBox parameterText_34;
        private Label lblParamRed33;
        private Label lblParamRed34;
        private Label lblParamRed35;
        private Label lblParamRed36;
        private Label lblParamRed37;
        private Label lblParamRed26;
        private Label lblParamRed27;
        private Label lblParamRed28;
        private Label lblParamRed29;
        private TableLayoutPanel tableLayoutPanel28;
        private ComboBox parameterText_53;
        private CheckBox checkBox6;
        private Label label214;
        private Label label120;
        private ComboBox parameterText_31;
        private ComboBox parameterText_38;
        private Label label102;
        private Label label121;
        private ComboBox parameterText_30;
        private ComboBox parameterText_39;
        private Label label103;
        private ComboBox parameterText_43;
        private Label lblParamRed38;
        private Label label122;
        private ComboBox parameterText_40;
        private Label label119;
        private ComboBox parameterText_42;
        private Label label117;
        private Label label118;
        private ComboBox parameterText_41;
        private Label lblParamRed39;
        private Label lblParamRed40;
        private Label lblParamRed41;
        private Label lblParamRed42;
        private Label lblParamRed43;
        private Label lblParamRed30;
        private Label lblParamRed31;
        private Label lblParamRed53;
        private GroupBox grpSwicthControl;
        private TableLayoutPanel tableLayoutPanel6;
        private Button btnSleep;
        private Label label167;
        private Button button11;
        private Label label162;
        private Label label169;
        private Button btnCharMosOn;
        private Button btnLimitOn;
        private Label label166;
        private Label label163;
        private Button btnDisCharMosOn;
        private Label label165;
        private Button btnAudioOn;
        private Button btnCharMosOff;
        private Button btnAudioOff;
        private Button button25;
        private Button btnDisCharMosOff;
        private Button btnLimitOff;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btn_ModifyPwd;
        private Label lb_AdminPwd;
        private TextBox txt_AdminPwd;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblMaxVolCellNo;
        private Label lblMinVolCellNo;
        private TabPage tabpgSysConfig;
        private TableLayoutPanel tbpnlSysConfigAll;
        private GroupBox groupBox27;
        private TableLayoutPanel tableLayoutPanel11;
        private Button button34;
        private Label label126;
        private TextBox textBox65;
        private Button button33;
        private TextBox textBox66;
        private Label label127;
        private GroupBox groupBox19;
        private TableLayoutPanel tableLayoutPanel15;
        private Button button20;
        private Label label134;
        private ComboBox comboBox5;
        private GroupBox groupBox14;
        private TableLayoutPanel tableLayoutPanel14;
        private Button button21;
        private Label label125;
        private ComboBox comboBox3;
        private Label lblStartCurrent;
        private ComboBox cmbxStartCurrent;
        private Button btnStartCurrentSet;
        private Button btnStartCurrentRead;
        private GroupBox groupBox28;
        private TableLayoutPanel tableLayoutPanel12;
        private Button button40;
        private Label label128;
        private Button button39;
        private Button button38;
        private TextBox textBox67;
        private Button button35;
        private Button button36;
        private Label label129;
        private Button button37;
        private TextBox textBox69;
        private TextBox textBox68;
        private Label label130;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel13;
        private Button button10;
        private Label label123;
        private ComboBox comboBox4;
        private TableLayoutPanel tableLayoutPanelParamRight;
        private GroupBox groupBox29;
        private TableLayoutPanel tableLayoutPanel16;
        private Button btn_ReadBatteryCapacity;
        private Label lblDes;
        private Button button41;
        private TextBox txtDes;
        private Label lblRemain;
        private TextBox txtRemain;
        private TextBox txtFullCap;
        private Label lblFullCap;
        private GroupBox groupBox33;
        private TableLayoutPanel tableLayoutPanel17;
        private Button button47;
        private NumericUpDown numericUpDown2;
        private Label label140;
        private Label label143;
        private GroupBox groupBox34;
        private TableLayoutPanel tableLayoutPanel18;
        private Button button9;
        private Label label144;
        private TextBox txtSN;
        private Button btnWriteSn;
        private TabPage tbPageExportHistory;
        private TableLayoutPanel tableLayoutPanel4;
        private ListBox lstTableNames;
        private Button btnExportHistory;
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
        private ListViewNf lstVwRealDatas;
        private Label lblHasRecordCount;
        private Label label6;
        private Label label7;
        private ComboBox parameterText_54;
        private ComboBox parameterText_55;
        private Label lblParamRed54;
        private Label lblParamRed55;
        private Label label8;
        private Label label9;
        private ComboBox parameterText_56;
        private ComboBox parameterText_57;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private ComboBox parameterText_60;
        private ComboBox parameterText_61;
        private ComboBox parameterText_58;
        private ComboBox parameterText_59;
        private Label lblParamRed56;
        private Label lblParamRed57;
        private Label lblParamRed58;
        private Label lblParamRed59;
        private Label lblParamRed60;
        private Label lblParamRed61;
        private Label lblDesignMsg;
        private Label lblRemainMsg;
        private Label lblFullMsg;


        /// <summary>
        /// 将从Param表获取的参数配置加载到界面上
        /// </summary>
        private void LoadParamsToForm()
        {
            // The panel stays disabled during the fill so nothing in it can be edited until the
            // reload is done; it is enabled again inside the combo-box branch below.
            tableLayoutPanelParamsAll.Enabled = false;
            // Entries are handled in list order. When two entries share a name, the later one
            // clears and refills the same box, so its values win.
            foreach (Param data in _configs)
            {
                // Names found in currentParameters are skipped, and their controls keep whatever
                // items and selection they already have.
                if (currentParameters.Contains(data.name))
                {
                    continue;
                }
                // With the second argument true, Controls.Find searches every nested child by
                // Name, so a box placed in any sub-panel of the parameter tab is still found.
                var ctl = tableLayoutPanelParamsAll.Controls.Find(data.name, true);
                if (ctl.Length <= 0)
                {
                    // Names not found on the parameter tab are looked up again in
                    // tableLayoutPanel14. An entry that matches neither panel is skipped without
                    // any error.
                    ctl = tableLayoutPanel14.Controls.Find(data.name, true);
                    if (ctl.Length <= 0) continue;
                }
                // Only the first match is used. Controls that are not combo boxes are passed over,
                // and those are the only cases that leave their control untouched.
                var pg = ctl[0];
                if (pg is ComboBox)
                {

                    var cb = pg as ComboBox;
                    // The old items are cleared first, so loading again does not add duplicate
                    // entries.
                    cb.Items.Clear();
                    int precision = 0;
                    // The decimal places of interval set the precision of every item. For example,
                    // an interval of 0.05 gives "0.05", which splits into two parts, so precision
                    // is 2. An interval of 1 has no dot, so precision is 0. Because ToString
                    // follows the current culture, a culture that writes a comma as the decimal
                    // separator produces no '.' and also gives precision 0.
                    var dots = data.interval.ToString().Split('.');
                    if (dots.Length == 2) precision = dots[1].Length;
                    // The default is formatted the same way as the items so the two can be
                    // compared as strings. For example, defaultval 3.3 with precision 2 becomes
                    // "3.30", which matches the item built from 3.3 with the format "f2".
                    var defval = precision > 0 ? data.defaultval.ToString(string.Format("f{0}", precision)) : data.defaultval.ToString();
                    // Repeatedly adding a fractional interval to a double can drift, so each step
                    // is compared with max at the items' precision and the last step is kept. If
                    // interval is zero or negative and min <= max, the loop never ends.
                    for (double val = data.min; Math.Round(val, precision) <= data.max; val += data.interval)
                    {
                        // Each value is stored as text, so SelectedItem and Text both return
                        // strings.
                        string strVal;
                        if (precision <= 0)
                        {
                            // With precision 0 the plain ToString is used. For example, min 10,
                            // max 12 and interval 1 give "10", "11" and "12".
                            strVal = val.ToString();
                        }
                        else
                        {
                            // The format is rebuilt on each pass with the same result each time.
                            // For example, min 2.5, max 2.6 and interval 0.05 give "2.50", "2.55"
                            // and "2.60".
                            string format = string.Format("f{0}", precision);
                            strVal = val.ToString(format);
                        }
                        cb.Items.Add(strVal);

                        // The match is an exact string comparison. If defaultval is not on the min
                        // + k·interval grid, nothing is selected and the handler on that box is
                        // never detached or re-attached.
                        if (strVal == defval)
                        {
                            // Detaching before SelectedIndex is set keeps the selection below from
                            // running parameterCmbx_TextChanged on this box.
                            if (cb.Name != cmbxStartCurrent.Name)
                            {
                                cb.TextChanged -= parameterCmbx_TextChanged;
                            }

                            // cmbxStartCurrent keeps whatever TextChanged handlers it already has,
                            // so selecting its default runs them.
                            if (cb.Name == cmbxStartCurrent.Name)
                            {
                                // The new item is the last one in the list, so Count - 1 selects
                                // the default that was just matched.
                                cb.SelectedIndex = cb.Items.Count - 1;
                            }
                            else
                            {
                                // The item just added is the default, so the box starts showing
                                // it.
                                cb.SelectedIndex = cb.Items.Count - 1;

                                if (cb.Name != cmbxStartCurrent.Name)
                                {
                                    // Re-attached right after the selection, so later user changes
                                    // to this box run parameterCmbx_TextChanged again. Each detach
                                    // above is paired with this one attach.
                                    cb.TextChanged += parameterCmbx_TextChanged;
                                }
                            }
                        }

                      
                    }
                    // Set after each combo box is filled. If no entry reaches a combo box, the
                    // panel keeps the disabled state set at the start of the method.
                    tableLayoutPanelParamsAll.Enabled = true;
                }
            }
        }
    }
}
