namespace telreZo
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopTimers();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bms_SerialPort = new System.IO.Ports.SerialPort(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.CmbxComType = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.btnOpenOrClose = new System.Windows.Forms.Button();
            this.lblAddr = new System.Windows.Forms.Label();
            this.CmbxAddrMonitor_Start = new System.Windows.Forms.ComboBox();
            this.lblAddrTo = new System.Windows.Forms.Label();
            this.CmbxAddrMonitor_End = new System.Windows.Forms.ComboBox();
            this.chkPolling = new System.Windows.Forms.CheckBox();
            this.lblProtocolCode = new System.Windows.Forms.Label();
            this.TxtProtocolCode = new System.Windows.Forms.TextBox();
            this.lblAdminPwd = new System.Windows.Forms.Label();
            this.txt_AdminPwd = new System.Windows.Forms.TextBox();
            this.btn_ModifyPwd = new System.Windows.Forms.Button();
            this.lblWaiting = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.prBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.tableLayoutPanelLeft = new System.Windows.Forms.TableLayoutPanel();
            this.lblLeft1 = new System.Windows.Forms.Label();
            this.pnlPackButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLeft2 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLeft3 = new System.Windows.Forms.Label();
            this.txtBmsSn = new System.Windows.Forms.TextBox();
            this.lblLeft4 = new System.Windows.Forms.Label();
            this.txtPackSn = new System.Windows.Forms.TextBox();
            this.lblLeft5 = new System.Windows.Forms.Label();
            this.txtCurrent = new System.Windows.Forms.TextBox();
            this.lblLeft6 = new System.Windows.Forms.Label();
            this.txtTotalVolt = new System.Windows.Forms.TextBox();
            this.lblLeft7 = new System.Windows.Forms.Label();
            this.txtSoc = new System.Windows.Forms.TextBox();
            this.lblLeft8 = new System.Windows.Forms.Label();
            this.txtSoh = new System.Windows.Forms.TextBox();
            this.lblLeft9 = new System.Windows.Forms.Label();
            this.txtRemainCap = new System.Windows.Forms.TextBox();
            this.lblLeft10 = new System.Windows.Forms.Label();
            this.txtFullCap = new System.Windows.Forms.TextBox();
            this.lblLeft11 = new System.Windows.Forms.Label();
            this.txtDesignCap = new System.Windows.Forms.TextBox();
            this.lblLeft12 = new System.Windows.Forms.Label();
            this.txtCycle = new System.Windows.Forms.TextBox();
            this.lblLeft13 = new System.Windows.Forms.Label();
            this.txtMaxCell = new System.Windows.Forms.TextBox();
            this.lblLeft14 = new System.Windows.Forms.Label();
            this.txtMinCell = new System.Windows.Forms.TextBox();
            this.lblLeft15 = new System.Windows.Forms.Label();
            this.txtAlarm = new System.Windows.Forms.TextBox();
            this.lblLeft16 = new System.Windows.Forms.Label();
            this.txtProtect = new System.Windows.Forms.TextBox();
            this.lblLeft17 = new System.Windows.Forms.Label();
            this.txtFault = new System.Windows.Forms.TextBox();
            this.lblLeft18 = new System.Windows.Forms.Label();
            this.txtGps = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tab_RealTimeData = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabpgParamsSetting = new System.Windows.Forms.TabPage();
            this.tbpgCmd = new System.Windows.Forms.TabPage();
            this.tbpgUpperSetting = new System.Windows.Forms.TabPage();
            this.tbpgHelp = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.TbpgGPS = new System.Windows.Forms.TabPage();
            this.txtCellVolts = new System.Windows.Forms.TextBox();
            this.lblCellVolts = new System.Windows.Forms.Label();
            this.txtCellTemps = new System.Windows.Forms.TextBox();
            this.lblCellTemps = new System.Windows.Forms.Label();
            this.grpSwicthControl = new System.Windows.Forms.GroupBox();
            this.lblCharMos = new System.Windows.Forms.Label();
            this.btnCharMos = new System.Windows.Forms.Button();
            this.lblDisCharMos = new System.Windows.Forms.Label();
            this.btnDisCharMos = new System.Windows.Forms.Button();
            this.lblAudioAlarm = new System.Windows.Forms.Label();
            this.btnAudioAlarm = new System.Windows.Forms.Button();
            this.lblLimit = new System.Windows.Forms.Label();
            this.btnLimit = new System.Windows.Forms.Button();
            this.lblLightAlarm = new System.Windows.Forms.Label();
            this.btnLightAlarm = new System.Windows.Forms.Button();
            this.btnSleep = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblBmsTime = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.btnBMStimeRead = new System.Windows.Forms.Button();
            this.btnBMStimeWrite = new System.Windows.Forms.Button();
            this.lblTimeAutoWriteStatus = new System.Windows.Forms.Label();
            this.lblCellCount = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button10 = new System.Windows.Forms.Button();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.btn_ReadBatteryCapacity = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.lblVoltCell8 = new System.Windows.Forms.Label();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.lblSatellites = new System.Windows.Forms.Label();
            this.txtSatellitesNum = new System.Windows.Forms.TextBox();
            this.txtSatellitesNumStatus = new System.Windows.Forms.TextBox();
            this.chk_AutomaticStorage = new System.Windows.Forms.CheckBox();
            this.btnReSaveRealData = new System.Windows.Forms.Button();
            this.label166 = new System.Windows.Forms.Label();
            this.lblSaveTbName = new System.Windows.Forms.Label();
            this.pnlRowSelectedSet = new System.Windows.Forms.Panel();
            this.ctxtMsp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridvwRealData = new System.Windows.Forms.DataGridView();
            this.btnStorePause = new System.Windows.Forms.Button();
            this.lblStoreMsg = new System.Windows.Forms.Label();
            this.btnStoreDelete = new System.Windows.Forms.Button();
            this.pnlStoreRowSelectedSet = new System.Windows.Forms.Panel();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.tbpnlParamsAll = new System.Windows.Forms.TableLayoutPanel();
            this.pnlParamsButtons = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label93 = new System.Windows.Forms.Label();
            this.parameterText_1 = new System.Windows.Forms.ComboBox();
            this.lblParamRed1 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.parameterText_2 = new System.Windows.Forms.ComboBox();
            this.lblParamRed2 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.parameterText_3 = new System.Windows.Forms.ComboBox();
            this.lblParamRed3 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.parameterText_4 = new System.Windows.Forms.ComboBox();
            this.lblParamRed4 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label189 = new System.Windows.Forms.Label();
            this.parameterText_5 = new System.Windows.Forms.ComboBox();
            this.lblParamRed5 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.parameterText_6 = new System.Windows.Forms.ComboBox();
            this.lblParamRed6 = new System.Windows.Forms.Label();
            this.label191 = new System.Windows.Forms.Label();
            this.parameterText_7 = new System.Windows.Forms.ComboBox();
            this.lblParamRed7 = new System.Windows.Forms.Label();
            this.label188 = new System.Windows.Forms.Label();
            this.parameterText_8 = new System.Windows.Forms.ComboBox();
            this.lblParamRed8 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label193 = new System.Windows.Forms.Label();
            this.parameterText_9 = new System.Windows.Forms.ComboBox();
            this.lblParamRed9 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.parameterText_10 = new System.Windows.Forms.ComboBox();
            this.lblParamRed10 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.parameterText_11 = new System.Windows.Forms.ComboBox();
            this.lblParamRed11 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.parameterText_12 = new System.Windows.Forms.ComboBox();
            this.lblParamRed12 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label197 = new System.Windows.Forms.Label();
            this.parameterText_13 = new System.Windows.Forms.ComboBox();
            this.lblParamRed13 = new System.Windows.Forms.Label();
            this.label198 = new System.Windows.Forms.Label();
            this.parameterText_14 = new System.Windows.Forms.ComboBox();
            this.lblParamRed14 = new System.Windows.Forms.Label();
            this.label199 = new System.Windows.Forms.Label();
            this.parameterText_15 = new System.Windows.Forms.ComboBox();
            this.lblParamRed15 = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.parameterText_16 = new System.Windows.Forms.ComboBox();
            this.lblParamRed16 = new System.Windows.Forms.Label();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.label109 = new System.Windows.Forms.Label();
            this.parameterText_17 = new System.Windows.Forms.ComboBox();
            this.lblParamRed17 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.parameterText_18 = new System.Windows.Forms.ComboBox();
            this.lblParamRed18 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.parameterText_19 = new System.Windows.Forms.ComboBox();
            this.lblParamRed19 = new System.Windows.Forms.Label();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label105 = new System.Windows.Forms.Label();
            this.parameterText_20 = new System.Windows.Forms.ComboBox();
            this.lblParamRed20 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.parameterText_21 = new System.Windows.Forms.ComboBox();
            this.lblParamRed21 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.parameterText_22 = new System.Windows.Forms.ComboBox();
            this.lblParamRed22 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.parameterText_23 = new System.Windows.Forms.ComboBox();
            this.lblParamRed23 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.parameterText_24 = new System.Windows.Forms.ComboBox();
            this.lblParamRed24 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.parameterText_25 = new System.Windows.Forms.ComboBox();
            this.lblParamRed25 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.parameterText_26 = new System.Windows.Forms.ComboBox();
            this.lblParamRed26 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.parameterText_27 = new System.Windows.Forms.ComboBox();
            this.lblParamRed27 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.parameterText_28 = new System.Windows.Forms.ComboBox();
            this.lblParamRed28 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.parameterText_29 = new System.Windows.Forms.ComboBox();
            this.lblParamRed29 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.parameterText_30 = new System.Windows.Forms.ComboBox();
            this.lblParamRed30 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.parameterText_31 = new System.Windows.Forms.ComboBox();
            this.lblParamRed31 = new System.Windows.Forms.Label();
            this.label214 = new System.Windows.Forms.Label();
            this.parameterText_53 = new System.Windows.Forms.ComboBox();
            this.lblParamRed53 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label108 = new System.Windows.Forms.Label();
            this.parameterText_32 = new System.Windows.Forms.ComboBox();
            this.lblParamRed32 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.parameterText_33 = new System.Windows.Forms.ComboBox();
            this.lblParamRed33 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.parameterText_34 = new System.Windows.Forms.ComboBox();
            this.lblParamRed34 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.parameterText_35 = new System.Windows.Forms.ComboBox();
            this.lblParamRed35 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.parameterText_36 = new System.Windows.Forms.ComboBox();
            this.lblParamRed36 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.parameterText_37 = new System.Windows.Forms.ComboBox();
            this.lblParamRed37 = new System.Windows.Forms.Label();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label120 = new System.Windows.Forms.Label();
            this.parameterText_38 = new System.Windows.Forms.ComboBox();
            this.lblParamRed38 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.parameterText_39 = new System.Windows.Forms.ComboBox();
            this.lblParamRed39 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.parameterText_40 = new System.Windows.Forms.ComboBox();
            this.lblParamRed40 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.parameterText_41 = new System.Windows.Forms.ComboBox();
            this.lblParamRed41 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.parameterText_42 = new System.Windows.Forms.ComboBox();
            this.lblParamRed42 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.parameterText_43 = new System.Windows.Forms.ComboBox();
            this.lblParamRed43 = new System.Windows.Forms.Label();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.label206 = new System.Windows.Forms.Label();
            this.parameterText_44 = new System.Windows.Forms.ComboBox();
            this.lblParamRed44 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.parameterText_45 = new System.Windows.Forms.ComboBox();
            this.lblParamRed45 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.parameterText_46 = new System.Windows.Forms.ComboBox();
            this.lblParamRed46 = new System.Windows.Forms.Label();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.label137 = new System.Windows.Forms.Label();
            this.parameterText_47 = new System.Windows.Forms.ComboBox();
            this.lblParamRed47 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.parameterText_48 = new System.Windows.Forms.ComboBox();
            this.lblParamRed48 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.parameterText_49 = new System.Windows.Forms.ComboBox();
            this.lblParamRed49 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.parameterText_50 = new System.Windows.Forms.ComboBox();
            this.lblParamRed50 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.parameterText_51 = new System.Windows.Forms.ComboBox();
            this.lblParamRed51 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.parameterText_52 = new System.Windows.Forms.ComboBox();
            this.lblParamRed52 = new System.Windows.Forms.Label();
            this.lblStartCurrent = new System.Windows.Forms.Label();
            this.cmbxStartCurrent = new System.Windows.Forms.ComboBox();
            this.btnParamsRead = new System.Windows.Forms.Button();
            this.btnParamsWrite = new System.Windows.Forms.Button();
            this.btnParamsReset = new System.Windows.Forms.Button();
            this.btnParamsSetDefault = new System.Windows.Forms.Button();
            this.btnParamsExport = new System.Windows.Forms.Button();
            this.btnParamsImport = new System.Windows.Forms.Button();
            this.btnStartCurrentSet = new System.Windows.Forms.Button();
            this.grpVolt = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.grpCurr = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.lblPksn = new System.Windows.Forms.Label();
            this.txtPksn = new System.Windows.Forms.TextBox();
            this.btnPackSn = new System.Windows.Forms.Button();
            this.lblLiCheng = new System.Windows.Forms.Label();
            this.txtLiCheng = new System.Windows.Forms.TextBox();
            this.lblHz = new System.Windows.Forms.Label();
            this.txtIdle_HZ = new System.Windows.Forms.TextBox();
            this.txtSport_HZ = new System.Windows.Forms.TextBox();
            this.txtStatic_HZ = new System.Windows.Forms.TextBox();
            this.lblDownguard = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.lblSocChar = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.TxtSOC_Set_1 = new System.Windows.Forms.TextBox();
            this.TxtSOC_Set_2 = new System.Windows.Forms.TextBox();
            this.TxtSOC_Set_3 = new System.Windows.Forms.TextBox();
            this.TxtSOC_Set_4 = new System.Windows.Forms.TextBox();
            this.TxtSOC_Set_5 = new System.Windows.Forms.TextBox();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.lblInter = new System.Windows.Forms.Label();
            this.CmbxInterCan = new System.Windows.Forms.ComboBox();
            this.CmbxInterRS485 = new System.Windows.Forms.ComboBox();
            this.CmbxInterType = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.button48 = new System.Windows.Forms.Button();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label125 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.button21 = new System.Windows.Forms.Button();
            this.BtnSysLock = new System.Windows.Forms.Button();
            this.grpbxIP = new System.Windows.Forms.GroupBox();
            this.lblIp = new System.Windows.Forms.Label();
            this.txtip1 = new System.Windows.Forms.TextBox();
            this.txtip2 = new System.Windows.Forms.TextBox();
            this.txtip3 = new System.Windows.Forms.TextBox();
            this.txtip4 = new System.Windows.Forms.TextBox();
            this.lblNetPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.btnIPwrite = new System.Windows.Forms.Button();
            this.txtIpText = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.grpbxSetting = new System.Windows.Forms.GroupBox();
            this.lblUpperName = new System.Windows.Forms.Label();
            this.txtUpperName = new System.Windows.Forms.TextBox();
            this.chkIsShowLogo = new System.Windows.Forms.CheckBox();
            this.chkIsMonitor = new System.Windows.Forms.CheckBox();
            this.lblHandShake = new System.Windows.Forms.Label();
            this.chkHandShake = new System.Windows.Forms.CheckBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.txtExcelPwd = new System.Windows.Forms.TextBox();
            this.btnExcelPwdCreate = new System.Windows.Forms.Button();
            this.lblTable = new System.Windows.Forms.Label();
            this.btnDeletetb = new System.Windows.Forms.Button();
            this.btnDeletetb_all = new System.Windows.Forms.Button();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbcHelp = new System.Windows.Forms.TabControl();
            this.tbpgHistoryVer = new System.Windows.Forms.TabPage();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tableLayoutPanelLeft.SuspendLayout();
            this.pnlPackButtons.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_RealTimeData.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabpgParamsSetting.SuspendLayout();
            this.tbpgCmd.SuspendLayout();
            this.tbpgUpperSetting.SuspendLayout();
            this.tbpgHelp.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.TbpgGPS.SuspendLayout();
            this.grpSwicthControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.pnlRowSelectedSet.SuspendLayout();
            this.pnlStoreRowSelectedSet.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tbpnlParamsAll.SuspendLayout();
            this.pnlParamsButtons.SuspendLayout();
            this.grpVolt.SuspendLayout();
            this.grpCurr.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.grpbxIP.SuspendLayout();
            this.grpbxSetting.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tbcHelp.SuspendLayout();
            this.tbpgHistoryVer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridvwRealData)).BeginInit();
            this.SuspendLayout();
            // 
            // bms_SerialPort
            // 
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblPort);
            this.pnlTop.Controls.Add(this.cmbPort);
            this.pnlTop.Controls.Add(this.CmbxComType);
            this.pnlTop.Controls.Add(this.cmbBaudRate);
            this.pnlTop.Controls.Add(this.btnOpenOrClose);
            this.pnlTop.Controls.Add(this.lblAddr);
            this.pnlTop.Controls.Add(this.CmbxAddrMonitor_Start);
            this.pnlTop.Controls.Add(this.lblAddrTo);
            this.pnlTop.Controls.Add(this.CmbxAddrMonitor_End);
            this.pnlTop.Controls.Add(this.chkPolling);
            this.pnlTop.Controls.Add(this.lblProtocolCode);
            this.pnlTop.Controls.Add(this.TxtProtocolCode);
            this.pnlTop.Controls.Add(this.lblAdminPwd);
            this.pnlTop.Controls.Add(this.txt_AdminPwd);
            this.pnlTop.Controls.Add(this.btn_ModifyPwd);
            this.pnlTop.Controls.Add(this.lblWaiting);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Size = new System.Drawing.Size(1280, 70);
            // 
            // lblPort
            // 
            this.lblPort.Name = "lblPort";
            this.lblPort.Tag = 1300;
            this.lblPort.Location = new System.Drawing.Point(8, 8);
            this.lblPort.Size = new System.Drawing.Size(50, 20);
            // 
            // cmbPort
            // 
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Location = new System.Drawing.Point(64, 8);
            this.cmbPort.Size = new System.Drawing.Size(140, 23);
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // CmbxComType
            // 
            this.CmbxComType.Name = "CmbxComType";
            this.CmbxComType.Location = new System.Drawing.Point(210, 8);
            this.CmbxComType.Size = new System.Drawing.Size(80, 23);
            this.CmbxComType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Location = new System.Drawing.Point(296, 8);
            this.cmbBaudRate.Size = new System.Drawing.Size(80, 23);
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOpenOrClose
            // 
            this.btnOpenOrClose.Name = "btnOpenOrClose";
            this.btnOpenOrClose.Tag = 1;
            this.btnOpenOrClose.Location = new System.Drawing.Point(382, 8);
            this.btnOpenOrClose.Size = new System.Drawing.Size(110, 28);
            this.btnOpenOrClose.BackColor = System.Drawing.Color.OrangeRed;
            // 
            // lblAddr
            // 
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Tag = 1301;
            this.lblAddr.Location = new System.Drawing.Point(498, 8);
            this.lblAddr.Size = new System.Drawing.Size(50, 20);
            // 
            // CmbxAddrMonitor_Start
            // 
            this.CmbxAddrMonitor_Start.Name = "CmbxAddrMonitor_Start";
            this.CmbxAddrMonitor_Start.Location = new System.Drawing.Point(554, 8);
            this.CmbxAddrMonitor_Start.Size = new System.Drawing.Size(60, 23);
            this.CmbxAddrMonitor_Start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblAddrTo
            // 
            this.lblAddrTo.Name = "lblAddrTo";
            this.lblAddrTo.Tag = 1302;
            this.lblAddrTo.Location = new System.Drawing.Point(620, 8);
            this.lblAddrTo.Size = new System.Drawing.Size(30, 20);
            // 
            // CmbxAddrMonitor_End
            // 
            this.CmbxAddrMonitor_End.Name = "CmbxAddrMonitor_End";
            this.CmbxAddrMonitor_End.Location = new System.Drawing.Point(656, 8);
            this.CmbxAddrMonitor_End.Size = new System.Drawing.Size(60, 23);
            this.CmbxAddrMonitor_End.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkPolling
            // 
            this.chkPolling.Name = "chkPolling";
            this.chkPolling.Tag = 1303;
            this.chkPolling.Location = new System.Drawing.Point(722, 8);
            this.chkPolling.Size = new System.Drawing.Size(80, 22);
            // 
            // lblProtocolCode
            // 
            this.lblProtocolCode.Name = "lblProtocolCode";
            this.lblProtocolCode.Tag = 1304;
            this.lblProtocolCode.Location = new System.Drawing.Point(808, 8);
            this.lblProtocolCode.Size = new System.Drawing.Size(60, 20);
            // 
            // TxtProtocolCode
            // 
            this.TxtProtocolCode.Name = "TxtProtocolCode";
            this.TxtProtocolCode.Location = new System.Drawing.Point(874, 8);
            this.TxtProtocolCode.Size = new System.Drawing.Size(110, 23);
            this.TxtProtocolCode.ReadOnly = true;
            // 
            // lblAdminPwd
            // 
            this.lblAdminPwd.Name = "lblAdminPwd";
            this.lblAdminPwd.Tag = 1305;
            this.lblAdminPwd.Location = new System.Drawing.Point(990, 8);
            this.lblAdminPwd.Size = new System.Drawing.Size(90, 20);
            // 
            // txt_AdminPwd
            // 
            this.txt_AdminPwd.Name = "txt_AdminPwd";
            this.txt_AdminPwd.Location = new System.Drawing.Point(1086, 8);
            this.txt_AdminPwd.Size = new System.Drawing.Size(100, 23);
            this.txt_AdminPwd.PasswordChar = '*';
            // 
            // btn_ModifyPwd
            // 
            this.btn_ModifyPwd.Name = "btn_ModifyPwd";
            this.btn_ModifyPwd.Tag = 1306;
            this.btn_ModifyPwd.Location = new System.Drawing.Point(8, 38);
            this.btn_ModifyPwd.Size = new System.Drawing.Size(110, 28);
            // 
            // lblWaiting
            // 
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Location = new System.Drawing.Point(124, 38);
            this.lblWaiting.Size = new System.Drawing.Size(400, 20);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.prBar);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Size = new System.Drawing.Size(1280, 28);
            // 
            // prBar
            // 
            this.prBar.Name = "prBar";
            this.prBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prBar.Maximum = 10;
            this.prBar.Step = 1;
            // 
            // tableLayoutPanelLeft
            // 
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft1, 0, 0);
            this.tableLayoutPanelLeft.Controls.Add(this.pnlPackButtons, 1, 0);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft2, 0, 1);
            this.tableLayoutPanelLeft.Controls.Add(this.lblVersion, 1, 1);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft3, 0, 2);
            this.tableLayoutPanelLeft.Controls.Add(this.txtBmsSn, 1, 2);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft4, 0, 3);
            this.tableLayoutPanelLeft.Controls.Add(this.txtPackSn, 1, 3);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft5, 0, 4);
            this.tableLayoutPanelLeft.Controls.Add(this.txtCurrent, 1, 4);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft6, 0, 5);
            this.tableLayoutPanelLeft.Controls.Add(this.txtTotalVolt, 1, 5);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft7, 0, 6);
            this.tableLayoutPanelLeft.Controls.Add(this.txtSoc, 1, 6);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft8, 0, 7);
            this.tableLayoutPanelLeft.Controls.Add(this.txtSoh, 1, 7);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft9, 0, 8);
            this.tableLayoutPanelLeft.Controls.Add(this.txtRemainCap, 1, 8);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft10, 0, 9);
            this.tableLayoutPanelLeft.Controls.Add(this.txtFullCap, 1, 9);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft11, 0, 10);
            this.tableLayoutPanelLeft.Controls.Add(this.txtDesignCap, 1, 10);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft12, 0, 11);
            this.tableLayoutPanelLeft.Controls.Add(this.txtCycle, 1, 11);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft13, 0, 12);
            this.tableLayoutPanelLeft.Controls.Add(this.txtMaxCell, 1, 12);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft14, 0, 13);
            this.tableLayoutPanelLeft.Controls.Add(this.txtMinCell, 1, 13);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft15, 0, 14);
            this.tableLayoutPanelLeft.Controls.Add(this.txtAlarm, 1, 14);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft16, 0, 15);
            this.tableLayoutPanelLeft.Controls.Add(this.txtProtect, 1, 15);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft17, 0, 16);
            this.tableLayoutPanelLeft.Controls.Add(this.txtFault, 1, 16);
            this.tableLayoutPanelLeft.Controls.Add(this.lblLeft18, 0, 17);
            this.tableLayoutPanelLeft.Controls.Add(this.txtGps, 1, 17);
            this.tableLayoutPanelLeft.Name = "tableLayoutPanelLeft";
            this.tableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanelLeft.Size = new System.Drawing.Size(330, 600);
            this.tableLayoutPanelLeft.ColumnCount = 2;
            this.tableLayoutPanelLeft.RowCount = 0;
            this.tableLayoutPanelLeft.AutoScroll = true;
            // 
            // lblLeft1
            // 
            this.lblLeft1.Name = "lblLeft1";
            this.lblLeft1.Tag = 602;
            this.lblLeft1.Size = new System.Drawing.Size(120, 20);
            // 
            // pnlPackButtons
            // 
            this.pnlPackButtons.Name = "pnlPackButtons";
            this.pnlPackButtons.Size = new System.Drawing.Size(190, 70);
            // 
            // lblLeft2
            // 
            this.lblLeft2.Name = "lblLeft2";
            this.lblLeft2.Tag = 602.1;
            this.lblLeft2.Size = new System.Drawing.Size(120, 20);
            // 
            // lblVersion
            // 
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(190, 20);
            // 
            // lblLeft3
            // 
            this.lblLeft3.Name = "lblLeft3";
            this.lblLeft3.Tag = 1307;
            this.lblLeft3.Size = new System.Drawing.Size(120, 20);
            // 
            // txtBmsSn
            // 
            this.txtBmsSn.Name = "txtBmsSn";
            this.txtBmsSn.ReadOnly = true;
            this.txtBmsSn.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft4
            // 
            this.lblLeft4.Name = "lblLeft4";
            this.lblLeft4.Tag = 1308;
            this.lblLeft4.Size = new System.Drawing.Size(120, 20);
            // 
            // txtPackSn
            // 
            this.txtPackSn.Name = "txtPackSn";
            this.txtPackSn.ReadOnly = true;
            this.txtPackSn.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft5
            // 
            this.lblLeft5.Name = "lblLeft5";
            this.lblLeft5.Tag = 603;
            this.lblLeft5.Size = new System.Drawing.Size(120, 20);
            // 
            // txtCurrent
            // 
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.ReadOnly = true;
            this.txtCurrent.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft6
            // 
            this.lblLeft6.Name = "lblLeft6";
            this.lblLeft6.Tag = 604;
            this.lblLeft6.Size = new System.Drawing.Size(120, 20);
            // 
            // txtTotalVolt
            // 
            this.txtTotalVolt.Name = "txtTotalVolt";
            this.txtTotalVolt.ReadOnly = true;
            this.txtTotalVolt.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft7
            // 
            this.lblLeft7.Name = "lblLeft7";
            this.lblLeft7.Tag = 606.1;
            this.lblLeft7.Size = new System.Drawing.Size(120, 20);
            // 
            // txtSoc
            // 
            this.txtSoc.Name = "txtSoc";
            this.txtSoc.ReadOnly = true;
            this.txtSoc.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft8
            // 
            this.lblLeft8.Name = "lblLeft8";
            this.lblLeft8.Tag = 1309;
            this.lblLeft8.Size = new System.Drawing.Size(120, 20);
            // 
            // txtSoh
            // 
            this.txtSoh.Name = "txtSoh";
            this.txtSoh.ReadOnly = true;
            this.txtSoh.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft9
            // 
            this.lblLeft9.Name = "lblLeft9";
            this.lblLeft9.Tag = 605;
            this.lblLeft9.Size = new System.Drawing.Size(120, 20);
            // 
            // txtRemainCap
            // 
            this.txtRemainCap.Name = "txtRemainCap";
            this.txtRemainCap.ReadOnly = true;
            this.txtRemainCap.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft10
            // 
            this.lblLeft10.Name = "lblLeft10";
            this.lblLeft10.Tag = 606;
            this.lblLeft10.Size = new System.Drawing.Size(120, 20);
            // 
            // txtFullCap
            // 
            this.txtFullCap.Name = "txtFullCap";
            this.txtFullCap.ReadOnly = true;
            this.txtFullCap.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft11
            // 
            this.lblLeft11.Name = "lblLeft11";
            this.lblLeft11.Tag = 1310;
            this.lblLeft11.Size = new System.Drawing.Size(120, 20);
            // 
            // txtDesignCap
            // 
            this.txtDesignCap.Name = "txtDesignCap";
            this.txtDesignCap.ReadOnly = true;
            this.txtDesignCap.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft12
            // 
            this.lblLeft12.Name = "lblLeft12";
            this.lblLeft12.Tag = 1311;
            this.lblLeft12.Size = new System.Drawing.Size(120, 20);
            // 
            // txtCycle
            // 
            this.txtCycle.Name = "txtCycle";
            this.txtCycle.ReadOnly = true;
            this.txtCycle.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft13
            // 
            this.lblLeft13.Name = "lblLeft13";
            this.lblLeft13.Tag = 607;
            this.lblLeft13.Size = new System.Drawing.Size(120, 20);
            // 
            // txtMaxCell
            // 
            this.txtMaxCell.Name = "txtMaxCell";
            this.txtMaxCell.ReadOnly = true;
            this.txtMaxCell.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft14
            // 
            this.lblLeft14.Name = "lblLeft14";
            this.lblLeft14.Tag = 608;
            this.lblLeft14.Size = new System.Drawing.Size(120, 20);
            // 
            // txtMinCell
            // 
            this.txtMinCell.Name = "txtMinCell";
            this.txtMinCell.ReadOnly = true;
            this.txtMinCell.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft15
            // 
            this.lblLeft15.Name = "lblLeft15";
            this.lblLeft15.Tag = 609;
            this.lblLeft15.Size = new System.Drawing.Size(120, 20);
            // 
            // txtAlarm
            // 
            this.txtAlarm.Name = "txtAlarm";
            this.txtAlarm.ReadOnly = true;
            this.txtAlarm.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft16
            // 
            this.lblLeft16.Name = "lblLeft16";
            this.lblLeft16.Tag = 610;
            this.lblLeft16.Size = new System.Drawing.Size(120, 20);
            // 
            // txtProtect
            // 
            this.txtProtect.Name = "txtProtect";
            this.txtProtect.ReadOnly = true;
            this.txtProtect.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft17
            // 
            this.lblLeft17.Name = "lblLeft17";
            this.lblLeft17.Tag = 611;
            this.lblLeft17.Size = new System.Drawing.Size(120, 20);
            // 
            // txtFault
            // 
            this.txtFault.Name = "txtFault";
            this.txtFault.ReadOnly = true;
            this.txtFault.Size = new System.Drawing.Size(190, 23);
            // 
            // lblLeft18
            // 
            this.lblLeft18.Name = "lblLeft18";
            this.lblLeft18.Tag = 1312;
            this.lblLeft18.Size = new System.Drawing.Size(120, 20);
            // 
            // txtGps
            // 
            this.txtGps.Name = "txtGps";
            this.txtGps.ReadOnly = true;
            this.txtGps.Size = new System.Drawing.Size(190, 23);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tab_RealTimeData);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabpgParamsSetting);
            this.tabControl1.Controls.Add(this.tbpgCmd);
            this.tabControl1.Controls.Add(this.tbpgUpperSetting);
            this.tabControl1.Controls.Add(this.tbpgHelp);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtCellVolts);
            this.tabPage1.Controls.Add(this.lblCellVolts);
            this.tabPage1.Controls.Add(this.txtCellTemps);
            this.tabPage1.Controls.Add(this.lblCellTemps);
            this.tabPage1.Controls.Add(this.grpSwicthControl);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Tag = 1313;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tab_RealTimeData
            // 
            this.tab_RealTimeData.Controls.Add(this.chk_AutomaticStorage);
            this.tab_RealTimeData.Controls.Add(this.btnReSaveRealData);
            this.tab_RealTimeData.Controls.Add(this.label166);
            this.tab_RealTimeData.Controls.Add(this.lblSaveTbName);
            this.tab_RealTimeData.Controls.Add(this.pnlRowSelectedSet);
            this.tab_RealTimeData.Controls.Add(this.gridvwRealData);
            this.tab_RealTimeData.Name = "tab_RealTimeData";
            this.tab_RealTimeData.Tag = 1314;
            this.tab_RealTimeData.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnStorePause);
            this.tabPage2.Controls.Add(this.lblStoreMsg);
            this.tabPage2.Controls.Add(this.btnStoreDelete);
            this.tabPage2.Controls.Add(this.pnlStoreRowSelectedSet);
            this.tabPage2.Controls.Add(this.groupBox15);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Tag = 1315;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabpgParamsSetting
            // 
            this.tabpgParamsSetting.Controls.Add(this.tbpnlParamsAll);
            this.tabpgParamsSetting.Controls.Add(this.pnlParamsButtons);
            this.tabpgParamsSetting.Name = "tabpgParamsSetting";
            this.tabpgParamsSetting.Tag = 1316;
            this.tabpgParamsSetting.UseVisualStyleBackColor = true;
            // 
            // tbpgCmd
            // 
            this.tbpgCmd.Controls.Add(this.groupBox3);
            this.tbpgCmd.Controls.Add(this.groupBox33);
            this.tbpgCmd.Controls.Add(this.groupBox19);
            this.tbpgCmd.Controls.Add(this.grpbxIP);
            this.tbpgCmd.Name = "tbpgCmd";
            this.tbpgCmd.Tag = 1317;
            this.tbpgCmd.UseVisualStyleBackColor = true;
            // 
            // tbpgUpperSetting
            // 
            this.tbpgUpperSetting.Controls.Add(this.grpbxSetting);
            this.tbpgUpperSetting.Controls.Add(this.groupBox6);
            this.tbpgUpperSetting.Name = "tbpgUpperSetting";
            this.tbpgUpperSetting.Tag = 1318;
            this.tbpgUpperSetting.UseVisualStyleBackColor = true;
            // 
            // tbpgHelp
            // 
            this.tbpgHelp.Controls.Add(this.tbcHelp);
            this.tbpgHelp.Name = "tbpgHelp";
            this.tbpgHelp.Tag = 1319;
            this.tbpgHelp.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Tag = 1320;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // TbpgGPS
            // 
            this.TbpgGPS.Name = "TbpgGPS";
            this.TbpgGPS.Tag = 1321;
            this.TbpgGPS.UseVisualStyleBackColor = true;
            // 
            // txtCellVolts
            // 
            this.txtCellVolts.Name = "txtCellVolts";
            this.txtCellVolts.Multiline = true;
            this.txtCellVolts.ReadOnly = true;
            this.txtCellVolts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCellVolts.Location = new System.Drawing.Point(8, 28);
            this.txtCellVolts.Size = new System.Drawing.Size(220, 420);
            // 
            // lblCellVolts
            // 
            this.lblCellVolts.Name = "lblCellVolts";
            this.lblCellVolts.Tag = 612;
            this.lblCellVolts.Location = new System.Drawing.Point(8, 6);
            this.lblCellVolts.Size = new System.Drawing.Size(220, 20);
            // 
            // txtCellTemps
            // 
            this.txtCellTemps.Name = "txtCellTemps";
            this.txtCellTemps.Multiline = true;
            this.txtCellTemps.ReadOnly = true;
            this.txtCellTemps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCellTemps.Location = new System.Drawing.Point(236, 28);
            this.txtCellTemps.Size = new System.Drawing.Size(180, 420);
            // 
            // lblCellTemps
            // 
            this.lblCellTemps.Name = "lblCellTemps";
            this.lblCellTemps.Tag = 628;
            this.lblCellTemps.Location = new System.Drawing.Point(236, 6);
            this.lblCellTemps.Size = new System.Drawing.Size(180, 20);
            // 
            // grpSwicthControl
            // 
            this.grpSwicthControl.Controls.Add(this.lblCharMos);
            this.grpSwicthControl.Controls.Add(this.btnCharMos);
            this.grpSwicthControl.Controls.Add(this.lblDisCharMos);
            this.grpSwicthControl.Controls.Add(this.btnDisCharMos);
            this.grpSwicthControl.Controls.Add(this.lblAudioAlarm);
            this.grpSwicthControl.Controls.Add(this.btnAudioAlarm);
            this.grpSwicthControl.Controls.Add(this.lblLimit);
            this.grpSwicthControl.Controls.Add(this.btnLimit);
            this.grpSwicthControl.Controls.Add(this.lblLightAlarm);
            this.grpSwicthControl.Controls.Add(this.btnLightAlarm);
            this.grpSwicthControl.Controls.Add(this.btnSleep);
            this.grpSwicthControl.Name = "grpSwicthControl";
            this.grpSwicthControl.Tag = 1322;
            this.grpSwicthControl.Location = new System.Drawing.Point(424, 6);
            this.grpSwicthControl.Size = new System.Drawing.Size(470, 130);
            // 
            // lblCharMos
            // 
            this.lblCharMos.Name = "lblCharMos";
            this.lblCharMos.Tag = 1323;
            this.lblCharMos.Location = new System.Drawing.Point(8, 22);
            this.lblCharMos.Size = new System.Drawing.Size(90, 20);
            // 
            // btnCharMos
            // 
            this.btnCharMos.Name = "btnCharMos";
            this.btnCharMos.Location = new System.Drawing.Point(104, 22);
            this.btnCharMos.Size = new System.Drawing.Size(60, 28);
            this.btnCharMos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCharMos.Tag = "ON";
            // 
            // lblDisCharMos
            // 
            this.lblDisCharMos.Name = "lblDisCharMos";
            this.lblDisCharMos.Tag = 1324;
            this.lblDisCharMos.Location = new System.Drawing.Point(170, 22);
            this.lblDisCharMos.Size = new System.Drawing.Size(90, 20);
            // 
            // btnDisCharMos
            // 
            this.btnDisCharMos.Name = "btnDisCharMos";
            this.btnDisCharMos.Location = new System.Drawing.Point(266, 22);
            this.btnDisCharMos.Size = new System.Drawing.Size(60, 28);
            this.btnDisCharMos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDisCharMos.Tag = "ON";
            // 
            // lblAudioAlarm
            // 
            this.lblAudioAlarm.Name = "lblAudioAlarm";
            this.lblAudioAlarm.Tag = 1325;
            this.lblAudioAlarm.Location = new System.Drawing.Point(332, 22);
            this.lblAudioAlarm.Size = new System.Drawing.Size(90, 20);
            // 
            // btnAudioAlarm
            // 
            this.btnAudioAlarm.Name = "btnAudioAlarm";
            this.btnAudioAlarm.Location = new System.Drawing.Point(8, 62);
            this.btnAudioAlarm.Size = new System.Drawing.Size(60, 28);
            this.btnAudioAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAudioAlarm.Tag = "OFF";
            // 
            // lblLimit
            // 
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Tag = 1326;
            this.lblLimit.Location = new System.Drawing.Point(8, 102);
            this.lblLimit.Size = new System.Drawing.Size(90, 20);
            // 
            // btnLimit
            // 
            this.btnLimit.Name = "btnLimit";
            this.btnLimit.Location = new System.Drawing.Point(104, 102);
            this.btnLimit.Size = new System.Drawing.Size(60, 28);
            this.btnLimit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLimit.Tag = "OFF";
            // 
            // lblLightAlarm
            // 
            this.lblLightAlarm.Name = "lblLightAlarm";
            this.lblLightAlarm.Tag = 1327;
            this.lblLightAlarm.Location = new System.Drawing.Point(170, 102);
            this.lblLightAlarm.Size = new System.Drawing.Size(90, 20);
            // 
            // btnLightAlarm
            // 
            this.btnLightAlarm.Name = "btnLightAlarm";
            this.btnLightAlarm.Location = new System.Drawing.Point(266, 102);
            this.btnLightAlarm.Size = new System.Drawing.Size(60, 28);
            this.btnLightAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLightAlarm.Tag = "OFF";
            // 
            // btnSleep
            // 
            this.btnSleep.Name = "btnSleep";
            this.btnSleep.Tag = 1328;
            this.btnSleep.Location = new System.Drawing.Point(332, 102);
            this.btnSleep.Size = new System.Drawing.Size(90, 28);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblBmsTime);
            this.groupBox1.Controls.Add(this.label182);
            this.groupBox1.Controls.Add(this.btnBMStimeRead);
            this.groupBox1.Controls.Add(this.btnBMStimeWrite);
            this.groupBox1.Controls.Add(this.lblTimeAutoWriteStatus);
            this.groupBox1.Controls.Add(this.lblCellCount);
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.button10);
            this.groupBox1.Controls.Add(this.lblCapacity);
            this.groupBox1.Controls.Add(this.btn_ReadBatteryCapacity);
            this.groupBox1.Controls.Add(this.button9);
            this.groupBox1.Controls.Add(this.lblVoltCell8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Tag = 1329;
            this.groupBox1.Location = new System.Drawing.Point(424, 142);
            this.groupBox1.Size = new System.Drawing.Size(470, 170);
            // 
            // lblBmsTime
            // 
            this.lblBmsTime.Name = "lblBmsTime";
            this.lblBmsTime.Tag = 1330;
            this.lblBmsTime.Location = new System.Drawing.Point(8, 22);
            this.lblBmsTime.Size = new System.Drawing.Size(80, 20);
            // 
            // label182
            // 
            this.label182.Name = "label182";
            this.label182.Location = new System.Drawing.Point(94, 22);
            this.label182.Size = new System.Drawing.Size(160, 20);
            // 
            // btnBMStimeRead
            // 
            this.btnBMStimeRead.Name = "btnBMStimeRead";
            this.btnBMStimeRead.Tag = 1331;
            this.btnBMStimeRead.Location = new System.Drawing.Point(260, 22);
            this.btnBMStimeRead.Size = new System.Drawing.Size(110, 28);
            // 
            // btnBMStimeWrite
            // 
            this.btnBMStimeWrite.Name = "btnBMStimeWrite";
            this.btnBMStimeWrite.Tag = 1332;
            this.btnBMStimeWrite.Location = new System.Drawing.Point(8, 56);
            this.btnBMStimeWrite.Size = new System.Drawing.Size(120, 28);
            // 
            // lblTimeAutoWriteStatus
            // 
            this.lblTimeAutoWriteStatus.Name = "lblTimeAutoWriteStatus";
            this.lblTimeAutoWriteStatus.Location = new System.Drawing.Point(134, 56);
            this.lblTimeAutoWriteStatus.Size = new System.Drawing.Size(200, 20);
            this.lblTimeAutoWriteStatus.Visible = false;
            // 
            // lblCellCount
            // 
            this.lblCellCount.Name = "lblCellCount";
            this.lblCellCount.Tag = 1333;
            this.lblCellCount.Location = new System.Drawing.Point(8, 90);
            this.lblCellCount.Size = new System.Drawing.Size(80, 20);
            // 
            // comboBox4
            // 
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Location = new System.Drawing.Point(94, 90);
            this.comboBox4.Size = new System.Drawing.Size(80, 23);
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // button10
            // 
            this.button10.Name = "button10";
            this.button10.Tag = 1334;
            this.button10.Location = new System.Drawing.Point(180, 90);
            this.button10.Size = new System.Drawing.Size(110, 28);
            // 
            // lblCapacity
            // 
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Tag = 1335;
            this.lblCapacity.Location = new System.Drawing.Point(8, 124);
            this.lblCapacity.Size = new System.Drawing.Size(80, 20);
            // 
            // btn_ReadBatteryCapacity
            // 
            this.btn_ReadBatteryCapacity.Name = "btn_ReadBatteryCapacity";
            this.btn_ReadBatteryCapacity.Tag = 1336;
            this.btn_ReadBatteryCapacity.Location = new System.Drawing.Point(94, 124);
            this.btn_ReadBatteryCapacity.Size = new System.Drawing.Size(110, 28);
            // 
            // button9
            // 
            this.button9.Name = "button9";
            this.button9.Tag = 598.3;
            this.button9.Location = new System.Drawing.Point(210, 124);
            this.button9.Size = new System.Drawing.Size(110, 28);
            // 
            // lblVoltCell8
            // 
            this.lblVoltCell8.Name = "lblVoltCell8";
            this.lblVoltCell8.Location = new System.Drawing.Point(8, 158);
            this.lblVoltCell8.Size = new System.Drawing.Size(300, 20);
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.lblSatellites);
            this.groupBox34.Controls.Add(this.txtSatellitesNum);
            this.groupBox34.Controls.Add(this.txtSatellitesNumStatus);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Tag = 1321;
            this.groupBox34.Location = new System.Drawing.Point(424, 318);
            this.groupBox34.Size = new System.Drawing.Size(470, 80);
            // 
            // lblSatellites
            // 
            this.lblSatellites.Name = "lblSatellites";
            this.lblSatellites.Tag = 1337;
            this.lblSatellites.Location = new System.Drawing.Point(8, 22);
            this.lblSatellites.Size = new System.Drawing.Size(80, 20);
            // 
            // txtSatellitesNum
            // 
            this.txtSatellitesNum.Name = "txtSatellitesNum";
            this.txtSatellitesNum.Location = new System.Drawing.Point(94, 22);
            this.txtSatellitesNum.Size = new System.Drawing.Size(80, 23);
            this.txtSatellitesNum.ReadOnly = true;
            // 
            // txtSatellitesNumStatus
            // 
            this.txtSatellitesNumStatus.Name = "txtSatellitesNumStatus";
            this.txtSatellitesNumStatus.Location = new System.Drawing.Point(180, 22);
            this.txtSatellitesNumStatus.Size = new System.Drawing.Size(200, 23);
            this.txtSatellitesNumStatus.ReadOnly = true;
            // 
            // chk_AutomaticStorage
            // 
            this.chk_AutomaticStorage.Name = "chk_AutomaticStorage";
            this.chk_AutomaticStorage.Tag = 1338;
            this.chk_AutomaticStorage.Location = new System.Drawing.Point(8, 6);
            this.chk_AutomaticStorage.Size = new System.Drawing.Size(140, 22);
            // 
            // btnReSaveRealData
            // 
            this.btnReSaveRealData.Name = "btnReSaveRealData";
            this.btnReSaveRealData.Tag = 1339;
            this.btnReSaveRealData.Location = new System.Drawing.Point(154, 6);
            this.btnReSaveRealData.Size = new System.Drawing.Size(110, 28);
            this.btnReSaveRealData.Enabled = false;
            // 
            // label166
            // 
            this.label166.Name = "label166";
            this.label166.Tag = 1340;
            this.label166.Location = new System.Drawing.Point(270, 6);
            this.label166.Size = new System.Drawing.Size(50, 20);
            // 
            // lblSaveTbName
            // 
            this.lblSaveTbName.Name = "lblSaveTbName";
            this.lblSaveTbName.Location = new System.Drawing.Point(326, 6);
            this.lblSaveTbName.Size = new System.Drawing.Size(300, 20);
            this.lblSaveTbName.Visible = false;
            // 
            // pnlRowSelectedSet
            // 
            this.pnlRowSelectedSet.Name = "pnlRowSelectedSet";
            this.pnlRowSelectedSet.Location = new System.Drawing.Point(700, 4);
            this.pnlRowSelectedSet.Size = new System.Drawing.Size(200, 30);
            // 
            // ctxtMsp
            // 
            this.ctxtMsp.Name = "ctxtMsp";
            // 
            // gridvwRealData
            // 
            this.gridvwRealData.Name = "gridvwRealData";
            this.gridvwRealData.Location = new System.Drawing.Point(4, 40);
            this.gridvwRealData.Size = new System.Drawing.Size(1000, 560);
            this.gridvwRealData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridvwRealData.AllowUserToAddRows = false;
            this.gridvwRealData.ReadOnly = true;
            this.gridvwRealData.RowHeadersVisible = false;
            // 
            // btnStorePause
            // 
            this.btnStorePause.Name = "btnStorePause";
            this.btnStorePause.Tag = 597;
            this.btnStorePause.Location = new System.Drawing.Point(8, 6);
            this.btnStorePause.Size = new System.Drawing.Size(110, 28);
            // 
            // lblStoreMsg
            // 
            this.lblStoreMsg.Name = "lblStoreMsg";
            this.lblStoreMsg.Tag = 596;
            this.lblStoreMsg.Location = new System.Drawing.Point(124, 6);
            this.lblStoreMsg.Size = new System.Drawing.Size(100, 20);
            // 
            // btnStoreDelete
            // 
            this.btnStoreDelete.Name = "btnStoreDelete";
            this.btnStoreDelete.Tag = 1341;
            this.btnStoreDelete.Location = new System.Drawing.Point(230, 6);
            this.btnStoreDelete.Size = new System.Drawing.Size(110, 28);
            // 
            // pnlStoreRowSelectedSet
            // 
            this.pnlStoreRowSelectedSet.Name = "pnlStoreRowSelectedSet";
            this.pnlStoreRowSelectedSet.Location = new System.Drawing.Point(400, 4);
            this.pnlStoreRowSelectedSet.Size = new System.Drawing.Size(200, 30);
            // 
            // groupBox15
            // 
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Tag = 1342;
            this.groupBox15.Location = new System.Drawing.Point(4, 40);
            this.groupBox15.Size = new System.Drawing.Size(600, 90);
            // 
            // tbpnlParamsAll
            // 
            this.tbpnlParamsAll.Controls.Add(this.checkBox1, 0, 0);
            this.tbpnlParamsAll.Controls.Add(this.label93, 3, 0);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_1, 4, 0);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed1, 5, 0);
            this.tbpnlParamsAll.Controls.Add(this.label94, 0, 1);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_2, 1, 1);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed2, 2, 1);
            this.tbpnlParamsAll.Controls.Add(this.label95, 3, 1);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_3, 4, 1);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed3, 5, 1);
            this.tbpnlParamsAll.Controls.Add(this.label187, 0, 2);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_4, 1, 2);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed4, 2, 2);
            this.tbpnlParamsAll.Controls.Add(this.checkBox2, 3, 2);
            this.tbpnlParamsAll.Controls.Add(this.label189, 0, 3);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_5, 1, 3);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed5, 2, 3);
            this.tbpnlParamsAll.Controls.Add(this.label190, 3, 3);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_6, 4, 3);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed6, 5, 3);
            this.tbpnlParamsAll.Controls.Add(this.label191, 0, 4);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_7, 1, 4);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed7, 2, 4);
            this.tbpnlParamsAll.Controls.Add(this.label188, 3, 4);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_8, 4, 4);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed8, 5, 4);
            this.tbpnlParamsAll.Controls.Add(this.checkBox3, 0, 5);
            this.tbpnlParamsAll.Controls.Add(this.label193, 3, 5);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_9, 4, 5);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed9, 5, 5);
            this.tbpnlParamsAll.Controls.Add(this.label194, 0, 6);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_10, 1, 6);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed10, 2, 6);
            this.tbpnlParamsAll.Controls.Add(this.label195, 3, 6);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_11, 4, 6);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed11, 5, 6);
            this.tbpnlParamsAll.Controls.Add(this.label192, 0, 7);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_12, 1, 7);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed12, 2, 7);
            this.tbpnlParamsAll.Controls.Add(this.checkBox4, 3, 7);
            this.tbpnlParamsAll.Controls.Add(this.label197, 0, 8);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_13, 1, 8);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed13, 2, 8);
            this.tbpnlParamsAll.Controls.Add(this.label198, 3, 8);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_14, 4, 8);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed14, 5, 8);
            this.tbpnlParamsAll.Controls.Add(this.label199, 0, 9);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_15, 1, 9);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed15, 2, 9);
            this.tbpnlParamsAll.Controls.Add(this.label196, 3, 9);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_16, 4, 9);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed16, 5, 9);
            this.tbpnlParamsAll.Controls.Add(this.checkBox8, 0, 10);
            this.tbpnlParamsAll.Controls.Add(this.label109, 3, 10);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_17, 4, 10);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed17, 5, 10);
            this.tbpnlParamsAll.Controls.Add(this.label110, 0, 11);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_18, 1, 11);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed18, 2, 11);
            this.tbpnlParamsAll.Controls.Add(this.label111, 3, 11);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_19, 4, 11);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed19, 5, 11);
            this.tbpnlParamsAll.Controls.Add(this.checkBox7, 0, 12);
            this.tbpnlParamsAll.Controls.Add(this.label105, 3, 12);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_20, 4, 12);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed20, 5, 12);
            this.tbpnlParamsAll.Controls.Add(this.label106, 0, 13);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_21, 1, 13);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed21, 2, 13);
            this.tbpnlParamsAll.Controls.Add(this.label107, 3, 13);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_22, 4, 13);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed22, 5, 13);
            this.tbpnlParamsAll.Controls.Add(this.label104, 0, 14);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_23, 1, 14);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed23, 2, 14);
            this.tbpnlParamsAll.Controls.Add(this.label96, 3, 14);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_24, 4, 14);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed24, 5, 14);
            this.tbpnlParamsAll.Controls.Add(this.label97, 0, 15);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_25, 1, 15);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed25, 2, 15);
            this.tbpnlParamsAll.Controls.Add(this.label99, 3, 15);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_26, 4, 15);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed26, 5, 15);
            this.tbpnlParamsAll.Controls.Add(this.label98, 0, 16);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_27, 1, 16);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed27, 2, 16);
            this.tbpnlParamsAll.Controls.Add(this.label101, 3, 16);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_28, 4, 16);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed28, 5, 16);
            this.tbpnlParamsAll.Controls.Add(this.label100, 0, 17);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_29, 1, 17);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed29, 2, 17);
            this.tbpnlParamsAll.Controls.Add(this.label103, 3, 17);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_30, 4, 17);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed30, 5, 17);
            this.tbpnlParamsAll.Controls.Add(this.label102, 0, 18);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_31, 1, 18);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed31, 2, 18);
            this.tbpnlParamsAll.Controls.Add(this.label214, 3, 18);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_53, 4, 18);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed53, 5, 18);
            this.tbpnlParamsAll.Controls.Add(this.checkBox5, 0, 19);
            this.tbpnlParamsAll.Controls.Add(this.label108, 3, 19);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_32, 4, 19);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed32, 5, 19);
            this.tbpnlParamsAll.Controls.Add(this.label112, 0, 20);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_33, 1, 20);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed33, 2, 20);
            this.tbpnlParamsAll.Controls.Add(this.label113, 3, 20);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_34, 4, 20);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed34, 5, 20);
            this.tbpnlParamsAll.Controls.Add(this.label114, 0, 21);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_35, 1, 21);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed35, 2, 21);
            this.tbpnlParamsAll.Controls.Add(this.label115, 3, 21);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_36, 4, 21);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed36, 5, 21);
            this.tbpnlParamsAll.Controls.Add(this.label116, 0, 22);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_37, 1, 22);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed37, 2, 22);
            this.tbpnlParamsAll.Controls.Add(this.checkBox6, 3, 22);
            this.tbpnlParamsAll.Controls.Add(this.label120, 0, 23);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_38, 1, 23);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed38, 2, 23);
            this.tbpnlParamsAll.Controls.Add(this.label121, 3, 23);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_39, 4, 23);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed39, 5, 23);
            this.tbpnlParamsAll.Controls.Add(this.label122, 0, 24);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_40, 1, 24);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed40, 2, 24);
            this.tbpnlParamsAll.Controls.Add(this.label117, 3, 24);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_41, 4, 24);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed41, 5, 24);
            this.tbpnlParamsAll.Controls.Add(this.label118, 0, 25);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_42, 1, 25);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed42, 2, 25);
            this.tbpnlParamsAll.Controls.Add(this.label119, 3, 25);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_43, 4, 25);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed43, 5, 25);
            this.tbpnlParamsAll.Controls.Add(this.checkBox9, 0, 26);
            this.tbpnlParamsAll.Controls.Add(this.label206, 3, 26);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_44, 4, 26);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed44, 5, 26);
            this.tbpnlParamsAll.Controls.Add(this.label207, 0, 27);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_45, 1, 27);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed45, 2, 27);
            this.tbpnlParamsAll.Controls.Add(this.label208, 3, 27);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_46, 4, 27);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed46, 5, 27);
            this.tbpnlParamsAll.Controls.Add(this.checkBox10, 0, 28);
            this.tbpnlParamsAll.Controls.Add(this.label137, 3, 28);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_47, 4, 28);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed47, 5, 28);
            this.tbpnlParamsAll.Controls.Add(this.label138, 0, 29);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_48, 1, 29);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed48, 2, 29);
            this.tbpnlParamsAll.Controls.Add(this.label139, 3, 29);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_49, 4, 29);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed49, 5, 29);
            this.tbpnlParamsAll.Controls.Add(this.label135, 0, 30);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_50, 1, 30);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed50, 2, 30);
            this.tbpnlParamsAll.Controls.Add(this.label136, 3, 30);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_51, 4, 30);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed51, 5, 30);
            this.tbpnlParamsAll.Controls.Add(this.label141, 0, 31);
            this.tbpnlParamsAll.Controls.Add(this.parameterText_52, 1, 31);
            this.tbpnlParamsAll.Controls.Add(this.lblParamRed52, 2, 31);
            this.tbpnlParamsAll.Controls.Add(this.lblStartCurrent, 3, 31);
            this.tbpnlParamsAll.Controls.Add(this.cmbxStartCurrent, 4, 31);
            this.tbpnlParamsAll.Name = "tbpnlParamsAll";
            this.tbpnlParamsAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpnlParamsAll.ColumnCount = 6;
            this.tbpnlParamsAll.AutoScroll = true;
            // 
            // pnlParamsButtons
            // 
            this.pnlParamsButtons.Controls.Add(this.btnParamsRead);
            this.pnlParamsButtons.Controls.Add(this.btnParamsWrite);
            this.pnlParamsButtons.Controls.Add(this.btnParamsReset);
            this.pnlParamsButtons.Controls.Add(this.btnParamsSetDefault);
            this.pnlParamsButtons.Controls.Add(this.btnParamsExport);
            this.pnlParamsButtons.Controls.Add(this.btnParamsImport);
            this.pnlParamsButtons.Controls.Add(this.btnStartCurrentSet);
            this.pnlParamsButtons.Controls.Add(this.grpVolt);
            this.pnlParamsButtons.Controls.Add(this.grpCurr);
            this.pnlParamsButtons.Name = "pnlParamsButtons";
            this.pnlParamsButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlParamsButtons.Size = new System.Drawing.Size(1000, 110);
            // 
            // checkBox1
            // 
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Tag = 1343;
            this.checkBox1.Size = new System.Drawing.Size(230, 22);
            // 
            // label93
            // 
            this.label93.Name = "label93";
            this.label93.Tag = 1344;
            this.label93.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_1
            // 
            this.parameterText_1.Name = "parameterText_1";
            this.parameterText_1.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed1
            // 
            this.lblParamRed1.Name = "lblParamRed1";
            this.lblParamRed1.Text = "*";
            this.lblParamRed1.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed1.Visible = false;
            this.lblParamRed1.Size = new System.Drawing.Size(20, 20);
            // 
            // label94
            // 
            this.label94.Name = "label94";
            this.label94.Tag = 1345;
            this.label94.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_2
            // 
            this.parameterText_2.Name = "parameterText_2";
            this.parameterText_2.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed2
            // 
            this.lblParamRed2.Name = "lblParamRed2";
            this.lblParamRed2.Text = "*";
            this.lblParamRed2.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed2.Visible = false;
            this.lblParamRed2.Size = new System.Drawing.Size(20, 20);
            // 
            // label95
            // 
            this.label95.Name = "label95";
            this.label95.Tag = 1346;
            this.label95.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_3
            // 
            this.parameterText_3.Name = "parameterText_3";
            this.parameterText_3.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed3
            // 
            this.lblParamRed3.Name = "lblParamRed3";
            this.lblParamRed3.Text = "*";
            this.lblParamRed3.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed3.Visible = false;
            this.lblParamRed3.Size = new System.Drawing.Size(20, 20);
            // 
            // label187
            // 
            this.label187.Name = "label187";
            this.label187.Tag = 1347;
            this.label187.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_4
            // 
            this.parameterText_4.Name = "parameterText_4";
            this.parameterText_4.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed4
            // 
            this.lblParamRed4.Name = "lblParamRed4";
            this.lblParamRed4.Text = "*";
            this.lblParamRed4.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed4.Visible = false;
            this.lblParamRed4.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox2
            // 
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Tag = 1348;
            this.checkBox2.Size = new System.Drawing.Size(230, 22);
            // 
            // label189
            // 
            this.label189.Name = "label189";
            this.label189.Tag = 1349;
            this.label189.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_5
            // 
            this.parameterText_5.Name = "parameterText_5";
            this.parameterText_5.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed5
            // 
            this.lblParamRed5.Name = "lblParamRed5";
            this.lblParamRed5.Text = "*";
            this.lblParamRed5.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed5.Visible = false;
            this.lblParamRed5.Size = new System.Drawing.Size(20, 20);
            // 
            // label190
            // 
            this.label190.Name = "label190";
            this.label190.Tag = 1350;
            this.label190.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_6
            // 
            this.parameterText_6.Name = "parameterText_6";
            this.parameterText_6.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed6
            // 
            this.lblParamRed6.Name = "lblParamRed6";
            this.lblParamRed6.Text = "*";
            this.lblParamRed6.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed6.Visible = false;
            this.lblParamRed6.Size = new System.Drawing.Size(20, 20);
            // 
            // label191
            // 
            this.label191.Name = "label191";
            this.label191.Tag = 1351;
            this.label191.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_7
            // 
            this.parameterText_7.Name = "parameterText_7";
            this.parameterText_7.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed7
            // 
            this.lblParamRed7.Name = "lblParamRed7";
            this.lblParamRed7.Text = "*";
            this.lblParamRed7.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed7.Visible = false;
            this.lblParamRed7.Size = new System.Drawing.Size(20, 20);
            // 
            // label188
            // 
            this.label188.Name = "label188";
            this.label188.Tag = 1352;
            this.label188.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_8
            // 
            this.parameterText_8.Name = "parameterText_8";
            this.parameterText_8.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed8
            // 
            this.lblParamRed8.Name = "lblParamRed8";
            this.lblParamRed8.Text = "*";
            this.lblParamRed8.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed8.Visible = false;
            this.lblParamRed8.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox3
            // 
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Tag = 1353;
            this.checkBox3.Size = new System.Drawing.Size(230, 22);
            // 
            // label193
            // 
            this.label193.Name = "label193";
            this.label193.Tag = 1354;
            this.label193.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_9
            // 
            this.parameterText_9.Name = "parameterText_9";
            this.parameterText_9.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed9
            // 
            this.lblParamRed9.Name = "lblParamRed9";
            this.lblParamRed9.Text = "*";
            this.lblParamRed9.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed9.Visible = false;
            this.lblParamRed9.Size = new System.Drawing.Size(20, 20);
            // 
            // label194
            // 
            this.label194.Name = "label194";
            this.label194.Tag = 1355;
            this.label194.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_10
            // 
            this.parameterText_10.Name = "parameterText_10";
            this.parameterText_10.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed10
            // 
            this.lblParamRed10.Name = "lblParamRed10";
            this.lblParamRed10.Text = "*";
            this.lblParamRed10.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed10.Visible = false;
            this.lblParamRed10.Size = new System.Drawing.Size(20, 20);
            // 
            // label195
            // 
            this.label195.Name = "label195";
            this.label195.Tag = 1356;
            this.label195.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_11
            // 
            this.parameterText_11.Name = "parameterText_11";
            this.parameterText_11.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed11
            // 
            this.lblParamRed11.Name = "lblParamRed11";
            this.lblParamRed11.Text = "*";
            this.lblParamRed11.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed11.Visible = false;
            this.lblParamRed11.Size = new System.Drawing.Size(20, 20);
            // 
            // label192
            // 
            this.label192.Name = "label192";
            this.label192.Tag = 1357;
            this.label192.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_12
            // 
            this.parameterText_12.Name = "parameterText_12";
            this.parameterText_12.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed12
            // 
            this.lblParamRed12.Name = "lblParamRed12";
            this.lblParamRed12.Text = "*";
            this.lblParamRed12.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed12.Visible = false;
            this.lblParamRed12.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox4
            // 
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Tag = 1358;
            this.checkBox4.Size = new System.Drawing.Size(230, 22);
            // 
            // label197
            // 
            this.label197.Name = "label197";
            this.label197.Tag = 1359;
            this.label197.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_13
            // 
            this.parameterText_13.Name = "parameterText_13";
            this.parameterText_13.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed13
            // 
            this.lblParamRed13.Name = "lblParamRed13";
            this.lblParamRed13.Text = "*";
            this.lblParamRed13.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed13.Visible = false;
            this.lblParamRed13.Size = new System.Drawing.Size(20, 20);
            // 
            // label198
            // 
            this.label198.Name = "label198";
            this.label198.Tag = 1360;
            this.label198.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_14
            // 
            this.parameterText_14.Name = "parameterText_14";
            this.parameterText_14.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed14
            // 
            this.lblParamRed14.Name = "lblParamRed14";
            this.lblParamRed14.Text = "*";
            this.lblParamRed14.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed14.Visible = false;
            this.lblParamRed14.Size = new System.Drawing.Size(20, 20);
            // 
            // label199
            // 
            this.label199.Name = "label199";
            this.label199.Tag = 1361;
            this.label199.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_15
            // 
            this.parameterText_15.Name = "parameterText_15";
            this.parameterText_15.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed15
            // 
            this.lblParamRed15.Name = "lblParamRed15";
            this.lblParamRed15.Text = "*";
            this.lblParamRed15.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed15.Visible = false;
            this.lblParamRed15.Size = new System.Drawing.Size(20, 20);
            // 
            // label196
            // 
            this.label196.Name = "label196";
            this.label196.Tag = 1362;
            this.label196.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_16
            // 
            this.parameterText_16.Name = "parameterText_16";
            this.parameterText_16.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed16
            // 
            this.lblParamRed16.Name = "lblParamRed16";
            this.lblParamRed16.Text = "*";
            this.lblParamRed16.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed16.Visible = false;
            this.lblParamRed16.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox8
            // 
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Tag = 1363;
            this.checkBox8.Size = new System.Drawing.Size(230, 22);
            // 
            // label109
            // 
            this.label109.Name = "label109";
            this.label109.Tag = 1364;
            this.label109.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_17
            // 
            this.parameterText_17.Name = "parameterText_17";
            this.parameterText_17.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed17
            // 
            this.lblParamRed17.Name = "lblParamRed17";
            this.lblParamRed17.Text = "*";
            this.lblParamRed17.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed17.Visible = false;
            this.lblParamRed17.Size = new System.Drawing.Size(20, 20);
            // 
            // label110
            // 
            this.label110.Name = "label110";
            this.label110.Tag = 1365;
            this.label110.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_18
            // 
            this.parameterText_18.Name = "parameterText_18";
            this.parameterText_18.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed18
            // 
            this.lblParamRed18.Name = "lblParamRed18";
            this.lblParamRed18.Text = "*";
            this.lblParamRed18.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed18.Visible = false;
            this.lblParamRed18.Size = new System.Drawing.Size(20, 20);
            // 
            // label111
            // 
            this.label111.Name = "label111";
            this.label111.Tag = 1366;
            this.label111.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_19
            // 
            this.parameterText_19.Name = "parameterText_19";
            this.parameterText_19.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed19
            // 
            this.lblParamRed19.Name = "lblParamRed19";
            this.lblParamRed19.Text = "*";
            this.lblParamRed19.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed19.Visible = false;
            this.lblParamRed19.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox7
            // 
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Tag = 1367;
            this.checkBox7.Size = new System.Drawing.Size(230, 22);
            // 
            // label105
            // 
            this.label105.Name = "label105";
            this.label105.Tag = 1368;
            this.label105.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_20
            // 
            this.parameterText_20.Name = "parameterText_20";
            this.parameterText_20.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed20
            // 
            this.lblParamRed20.Name = "lblParamRed20";
            this.lblParamRed20.Text = "*";
            this.lblParamRed20.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed20.Visible = false;
            this.lblParamRed20.Size = new System.Drawing.Size(20, 20);
            // 
            // label106
            // 
            this.label106.Name = "label106";
            this.label106.Tag = 1369;
            this.label106.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_21
            // 
            this.parameterText_21.Name = "parameterText_21";
            this.parameterText_21.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed21
            // 
            this.lblParamRed21.Name = "lblParamRed21";
            this.lblParamRed21.Text = "*";
            this.lblParamRed21.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed21.Visible = false;
            this.lblParamRed21.Size = new System.Drawing.Size(20, 20);
            // 
            // label107
            // 
            this.label107.Name = "label107";
            this.label107.Tag = 1370;
            this.label107.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_22
            // 
            this.parameterText_22.Name = "parameterText_22";
            this.parameterText_22.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed22
            // 
            this.lblParamRed22.Name = "lblParamRed22";
            this.lblParamRed22.Text = "*";
            this.lblParamRed22.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed22.Visible = false;
            this.lblParamRed22.Size = new System.Drawing.Size(20, 20);
            // 
            // label104
            // 
            this.label104.Name = "label104";
            this.label104.Tag = 1371;
            this.label104.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_23
            // 
            this.parameterText_23.Name = "parameterText_23";
            this.parameterText_23.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed23
            // 
            this.lblParamRed23.Name = "lblParamRed23";
            this.lblParamRed23.Text = "*";
            this.lblParamRed23.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed23.Visible = false;
            this.lblParamRed23.Size = new System.Drawing.Size(20, 20);
            // 
            // label96
            // 
            this.label96.Name = "label96";
            this.label96.Tag = 1372;
            this.label96.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_24
            // 
            this.parameterText_24.Name = "parameterText_24";
            this.parameterText_24.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed24
            // 
            this.lblParamRed24.Name = "lblParamRed24";
            this.lblParamRed24.Text = "*";
            this.lblParamRed24.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed24.Visible = false;
            this.lblParamRed24.Size = new System.Drawing.Size(20, 20);
            // 
            // label97
            // 
            this.label97.Name = "label97";
            this.label97.Tag = 1373;
            this.label97.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_25
            // 
            this.parameterText_25.Name = "parameterText_25";
            this.parameterText_25.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed25
            // 
            this.lblParamRed25.Name = "lblParamRed25";
            this.lblParamRed25.Text = "*";
            this.lblParamRed25.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed25.Visible = false;
            this.lblParamRed25.Size = new System.Drawing.Size(20, 20);
            // 
            // label99
            // 
            this.label99.Name = "label99";
            this.label99.Tag = 1374;
            this.label99.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_26
            // 
            this.parameterText_26.Name = "parameterText_26";
            this.parameterText_26.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed26
            // 
            this.lblParamRed26.Name = "lblParamRed26";
            this.lblParamRed26.Text = "*";
            this.lblParamRed26.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed26.Visible = false;
            this.lblParamRed26.Size = new System.Drawing.Size(20, 20);
            // 
            // label98
            // 
            this.label98.Name = "label98";
            this.label98.Tag = 1375;
            this.label98.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_27
            // 
            this.parameterText_27.Name = "parameterText_27";
            this.parameterText_27.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed27
            // 
            this.lblParamRed27.Name = "lblParamRed27";
            this.lblParamRed27.Text = "*";
            this.lblParamRed27.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed27.Visible = false;
            this.lblParamRed27.Size = new System.Drawing.Size(20, 20);
            // 
            // label101
            // 
            this.label101.Name = "label101";
            this.label101.Tag = 1376;
            this.label101.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_28
            // 
            this.parameterText_28.Name = "parameterText_28";
            this.parameterText_28.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed28
            // 
            this.lblParamRed28.Name = "lblParamRed28";
            this.lblParamRed28.Text = "*";
            this.lblParamRed28.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed28.Visible = false;
            this.lblParamRed28.Size = new System.Drawing.Size(20, 20);
            // 
            // label100
            // 
            this.label100.Name = "label100";
            this.label100.Tag = 1377;
            this.label100.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_29
            // 
            this.parameterText_29.Name = "parameterText_29";
            this.parameterText_29.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed29
            // 
            this.lblParamRed29.Name = "lblParamRed29";
            this.lblParamRed29.Text = "*";
            this.lblParamRed29.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed29.Visible = false;
            this.lblParamRed29.Size = new System.Drawing.Size(20, 20);
            // 
            // label103
            // 
            this.label103.Name = "label103";
            this.label103.Tag = 1378;
            this.label103.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_30
            // 
            this.parameterText_30.Name = "parameterText_30";
            this.parameterText_30.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed30
            // 
            this.lblParamRed30.Name = "lblParamRed30";
            this.lblParamRed30.Text = "*";
            this.lblParamRed30.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed30.Visible = false;
            this.lblParamRed30.Size = new System.Drawing.Size(20, 20);
            // 
            // label102
            // 
            this.label102.Name = "label102";
            this.label102.Tag = 1379;
            this.label102.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_31
            // 
            this.parameterText_31.Name = "parameterText_31";
            this.parameterText_31.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed31
            // 
            this.lblParamRed31.Name = "lblParamRed31";
            this.lblParamRed31.Text = "*";
            this.lblParamRed31.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed31.Visible = false;
            this.lblParamRed31.Size = new System.Drawing.Size(20, 20);
            // 
            // label214
            // 
            this.label214.Name = "label214";
            this.label214.Tag = 1380;
            this.label214.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_53
            // 
            this.parameterText_53.Name = "parameterText_53";
            this.parameterText_53.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed53
            // 
            this.lblParamRed53.Name = "lblParamRed53";
            this.lblParamRed53.Text = "*";
            this.lblParamRed53.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed53.Visible = false;
            this.lblParamRed53.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox5
            // 
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Tag = 1381;
            this.checkBox5.Size = new System.Drawing.Size(230, 22);
            // 
            // label108
            // 
            this.label108.Name = "label108";
            this.label108.Tag = 1382;
            this.label108.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_32
            // 
            this.parameterText_32.Name = "parameterText_32";
            this.parameterText_32.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed32
            // 
            this.lblParamRed32.Name = "lblParamRed32";
            this.lblParamRed32.Text = "*";
            this.lblParamRed32.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed32.Visible = false;
            this.lblParamRed32.Size = new System.Drawing.Size(20, 20);
            // 
            // label112
            // 
            this.label112.Name = "label112";
            this.label112.Tag = 1383;
            this.label112.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_33
            // 
            this.parameterText_33.Name = "parameterText_33";
            this.parameterText_33.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed33
            // 
            this.lblParamRed33.Name = "lblParamRed33";
            this.lblParamRed33.Text = "*";
            this.lblParamRed33.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed33.Visible = false;
            this.lblParamRed33.Size = new System.Drawing.Size(20, 20);
            // 
            // label113
            // 
            this.label113.Name = "label113";
            this.label113.Tag = 1384;
            this.label113.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_34
            // 
            this.parameterText_34.Name = "parameterText_34";
            this.parameterText_34.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed34
            // 
            this.lblParamRed34.Name = "lblParamRed34";
            this.lblParamRed34.Text = "*";
            this.lblParamRed34.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed34.Visible = false;
            this.lblParamRed34.Size = new System.Drawing.Size(20, 20);
            // 
            // label114
            // 
            this.label114.Name = "label114";
            this.label114.Tag = 1385;
            this.label114.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_35
            // 
            this.parameterText_35.Name = "parameterText_35";
            this.parameterText_35.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed35
            // 
            this.lblParamRed35.Name = "lblParamRed35";
            this.lblParamRed35.Text = "*";
            this.lblParamRed35.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed35.Visible = false;
            this.lblParamRed35.Size = new System.Drawing.Size(20, 20);
            // 
            // label115
            // 
            this.label115.Name = "label115";
            this.label115.Tag = 1386;
            this.label115.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_36
            // 
            this.parameterText_36.Name = "parameterText_36";
            this.parameterText_36.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed36
            // 
            this.lblParamRed36.Name = "lblParamRed36";
            this.lblParamRed36.Text = "*";
            this.lblParamRed36.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed36.Visible = false;
            this.lblParamRed36.Size = new System.Drawing.Size(20, 20);
            // 
            // label116
            // 
            this.label116.Name = "label116";
            this.label116.Tag = 1387;
            this.label116.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_37
            // 
            this.parameterText_37.Name = "parameterText_37";
            this.parameterText_37.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed37
            // 
            this.lblParamRed37.Name = "lblParamRed37";
            this.lblParamRed37.Text = "*";
            this.lblParamRed37.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed37.Visible = false;
            this.lblParamRed37.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox6
            // 
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Tag = 1388;
            this.checkBox6.Size = new System.Drawing.Size(230, 22);
            // 
            // label120
            // 
            this.label120.Name = "label120";
            this.label120.Tag = 1389;
            this.label120.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_38
            // 
            this.parameterText_38.Name = "parameterText_38";
            this.parameterText_38.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed38
            // 
            this.lblParamRed38.Name = "lblParamRed38";
            this.lblParamRed38.Text = "*";
            this.lblParamRed38.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed38.Visible = false;
            this.lblParamRed38.Size = new System.Drawing.Size(20, 20);
            // 
            // label121
            // 
            this.label121.Name = "label121";
            this.label121.Tag = 1390;
            this.label121.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_39
            // 
            this.parameterText_39.Name = "parameterText_39";
            this.parameterText_39.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed39
            // 
            this.lblParamRed39.Name = "lblParamRed39";
            this.lblParamRed39.Text = "*";
            this.lblParamRed39.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed39.Visible = false;
            this.lblParamRed39.Size = new System.Drawing.Size(20, 20);
            // 
            // label122
            // 
            this.label122.Name = "label122";
            this.label122.Tag = 1391;
            this.label122.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_40
            // 
            this.parameterText_40.Name = "parameterText_40";
            this.parameterText_40.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed40
            // 
            this.lblParamRed40.Name = "lblParamRed40";
            this.lblParamRed40.Text = "*";
            this.lblParamRed40.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed40.Visible = false;
            this.lblParamRed40.Size = new System.Drawing.Size(20, 20);
            // 
            // label117
            // 
            this.label117.Name = "label117";
            this.label117.Tag = 1392;
            this.label117.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_41
            // 
            this.parameterText_41.Name = "parameterText_41";
            this.parameterText_41.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed41
            // 
            this.lblParamRed41.Name = "lblParamRed41";
            this.lblParamRed41.Text = "*";
            this.lblParamRed41.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed41.Visible = false;
            this.lblParamRed41.Size = new System.Drawing.Size(20, 20);
            // 
            // label118
            // 
            this.label118.Name = "label118";
            this.label118.Tag = 1393;
            this.label118.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_42
            // 
            this.parameterText_42.Name = "parameterText_42";
            this.parameterText_42.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed42
            // 
            this.lblParamRed42.Name = "lblParamRed42";
            this.lblParamRed42.Text = "*";
            this.lblParamRed42.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed42.Visible = false;
            this.lblParamRed42.Size = new System.Drawing.Size(20, 20);
            // 
            // label119
            // 
            this.label119.Name = "label119";
            this.label119.Tag = 1394;
            this.label119.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_43
            // 
            this.parameterText_43.Name = "parameterText_43";
            this.parameterText_43.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed43
            // 
            this.lblParamRed43.Name = "lblParamRed43";
            this.lblParamRed43.Text = "*";
            this.lblParamRed43.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed43.Visible = false;
            this.lblParamRed43.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox9
            // 
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Tag = 1395;
            this.checkBox9.Size = new System.Drawing.Size(230, 22);
            // 
            // label206
            // 
            this.label206.Name = "label206";
            this.label206.Tag = 1396;
            this.label206.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_44
            // 
            this.parameterText_44.Name = "parameterText_44";
            this.parameterText_44.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed44
            // 
            this.lblParamRed44.Name = "lblParamRed44";
            this.lblParamRed44.Text = "*";
            this.lblParamRed44.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed44.Visible = false;
            this.lblParamRed44.Size = new System.Drawing.Size(20, 20);
            // 
            // label207
            // 
            this.label207.Name = "label207";
            this.label207.Tag = 1397;
            this.label207.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_45
            // 
            this.parameterText_45.Name = "parameterText_45";
            this.parameterText_45.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed45
            // 
            this.lblParamRed45.Name = "lblParamRed45";
            this.lblParamRed45.Text = "*";
            this.lblParamRed45.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed45.Visible = false;
            this.lblParamRed45.Size = new System.Drawing.Size(20, 20);
            // 
            // label208
            // 
            this.label208.Name = "label208";
            this.label208.Tag = 1398;
            this.label208.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_46
            // 
            this.parameterText_46.Name = "parameterText_46";
            this.parameterText_46.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed46
            // 
            this.lblParamRed46.Name = "lblParamRed46";
            this.lblParamRed46.Text = "*";
            this.lblParamRed46.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed46.Visible = false;
            this.lblParamRed46.Size = new System.Drawing.Size(20, 20);
            // 
            // checkBox10
            // 
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Tag = 1399;
            this.checkBox10.Size = new System.Drawing.Size(230, 22);
            // 
            // label137
            // 
            this.label137.Name = "label137";
            this.label137.Tag = 1400;
            this.label137.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_47
            // 
            this.parameterText_47.Name = "parameterText_47";
            this.parameterText_47.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed47
            // 
            this.lblParamRed47.Name = "lblParamRed47";
            this.lblParamRed47.Text = "*";
            this.lblParamRed47.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed47.Visible = false;
            this.lblParamRed47.Size = new System.Drawing.Size(20, 20);
            // 
            // label138
            // 
            this.label138.Name = "label138";
            this.label138.Tag = 1401;
            this.label138.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_48
            // 
            this.parameterText_48.Name = "parameterText_48";
            this.parameterText_48.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed48
            // 
            this.lblParamRed48.Name = "lblParamRed48";
            this.lblParamRed48.Text = "*";
            this.lblParamRed48.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed48.Visible = false;
            this.lblParamRed48.Size = new System.Drawing.Size(20, 20);
            // 
            // label139
            // 
            this.label139.Name = "label139";
            this.label139.Tag = 1402;
            this.label139.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_49
            // 
            this.parameterText_49.Name = "parameterText_49";
            this.parameterText_49.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed49
            // 
            this.lblParamRed49.Name = "lblParamRed49";
            this.lblParamRed49.Text = "*";
            this.lblParamRed49.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed49.Visible = false;
            this.lblParamRed49.Size = new System.Drawing.Size(20, 20);
            // 
            // label135
            // 
            this.label135.Name = "label135";
            this.label135.Tag = 1403;
            this.label135.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_50
            // 
            this.parameterText_50.Name = "parameterText_50";
            this.parameterText_50.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed50
            // 
            this.lblParamRed50.Name = "lblParamRed50";
            this.lblParamRed50.Text = "*";
            this.lblParamRed50.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed50.Visible = false;
            this.lblParamRed50.Size = new System.Drawing.Size(20, 20);
            // 
            // label136
            // 
            this.label136.Name = "label136";
            this.label136.Tag = 1404;
            this.label136.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_51
            // 
            this.parameterText_51.Name = "parameterText_51";
            this.parameterText_51.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed51
            // 
            this.lblParamRed51.Name = "lblParamRed51";
            this.lblParamRed51.Text = "*";
            this.lblParamRed51.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed51.Visible = false;
            this.lblParamRed51.Size = new System.Drawing.Size(20, 20);
            // 
            // label141
            // 
            this.label141.Name = "label141";
            this.label141.Tag = 1405;
            this.label141.Size = new System.Drawing.Size(230, 20);
            // 
            // parameterText_52
            // 
            this.parameterText_52.Name = "parameterText_52";
            this.parameterText_52.Size = new System.Drawing.Size(110, 23);
            // 
            // lblParamRed52
            // 
            this.lblParamRed52.Name = "lblParamRed52";
            this.lblParamRed52.Text = "*";
            this.lblParamRed52.ForeColor = System.Drawing.Color.Red;
            this.lblParamRed52.Visible = false;
            this.lblParamRed52.Size = new System.Drawing.Size(20, 20);
            // 
            // lblStartCurrent
            // 
            this.lblStartCurrent.Name = "lblStartCurrent";
            this.lblStartCurrent.Tag = 1406;
            this.lblStartCurrent.Size = new System.Drawing.Size(230, 20);
            // 
            // cmbxStartCurrent
            // 
            this.cmbxStartCurrent.Name = "cmbxStartCurrent";
            this.cmbxStartCurrent.Size = new System.Drawing.Size(110, 23);
            // 
            // btnParamsRead
            // 
            this.btnParamsRead.Name = "btnParamsRead";
            this.btnParamsRead.Tag = 1407;
            this.btnParamsRead.Location = new System.Drawing.Point(8, 6);
            this.btnParamsRead.Size = new System.Drawing.Size(110, 28);
            // 
            // btnParamsWrite
            // 
            this.btnParamsWrite.Name = "btnParamsWrite";
            this.btnParamsWrite.Tag = 1408;
            this.btnParamsWrite.Location = new System.Drawing.Point(124, 6);
            this.btnParamsWrite.Size = new System.Drawing.Size(110, 28);
            // 
            // btnParamsReset
            // 
            this.btnParamsReset.Name = "btnParamsReset";
            this.btnParamsReset.Tag = 1409;
            this.btnParamsReset.Location = new System.Drawing.Point(240, 6);
            this.btnParamsReset.Size = new System.Drawing.Size(110, 28);
            // 
            // btnParamsSetDefault
            // 
            this.btnParamsSetDefault.Name = "btnParamsSetDefault";
            this.btnParamsSetDefault.Tag = 1410;
            this.btnParamsSetDefault.Location = new System.Drawing.Point(356, 6);
            this.btnParamsSetDefault.Size = new System.Drawing.Size(110, 28);
            // 
            // btnParamsExport
            // 
            this.btnParamsExport.Name = "btnParamsExport";
            this.btnParamsExport.Tag = 1411;
            this.btnParamsExport.Location = new System.Drawing.Point(472, 6);
            this.btnParamsExport.Size = new System.Drawing.Size(110, 28);
            // 
            // btnParamsImport
            // 
            this.btnParamsImport.Name = "btnParamsImport";
            this.btnParamsImport.Tag = 1412;
            this.btnParamsImport.Location = new System.Drawing.Point(588, 6);
            this.btnParamsImport.Size = new System.Drawing.Size(110, 28);
            // 
            // btnStartCurrentSet
            // 
            this.btnStartCurrentSet.Name = "btnStartCurrentSet";
            this.btnStartCurrentSet.Tag = 1334;
            this.btnStartCurrentSet.Location = new System.Drawing.Point(704, 6);
            this.btnStartCurrentSet.Size = new System.Drawing.Size(110, 28);
            // 
            // grpVolt
            // 
            this.grpVolt.Controls.Add(this.textBox1);
            this.grpVolt.Name = "grpVolt";
            this.grpVolt.Tag = 1413;
            this.grpVolt.Location = new System.Drawing.Point(8, 40);
            this.grpVolt.Size = new System.Drawing.Size(300, 60);
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(8, 22);
            this.textBox1.Size = new System.Drawing.Size(120, 23);
            // 
            // grpCurr
            // 
            this.grpCurr.Controls.Add(this.textBox2);
            this.grpCurr.Controls.Add(this.comboBox1);
            this.grpCurr.Name = "grpCurr";
            this.grpCurr.Tag = 1414;
            this.grpCurr.Location = new System.Drawing.Point(316, 40);
            this.grpCurr.Size = new System.Drawing.Size(300, 60);
            // 
            // textBox2
            // 
            this.textBox2.Name = "textBox2";
            this.textBox2.Location = new System.Drawing.Point(8, 22);
            this.textBox2.Size = new System.Drawing.Size(120, 23);
            // 
            // comboBox1
            // 
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Location = new System.Drawing.Point(134, 22);
            this.comboBox1.Size = new System.Drawing.Size(120, 23);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblBarcode);
            this.groupBox3.Controls.Add(this.txtBarcode);
            this.groupBox3.Controls.Add(this.textBox7);
            this.groupBox3.Controls.Add(this.lblPksn);
            this.groupBox3.Controls.Add(this.txtPksn);
            this.groupBox3.Controls.Add(this.btnPackSn);
            this.groupBox3.Controls.Add(this.lblLiCheng);
            this.groupBox3.Controls.Add(this.txtLiCheng);
            this.groupBox3.Controls.Add(this.lblHz);
            this.groupBox3.Controls.Add(this.txtIdle_HZ);
            this.groupBox3.Controls.Add(this.txtSport_HZ);
            this.groupBox3.Controls.Add(this.txtStatic_HZ);
            this.groupBox3.Controls.Add(this.lblDownguard);
            this.groupBox3.Controls.Add(this.textBox4);
            this.groupBox3.Controls.Add(this.textBox5);
            this.groupBox3.Controls.Add(this.lblSocChar);
            this.groupBox3.Controls.Add(this.textBox6);
            this.groupBox3.Controls.Add(this.TxtSOC_Set_1);
            this.groupBox3.Controls.Add(this.TxtSOC_Set_2);
            this.groupBox3.Controls.Add(this.TxtSOC_Set_3);
            this.groupBox3.Controls.Add(this.TxtSOC_Set_4);
            this.groupBox3.Controls.Add(this.TxtSOC_Set_5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Tag = 1415;
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Size = new System.Drawing.Size(980, 130);
            // 
            // lblBarcode
            // 
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Tag = 1416;
            this.lblBarcode.Location = new System.Drawing.Point(8, 22);
            this.lblBarcode.Size = new System.Drawing.Size(80, 20);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Location = new System.Drawing.Point(94, 22);
            this.txtBarcode.Size = new System.Drawing.Size(120, 23);
            // 
            // textBox7
            // 
            this.textBox7.Name = "textBox7";
            this.textBox7.Location = new System.Drawing.Point(220, 22);
            this.textBox7.Size = new System.Drawing.Size(120, 23);
            // 
            // lblPksn
            // 
            this.lblPksn.Name = "lblPksn";
            this.lblPksn.Tag = 1417;
            this.lblPksn.Location = new System.Drawing.Point(346, 22);
            this.lblPksn.Size = new System.Drawing.Size(80, 20);
            // 
            // txtPksn
            // 
            this.txtPksn.Name = "txtPksn";
            this.txtPksn.Location = new System.Drawing.Point(432, 22);
            this.txtPksn.Size = new System.Drawing.Size(120, 23);
            // 
            // btnPackSn
            // 
            this.btnPackSn.Name = "btnPackSn";
            this.btnPackSn.Tag = 1418;
            this.btnPackSn.Location = new System.Drawing.Point(558, 22);
            this.btnPackSn.Size = new System.Drawing.Size(110, 28);
            // 
            // lblLiCheng
            // 
            this.lblLiCheng.Name = "lblLiCheng";
            this.lblLiCheng.Tag = 1419;
            this.lblLiCheng.Location = new System.Drawing.Point(674, 22);
            this.lblLiCheng.Size = new System.Drawing.Size(100, 20);
            // 
            // txtLiCheng
            // 
            this.txtLiCheng.Name = "txtLiCheng";
            this.txtLiCheng.Location = new System.Drawing.Point(780, 22);
            this.txtLiCheng.Size = new System.Drawing.Size(120, 23);
            // 
            // lblHz
            // 
            this.lblHz.Name = "lblHz";
            this.lblHz.Tag = 1420;
            this.lblHz.Location = new System.Drawing.Point(8, 52);
            this.lblHz.Size = new System.Drawing.Size(80, 20);
            // 
            // txtIdle_HZ
            // 
            this.txtIdle_HZ.Name = "txtIdle_HZ";
            this.txtIdle_HZ.Location = new System.Drawing.Point(94, 52);
            this.txtIdle_HZ.Size = new System.Drawing.Size(120, 23);
            // 
            // txtSport_HZ
            // 
            this.txtSport_HZ.Name = "txtSport_HZ";
            this.txtSport_HZ.Location = new System.Drawing.Point(220, 52);
            this.txtSport_HZ.Size = new System.Drawing.Size(120, 23);
            // 
            // txtStatic_HZ
            // 
            this.txtStatic_HZ.Name = "txtStatic_HZ";
            this.txtStatic_HZ.Location = new System.Drawing.Point(346, 52);
            this.txtStatic_HZ.Size = new System.Drawing.Size(120, 23);
            // 
            // lblDownguard
            // 
            this.lblDownguard.Name = "lblDownguard";
            this.lblDownguard.Tag = 1421;
            this.lblDownguard.Location = new System.Drawing.Point(472, 52);
            this.lblDownguard.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox4
            // 
            this.textBox4.Name = "textBox4";
            this.textBox4.Location = new System.Drawing.Point(558, 52);
            this.textBox4.Size = new System.Drawing.Size(120, 23);
            // 
            // textBox5
            // 
            this.textBox5.Name = "textBox5";
            this.textBox5.Location = new System.Drawing.Point(684, 52);
            this.textBox5.Size = new System.Drawing.Size(120, 23);
            // 
            // lblSocChar
            // 
            this.lblSocChar.Name = "lblSocChar";
            this.lblSocChar.Tag = 1422;
            this.lblSocChar.Location = new System.Drawing.Point(8, 82);
            this.lblSocChar.Size = new System.Drawing.Size(40, 20);
            // 
            // textBox6
            // 
            this.textBox6.Name = "textBox6";
            this.textBox6.Location = new System.Drawing.Point(54, 82);
            this.textBox6.Size = new System.Drawing.Size(80, 23);
            // 
            // TxtSOC_Set_1
            // 
            this.TxtSOC_Set_1.Name = "TxtSOC_Set_1";
            this.TxtSOC_Set_1.Location = new System.Drawing.Point(140, 82);
            this.TxtSOC_Set_1.Size = new System.Drawing.Size(70, 23);
            // 
            // TxtSOC_Set_2
            // 
            this.TxtSOC_Set_2.Name = "TxtSOC_Set_2";
            this.TxtSOC_Set_2.Location = new System.Drawing.Point(216, 82);
            this.TxtSOC_Set_2.Size = new System.Drawing.Size(70, 23);
            // 
            // TxtSOC_Set_3
            // 
            this.TxtSOC_Set_3.Name = "TxtSOC_Set_3";
            this.TxtSOC_Set_3.Location = new System.Drawing.Point(292, 82);
            this.TxtSOC_Set_3.Size = new System.Drawing.Size(70, 23);
            // 
            // TxtSOC_Set_4
            // 
            this.TxtSOC_Set_4.Name = "TxtSOC_Set_4";
            this.TxtSOC_Set_4.Location = new System.Drawing.Point(368, 82);
            this.TxtSOC_Set_4.Size = new System.Drawing.Size(70, 23);
            // 
            // TxtSOC_Set_5
            // 
            this.TxtSOC_Set_5.Name = "TxtSOC_Set_5";
            this.TxtSOC_Set_5.Location = new System.Drawing.Point(444, 82);
            this.TxtSOC_Set_5.Size = new System.Drawing.Size(70, 23);
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.lblInter);
            this.groupBox33.Controls.Add(this.CmbxInterCan);
            this.groupBox33.Controls.Add(this.CmbxInterRS485);
            this.groupBox33.Controls.Add(this.CmbxInterType);
            this.groupBox33.Controls.Add(this.button2);
            this.groupBox33.Controls.Add(this.button4);
            this.groupBox33.Controls.Add(this.button6);
            this.groupBox33.Controls.Add(this.button7);
            this.groupBox33.Controls.Add(this.button8);
            this.groupBox33.Controls.Add(this.button13);
            this.groupBox33.Controls.Add(this.button15);
            this.groupBox33.Controls.Add(this.button19);
            this.groupBox33.Controls.Add(this.button41);
            this.groupBox33.Controls.Add(this.button48);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Tag = 1415;
            this.groupBox33.Location = new System.Drawing.Point(8, 142);
            this.groupBox33.Size = new System.Drawing.Size(980, 100);
            // 
            // lblInter
            // 
            this.lblInter.Name = "lblInter";
            this.lblInter.Tag = 1423;
            this.lblInter.Location = new System.Drawing.Point(8, 22);
            this.lblInter.Size = new System.Drawing.Size(80, 20);
            // 
            // CmbxInterCan
            // 
            this.CmbxInterCan.Name = "CmbxInterCan";
            this.CmbxInterCan.Location = new System.Drawing.Point(94, 22);
            this.CmbxInterCan.Size = new System.Drawing.Size(120, 23);
            // 
            // CmbxInterRS485
            // 
            this.CmbxInterRS485.Name = "CmbxInterRS485";
            this.CmbxInterRS485.Location = new System.Drawing.Point(220, 22);
            this.CmbxInterRS485.Size = new System.Drawing.Size(120, 23);
            // 
            // CmbxInterType
            // 
            this.CmbxInterType.Name = "CmbxInterType";
            this.CmbxInterType.Location = new System.Drawing.Point(346, 22);
            this.CmbxInterType.Size = new System.Drawing.Size(120, 23);
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Tag = 1334;
            this.button2.Location = new System.Drawing.Point(472, 22);
            this.button2.Size = new System.Drawing.Size(110, 28);
            // 
            // button4
            // 
            this.button4.Name = "button4";
            this.button4.Tag = 1336;
            this.button4.Location = new System.Drawing.Point(588, 22);
            this.button4.Size = new System.Drawing.Size(110, 28);
            // 
            // button6
            // 
            this.button6.Name = "button6";
            this.button6.Tag = 1334;
            this.button6.Location = new System.Drawing.Point(704, 22);
            this.button6.Size = new System.Drawing.Size(110, 28);
            // 
            // button7
            // 
            this.button7.Name = "button7";
            this.button7.Tag = 1336;
            this.button7.Location = new System.Drawing.Point(8, 52);
            this.button7.Size = new System.Drawing.Size(110, 28);
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Tag = 1334;
            this.button8.Location = new System.Drawing.Point(124, 52);
            this.button8.Size = new System.Drawing.Size(110, 28);
            // 
            // button13
            // 
            this.button13.Name = "button13";
            this.button13.Tag = 1336;
            this.button13.Location = new System.Drawing.Point(240, 52);
            this.button13.Size = new System.Drawing.Size(110, 28);
            // 
            // button15
            // 
            this.button15.Name = "button15";
            this.button15.Tag = 1336;
            this.button15.Location = new System.Drawing.Point(356, 52);
            this.button15.Size = new System.Drawing.Size(110, 28);
            // 
            // button19
            // 
            this.button19.Name = "button19";
            this.button19.Tag = 1336;
            this.button19.Location = new System.Drawing.Point(472, 52);
            this.button19.Size = new System.Drawing.Size(110, 28);
            // 
            // button41
            // 
            this.button41.Name = "button41";
            this.button41.Tag = 1424;
            this.button41.Location = new System.Drawing.Point(588, 52);
            this.button41.Size = new System.Drawing.Size(110, 28);
            // 
            // button48
            // 
            this.button48.Name = "button48";
            this.button48.Tag = 1334;
            this.button48.Location = new System.Drawing.Point(704, 52);
            this.button48.Size = new System.Drawing.Size(110, 28);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label125);
            this.groupBox19.Controls.Add(this.comboBox3);
            this.groupBox19.Controls.Add(this.button21);
            this.groupBox19.Controls.Add(this.BtnSysLock);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Tag = 1415;
            this.groupBox19.Location = new System.Drawing.Point(8, 248);
            this.groupBox19.Size = new System.Drawing.Size(980, 70);
            // 
            // label125
            // 
            this.label125.Name = "label125";
            this.label125.Tag = 1425;
            this.label125.Location = new System.Drawing.Point(8, 22);
            this.label125.Size = new System.Drawing.Size(60, 20);
            // 
            // comboBox3
            // 
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Location = new System.Drawing.Point(74, 22);
            this.comboBox3.Size = new System.Drawing.Size(120, 23);
            // 
            // button21
            // 
            this.button21.Name = "button21";
            this.button21.Tag = 1334;
            this.button21.Location = new System.Drawing.Point(200, 22);
            this.button21.Size = new System.Drawing.Size(110, 28);
            // 
            // BtnSysLock
            // 
            this.BtnSysLock.Name = "BtnSysLock";
            this.BtnSysLock.Tag = 1426;
            this.BtnSysLock.Location = new System.Drawing.Point(316, 22);
            this.BtnSysLock.Size = new System.Drawing.Size(110, 28);
            // 
            // grpbxIP
            // 
            this.grpbxIP.Controls.Add(this.lblIp);
            this.grpbxIP.Controls.Add(this.txtip1);
            this.grpbxIP.Controls.Add(this.txtip2);
            this.grpbxIP.Controls.Add(this.txtip3);
            this.grpbxIP.Controls.Add(this.txtip4);
            this.grpbxIP.Controls.Add(this.lblNetPort);
            this.grpbxIP.Controls.Add(this.txtPort);
            this.grpbxIP.Controls.Add(this.btnIPwrite);
            this.grpbxIP.Controls.Add(this.txtIpText);
            this.grpbxIP.Controls.Add(this.textBox8);
            this.grpbxIP.Controls.Add(this.textBox70);
            this.grpbxIP.Controls.Add(this.textBox71);
            this.grpbxIP.Name = "grpbxIP";
            this.grpbxIP.Tag = 1427;
            this.grpbxIP.Location = new System.Drawing.Point(8, 324);
            this.grpbxIP.Size = new System.Drawing.Size(980, 100);
            // 
            // lblIp
            // 
            this.lblIp.Name = "lblIp";
            this.lblIp.Tag = 1428;
            this.lblIp.Location = new System.Drawing.Point(8, 22);
            this.lblIp.Size = new System.Drawing.Size(30, 20);
            // 
            // txtip1
            // 
            this.txtip1.Name = "txtip1";
            this.txtip1.Location = new System.Drawing.Point(44, 22);
            this.txtip1.Size = new System.Drawing.Size(50, 23);
            // 
            // txtip2
            // 
            this.txtip2.Name = "txtip2";
            this.txtip2.Location = new System.Drawing.Point(100, 22);
            this.txtip2.Size = new System.Drawing.Size(50, 23);
            // 
            // txtip3
            // 
            this.txtip3.Name = "txtip3";
            this.txtip3.Location = new System.Drawing.Point(156, 22);
            this.txtip3.Size = new System.Drawing.Size(50, 23);
            // 
            // txtip4
            // 
            this.txtip4.Name = "txtip4";
            this.txtip4.Location = new System.Drawing.Point(212, 22);
            this.txtip4.Size = new System.Drawing.Size(50, 23);
            // 
            // lblNetPort
            // 
            this.lblNetPort.Name = "lblNetPort";
            this.lblNetPort.Tag = 1429;
            this.lblNetPort.Location = new System.Drawing.Point(268, 22);
            this.lblNetPort.Size = new System.Drawing.Size(50, 20);
            // 
            // txtPort
            // 
            this.txtPort.Name = "txtPort";
            this.txtPort.Location = new System.Drawing.Point(324, 22);
            this.txtPort.Size = new System.Drawing.Size(70, 23);
            // 
            // btnIPwrite
            // 
            this.btnIPwrite.Name = "btnIPwrite";
            this.btnIPwrite.Tag = 1430;
            this.btnIPwrite.Location = new System.Drawing.Point(400, 22);
            this.btnIPwrite.Size = new System.Drawing.Size(110, 28);
            // 
            // txtIpText
            // 
            this.txtIpText.Name = "txtIpText";
            this.txtIpText.Location = new System.Drawing.Point(516, 22);
            this.txtIpText.Size = new System.Drawing.Size(250, 23);
            // 
            // textBox8
            // 
            this.textBox8.Name = "textBox8";
            this.textBox8.Location = new System.Drawing.Point(8, 52);
            this.textBox8.Size = new System.Drawing.Size(120, 23);
            // 
            // textBox70
            // 
            this.textBox70.Name = "textBox70";
            this.textBox70.Location = new System.Drawing.Point(134, 52);
            this.textBox70.Size = new System.Drawing.Size(120, 23);
            // 
            // textBox71
            // 
            this.textBox71.Name = "textBox71";
            this.textBox71.Location = new System.Drawing.Point(260, 52);
            this.textBox71.Size = new System.Drawing.Size(120, 23);
            // 
            // grpbxSetting
            // 
            this.grpbxSetting.Controls.Add(this.lblUpperName);
            this.grpbxSetting.Controls.Add(this.txtUpperName);
            this.grpbxSetting.Controls.Add(this.chkIsShowLogo);
            this.grpbxSetting.Controls.Add(this.chkIsMonitor);
            this.grpbxSetting.Controls.Add(this.lblHandShake);
            this.grpbxSetting.Controls.Add(this.chkHandShake);
            this.grpbxSetting.Controls.Add(this.txtCode);
            this.grpbxSetting.Controls.Add(this.btnCreate);
            this.grpbxSetting.Controls.Add(this.txtExcelPwd);
            this.grpbxSetting.Controls.Add(this.btnExcelPwdCreate);
            this.grpbxSetting.Controls.Add(this.lblTable);
            this.grpbxSetting.Controls.Add(this.btnDeletetb);
            this.grpbxSetting.Controls.Add(this.btnDeletetb_all);
            this.grpbxSetting.Controls.Add(this.textBox68);
            this.grpbxSetting.Name = "grpbxSetting";
            this.grpbxSetting.Tag = 1318;
            this.grpbxSetting.Location = new System.Drawing.Point(8, 6);
            this.grpbxSetting.Size = new System.Drawing.Size(980, 110);
            // 
            // lblUpperName
            // 
            this.lblUpperName.Name = "lblUpperName";
            this.lblUpperName.Tag = 1431;
            this.lblUpperName.Location = new System.Drawing.Point(8, 22);
            this.lblUpperName.Size = new System.Drawing.Size(60, 20);
            // 
            // txtUpperName
            // 
            this.txtUpperName.Name = "txtUpperName";
            this.txtUpperName.Location = new System.Drawing.Point(74, 22);
            this.txtUpperName.Size = new System.Drawing.Size(120, 23);
            // 
            // chkIsShowLogo
            // 
            this.chkIsShowLogo.Name = "chkIsShowLogo";
            this.chkIsShowLogo.Tag = 1432;
            this.chkIsShowLogo.Location = new System.Drawing.Point(200, 22);
            this.chkIsShowLogo.Size = new System.Drawing.Size(120, 22);
            // 
            // chkIsMonitor
            // 
            this.chkIsMonitor.Name = "chkIsMonitor";
            this.chkIsMonitor.Tag = 1313;
            this.chkIsMonitor.Location = new System.Drawing.Point(326, 22);
            this.chkIsMonitor.Size = new System.Drawing.Size(100, 22);
            // 
            // lblHandShake
            // 
            this.lblHandShake.Name = "lblHandShake";
            this.lblHandShake.Tag = 1433;
            this.lblHandShake.Location = new System.Drawing.Point(432, 22);
            this.lblHandShake.Size = new System.Drawing.Size(60, 20);
            // 
            // chkHandShake
            // 
            this.chkHandShake.Name = "chkHandShake";
            this.chkHandShake.Tag = 1434;
            this.chkHandShake.Location = new System.Drawing.Point(498, 22);
            this.chkHandShake.Size = new System.Drawing.Size(80, 22);
            // 
            // txtCode
            // 
            this.txtCode.Name = "txtCode";
            this.txtCode.Location = new System.Drawing.Point(8, 52);
            this.txtCode.Size = new System.Drawing.Size(120, 23);
            // 
            // btnCreate
            // 
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Tag = 1435;
            this.btnCreate.Location = new System.Drawing.Point(134, 52);
            this.btnCreate.Size = new System.Drawing.Size(110, 28);
            // 
            // txtExcelPwd
            // 
            this.txtExcelPwd.Name = "txtExcelPwd";
            this.txtExcelPwd.Location = new System.Drawing.Point(250, 52);
            this.txtExcelPwd.Size = new System.Drawing.Size(120, 23);
            // 
            // btnExcelPwdCreate
            // 
            this.btnExcelPwdCreate.Name = "btnExcelPwdCreate";
            this.btnExcelPwdCreate.Tag = 1435;
            this.btnExcelPwdCreate.Location = new System.Drawing.Point(376, 52);
            this.btnExcelPwdCreate.Size = new System.Drawing.Size(110, 28);
            // 
            // lblTable
            // 
            this.lblTable.Name = "lblTable";
            this.lblTable.Tag = 1436;
            this.lblTable.Location = new System.Drawing.Point(492, 52);
            this.lblTable.Size = new System.Drawing.Size(60, 20);
            // 
            // btnDeletetb
            // 
            this.btnDeletetb.Name = "btnDeletetb";
            this.btnDeletetb.Tag = 1341;
            this.btnDeletetb.Location = new System.Drawing.Point(558, 52);
            this.btnDeletetb.Size = new System.Drawing.Size(110, 28);
            // 
            // btnDeletetb_all
            // 
            this.btnDeletetb_all.Name = "btnDeletetb_all";
            this.btnDeletetb_all.Tag = 1437;
            this.btnDeletetb_all.Location = new System.Drawing.Point(674, 52);
            this.btnDeletetb_all.Size = new System.Drawing.Size(110, 28);
            // 
            // textBox68
            // 
            this.textBox68.Name = "textBox68";
            this.textBox68.Location = new System.Drawing.Point(790, 52);
            this.textBox68.Size = new System.Drawing.Size(80, 23);
            // 
            // groupBox6
            // 
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Tag = 1438;
            this.groupBox6.Location = new System.Drawing.Point(8, 122);
            this.groupBox6.Size = new System.Drawing.Size(980, 60);
            // 
            // tbcHelp
            // 
            this.tbcHelp.Controls.Add(this.tbpgHistoryVer);
            this.tbcHelp.Name = "tbcHelp";
            this.tbcHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tbpgHistoryVer
            // 
            this.tbpgHistoryVer.Name = "tbpgHistoryVer";
            this.tbpgHistoryVer.Tag = 1439;
            this.tbpgHistoryVer.UseVisualStyleBackColor = true;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanelLeft);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmMain";
            this.Tag = 1440;
            this.Text = "FrmMain";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.btnOpenOrClose.Click += new System.EventHandler(this.BtnOpenCloseSerialPort_Click);
            this.CmbxAddrMonitor_Start.SelectedIndexChanged += new System.EventHandler(this.CmbxAddrMonitor_Start_SelectedIndexChanged);
            this.CmbxAddrMonitor_End.SelectedIndexChanged += new System.EventHandler(this.CmbxAddrMonitor_End_SelectedIndexChanged);
            this.txt_AdminPwd.TextChanged += new System.EventHandler(this.Txt_AdminPwd_TextChanged);
            this.btn_ModifyPwd.Click += new System.EventHandler(this.Btn_ModifyPwd_Click);
            this.btnCharMos.Click += new System.EventHandler(this.BtnCharMos_Click);
            this.btnDisCharMos.Click += new System.EventHandler(this.BtnDisCharMos_Click);
            this.btnAudioAlarm.Click += new System.EventHandler(this.BtnAudioAlarm_Click);
            this.btnLimit.Click += new System.EventHandler(this.BtnLimit_Click);
            this.btnLightAlarm.Click += new System.EventHandler(this.BtnLightAlarm_Click);
            this.btnSleep.Click += new System.EventHandler(this.BtnSleep_Click);
            this.btnBMStimeRead.Click += new System.EventHandler(this.BtnBMStimeRead_Click);
            this.btnBMStimeWrite.Click += new System.EventHandler(this.BtnBMStimeWrite_Click);
            this.button10.Click += new System.EventHandler(this.Button10_Click);
            this.btn_ReadBatteryCapacity.Click += new System.EventHandler(this.Btn_ReadBatteryCapacity_Click);
            this.button9.Click += new System.EventHandler(this.Button9_Click);
            this.chk_AutomaticStorage.CheckedChanged += new System.EventHandler(this.Chk_AutomaticStorage_CheckedChanged);
            this.btnStorePause.Click += new System.EventHandler(this.BtnStorePause_Click);
            this.btnParamsRead.Click += new System.EventHandler(this.BtnParamsRead_Click);
            this.btnParamsExport.Click += new System.EventHandler(this.BtnParamsExport_Click);
            this.btnParamsImport.Click += new System.EventHandler(this.BtnParamsImport_Click);
            ((System.ComponentModel.ISupportInitialize)(this.gridvwRealData)).EndInit();
            this.tbpgHistoryVer.ResumeLayout(false);
            this.tbcHelp.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.grpbxSetting.ResumeLayout(false);
            this.grpbxIP.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox33.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.grpCurr.ResumeLayout(false);
            this.grpVolt.ResumeLayout(false);
            this.pnlParamsButtons.ResumeLayout(false);
            this.tbpnlParamsAll.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.pnlStoreRowSelectedSet.ResumeLayout(false);
            this.pnlRowSelectedSet.ResumeLayout(false);
            this.groupBox34.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.grpSwicthControl.ResumeLayout(false);
            this.TbpgGPS.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tbpgHelp.ResumeLayout(false);
            this.tbpgUpperSetting.ResumeLayout(false);
            this.tbpgCmd.ResumeLayout(false);
            this.tabpgParamsSetting.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tab_RealTimeData.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pnlPackButtons.ResumeLayout(false);
            this.tableLayoutPanelLeft.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.IO.Ports.SerialPort bms_SerialPort;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.ComboBox CmbxComType;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Button btnOpenOrClose;
        private System.Windows.Forms.Label lblAddr;
        private System.Windows.Forms.ComboBox CmbxAddrMonitor_Start;
        private System.Windows.Forms.Label lblAddrTo;
        private System.Windows.Forms.ComboBox CmbxAddrMonitor_End;
        private System.Windows.Forms.CheckBox chkPolling;
        private System.Windows.Forms.Label lblProtocolCode;
        private System.Windows.Forms.TextBox TxtProtocolCode;
        private System.Windows.Forms.Label lblAdminPwd;
        private System.Windows.Forms.TextBox txt_AdminPwd;
        private System.Windows.Forms.Button btn_ModifyPwd;
        private System.Windows.Forms.Label lblWaiting;
        private System.Windows.Forms.Panel pnlBottom;
        private DevComponents.DotNetBar.Controls.ProgressBarX prBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLeft;
        private System.Windows.Forms.Label lblLeft1;
        private System.Windows.Forms.FlowLayoutPanel pnlPackButtons;
        private System.Windows.Forms.Label lblLeft2;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLeft3;
        private System.Windows.Forms.TextBox txtBmsSn;
        private System.Windows.Forms.Label lblLeft4;
        private System.Windows.Forms.TextBox txtPackSn;
        private System.Windows.Forms.Label lblLeft5;
        private System.Windows.Forms.TextBox txtCurrent;
        private System.Windows.Forms.Label lblLeft6;
        private System.Windows.Forms.TextBox txtTotalVolt;
        private System.Windows.Forms.Label lblLeft7;
        private System.Windows.Forms.TextBox txtSoc;
        private System.Windows.Forms.Label lblLeft8;
        private System.Windows.Forms.TextBox txtSoh;
        private System.Windows.Forms.Label lblLeft9;
        private System.Windows.Forms.TextBox txtRemainCap;
        private System.Windows.Forms.Label lblLeft10;
        private System.Windows.Forms.TextBox txtFullCap;
        private System.Windows.Forms.Label lblLeft11;
        private System.Windows.Forms.TextBox txtDesignCap;
        private System.Windows.Forms.Label lblLeft12;
        private System.Windows.Forms.TextBox txtCycle;
        private System.Windows.Forms.Label lblLeft13;
        private System.Windows.Forms.TextBox txtMaxCell;
        private System.Windows.Forms.Label lblLeft14;
        private System.Windows.Forms.TextBox txtMinCell;
        private System.Windows.Forms.Label lblLeft15;
        private System.Windows.Forms.TextBox txtAlarm;
        private System.Windows.Forms.Label lblLeft16;
        private System.Windows.Forms.TextBox txtProtect;
        private System.Windows.Forms.Label lblLeft17;
        private System.Windows.Forms.TextBox txtFault;
        private System.Windows.Forms.Label lblLeft18;
        private System.Windows.Forms.TextBox txtGps;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tab_RealTimeData;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabpgParamsSetting;
        private System.Windows.Forms.TabPage tbpgCmd;
        private System.Windows.Forms.TabPage tbpgUpperSetting;
        private System.Windows.Forms.TabPage tbpgHelp;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage TbpgGPS;
        private System.Windows.Forms.TextBox txtCellVolts;
        private System.Windows.Forms.Label lblCellVolts;
        private System.Windows.Forms.TextBox txtCellTemps;
        private System.Windows.Forms.Label lblCellTemps;
        private System.Windows.Forms.GroupBox grpSwicthControl;
        private System.Windows.Forms.Label lblCharMos;
        private System.Windows.Forms.Button btnCharMos;
        private System.Windows.Forms.Label lblDisCharMos;
        private System.Windows.Forms.Button btnDisCharMos;
        private System.Windows.Forms.Label lblAudioAlarm;
        private System.Windows.Forms.Button btnAudioAlarm;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.Button btnLimit;
        private System.Windows.Forms.Label lblLightAlarm;
        private System.Windows.Forms.Button btnLightAlarm;
        private System.Windows.Forms.Button btnSleep;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblBmsTime;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Button btnBMStimeRead;
        private System.Windows.Forms.Button btnBMStimeWrite;
        private System.Windows.Forms.Label lblTimeAutoWriteStatus;
        private System.Windows.Forms.Label lblCellCount;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label lblCapacity;
        private System.Windows.Forms.Button btn_ReadBatteryCapacity;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label lblVoltCell8;
        private System.Windows.Forms.GroupBox groupBox34;
        private System.Windows.Forms.Label lblSatellites;
        private System.Windows.Forms.TextBox txtSatellitesNum;
        private System.Windows.Forms.TextBox txtSatellitesNumStatus;
        private System.Windows.Forms.CheckBox chk_AutomaticStorage;
        private System.Windows.Forms.Button btnReSaveRealData;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label lblSaveTbName;
        private System.Windows.Forms.Panel pnlRowSelectedSet;
        private System.Windows.Forms.ContextMenuStrip ctxtMsp;
        private System.Windows.Forms.DataGridView gridvwRealData;
        private System.Windows.Forms.Button btnStorePause;
        private System.Windows.Forms.Label lblStoreMsg;
        private System.Windows.Forms.Button btnStoreDelete;
        private System.Windows.Forms.Panel pnlStoreRowSelectedSet;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TableLayoutPanel tbpnlParamsAll;
        private System.Windows.Forms.Panel pnlParamsButtons;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.ComboBox parameterText_1;
        private System.Windows.Forms.Label lblParamRed1;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.ComboBox parameterText_2;
        private System.Windows.Forms.Label lblParamRed2;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.ComboBox parameterText_3;
        private System.Windows.Forms.Label lblParamRed3;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.ComboBox parameterText_4;
        private System.Windows.Forms.Label lblParamRed4;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.ComboBox parameterText_5;
        private System.Windows.Forms.Label lblParamRed5;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.ComboBox parameterText_6;
        private System.Windows.Forms.Label lblParamRed6;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.ComboBox parameterText_7;
        private System.Windows.Forms.Label lblParamRed7;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.ComboBox parameterText_8;
        private System.Windows.Forms.Label lblParamRed8;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.ComboBox parameterText_9;
        private System.Windows.Forms.Label lblParamRed9;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.ComboBox parameterText_10;
        private System.Windows.Forms.Label lblParamRed10;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.ComboBox parameterText_11;
        private System.Windows.Forms.Label lblParamRed11;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.ComboBox parameterText_12;
        private System.Windows.Forms.Label lblParamRed12;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.ComboBox parameterText_13;
        private System.Windows.Forms.Label lblParamRed13;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.ComboBox parameterText_14;
        private System.Windows.Forms.Label lblParamRed14;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.ComboBox parameterText_15;
        private System.Windows.Forms.Label lblParamRed15;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.ComboBox parameterText_16;
        private System.Windows.Forms.Label lblParamRed16;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox parameterText_17;
        private System.Windows.Forms.Label lblParamRed17;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.ComboBox parameterText_18;
        private System.Windows.Forms.Label lblParamRed18;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.ComboBox parameterText_19;
        private System.Windows.Forms.Label lblParamRed19;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.ComboBox parameterText_20;
        private System.Windows.Forms.Label lblParamRed20;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.ComboBox parameterText_21;
        private System.Windows.Forms.Label lblParamRed21;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.ComboBox parameterText_22;
        private System.Windows.Forms.Label lblParamRed22;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox parameterText_23;
        private System.Windows.Forms.Label lblParamRed23;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.ComboBox parameterText_24;
        private System.Windows.Forms.Label lblParamRed24;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.ComboBox parameterText_25;
        private System.Windows.Forms.Label lblParamRed25;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.ComboBox parameterText_26;
        private System.Windows.Forms.Label lblParamRed26;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.ComboBox parameterText_27;
        private System.Windows.Forms.Label lblParamRed27;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox parameterText_28;
        private System.Windows.Forms.Label lblParamRed28;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox parameterText_29;
        private System.Windows.Forms.Label lblParamRed29;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox parameterText_30;
        private System.Windows.Forms.Label lblParamRed30;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.ComboBox parameterText_31;
        private System.Windows.Forms.Label lblParamRed31;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.ComboBox parameterText_53;
        private System.Windows.Forms.Label lblParamRed53;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.ComboBox parameterText_32;
        private System.Windows.Forms.Label lblParamRed32;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.ComboBox parameterText_33;
        private System.Windows.Forms.Label lblParamRed33;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox parameterText_34;
        private System.Windows.Forms.Label lblParamRed34;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox parameterText_35;
        private System.Windows.Forms.Label lblParamRed35;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.ComboBox parameterText_36;
        private System.Windows.Forms.Label lblParamRed36;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.ComboBox parameterText_37;
        private System.Windows.Forms.Label lblParamRed37;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.ComboBox parameterText_38;
        private System.Windows.Forms.Label lblParamRed38;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.ComboBox parameterText_39;
        private System.Windows.Forms.Label lblParamRed39;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.ComboBox parameterText_40;
        private System.Windows.Forms.Label lblParamRed40;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.ComboBox parameterText_41;
        private System.Windows.Forms.Label lblParamRed41;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.ComboBox parameterText_42;
        private System.Windows.Forms.Label lblParamRed42;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.ComboBox parameterText_43;
        private System.Windows.Forms.Label lblParamRed43;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.ComboBox parameterText_44;
        private System.Windows.Forms.Label lblParamRed44;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.ComboBox parameterText_45;
        private System.Windows.Forms.Label lblParamRed45;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.ComboBox parameterText_46;
        private System.Windows.Forms.Label lblParamRed46;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.ComboBox parameterText_47;
        private System.Windows.Forms.Label lblParamRed47;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.ComboBox parameterText_48;
        private System.Windows.Forms.Label lblParamRed48;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.ComboBox parameterText_49;
        private System.Windows.Forms.Label lblParamRed49;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.ComboBox parameterText_50;
        private System.Windows.Forms.Label lblParamRed50;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.ComboBox parameterText_51;
        private System.Windows.Forms.Label lblParamRed51;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.ComboBox parameterText_52;
        private System.Windows.Forms.Label lblParamRed52;
        private System.Windows.Forms.Label lblStartCurrent;
        private System.Windows.Forms.ComboBox cmbxStartCurrent;
        private System.Windows.Forms.Button btnParamsRead;
        private System.Windows.Forms.Button btnParamsWrite;
        private System.Windows.Forms.Button btnParamsReset;
        private System.Windows.Forms.Button btnParamsSetDefault;
        private System.Windows.Forms.Button btnParamsExport;
        private System.Windows.Forms.Button btnParamsImport;
        private System.Windows.Forms.Button btnStartCurrentSet;
        private System.Windows.Forms.GroupBox grpVolt;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox grpCurr;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label lblPksn;
        private System.Windows.Forms.TextBox txtPksn;
        private System.Windows.Forms.Button btnPackSn;
        private System.Windows.Forms.Label lblLiCheng;
        private System.Windows.Forms.TextBox txtLiCheng;
        private System.Windows.Forms.Label lblHz;
        private System.Windows.Forms.TextBox txtIdle_HZ;
        private System.Windows.Forms.TextBox txtSport_HZ;
        private System.Windows.Forms.TextBox txtStatic_HZ;
        private System.Windows.Forms.Label lblDownguard;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label lblSocChar;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox TxtSOC_Set_1;
        private System.Windows.Forms.TextBox TxtSOC_Set_2;
        private System.Windows.Forms.TextBox TxtSOC_Set_3;
        private System.Windows.Forms.TextBox TxtSOC_Set_4;
        private System.Windows.Forms.TextBox TxtSOC_Set_5;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.Label lblInter;
        private System.Windows.Forms.ComboBox CmbxInterCan;
        private System.Windows.Forms.ComboBox CmbxInterRS485;
        private System.Windows.Forms.ComboBox CmbxInterType;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.Button button48;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button BtnSysLock;
        private System.Windows.Forms.GroupBox grpbxIP;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.TextBox txtip1;
        private System.Windows.Forms.TextBox txtip2;
        private System.Windows.Forms.TextBox txtip3;
        private System.Windows.Forms.TextBox txtip4;
        private System.Windows.Forms.Label lblNetPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Button btnIPwrite;
        private System.Windows.Forms.TextBox txtIpText;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.GroupBox grpbxSetting;
        private System.Windows.Forms.Label lblUpperName;
        private System.Windows.Forms.TextBox txtUpperName;
        private System.Windows.Forms.CheckBox chkIsShowLogo;
        private System.Windows.Forms.CheckBox chkIsMonitor;
        private System.Windows.Forms.Label lblHandShake;
        private System.Windows.Forms.CheckBox chkHandShake;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.TextBox txtExcelPwd;
        private System.Windows.Forms.Button btnExcelPwdCreate;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Button btnDeletetb;
        private System.Windows.Forms.Button btnDeletetb_all;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TabControl tbcHelp;
        private System.Windows.Forms.TabPage tbpgHistoryVer;
    }
}
