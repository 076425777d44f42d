using System;
using System.Drawing;
using System.Windows.Forms;

namespace BMSEnergyStorageStation
{
    partial class FrmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法：创建代码用到的控件（及其容器），按代码查找的名称命名，并挂接各事件处理方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bms_SerialPort = new System.IO.Ports.SerialPort(this.components);
            this.tableLayoutPanelOut = new TableLayoutPanel();
            this.tabControl1 = new TabControl();
            this.tbpnlBottom = new TableLayoutPanel();
            this.lblUSB = new Label();
            this.timeLabel = new Label();
            this.tabPage1 = new TabPage();
            this.tab_RealTimeData = new TabPage();
            this.tbPageExportHistory = new TabPage();
            this.tabpgParamsSetting = new TabPage();
            this.tabpgSysConfig = new TabPage();
            this.tbPageStore = new TabPage();
            this.tabPage2 = new TabPage();
            this.grpbxSerialPort = new GroupBox();
            this.lblSerialPortName = new Label();
            this.cmbPort = new ComboBox();
            this.lblBaudRate = new Label();
            this.cmbBaudRate = new ComboBox();
            this.btnOpenOrClose = new Button();
            this.btnListen = new Button();
            this.chkAutopolling = new CheckBox();
            this.cmbxPollingCount = new ComboBox();
            this.label2 = new Label();
            this.cmbxControllerAddress = new ComboBox();
            this.lblcm = new Label();
            this.tlpnComm = new TableLayoutPanel();
            this.lblcomm = new Label();
            this.pnlProgressBar = new TableLayoutPanel();
            this.pgbarDoing = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnPack1 = new Button();
            this.btnPack2 = new Button();
            this.btnPack3 = new Button();
            this.btnPack4 = new Button();
            this.btnPack5 = new Button();
            this.btnPack6 = new Button();
            this.btnPack7 = new Button();
            this.btnPack8 = new Button();
            this.btnPack9 = new Button();
            this.btnPack10 = new Button();
            this.btnPack11 = new Button();
            this.btnPack12 = new Button();
            this.btnPack13 = new Button();
            this.btnPack14 = new Button();
            this.btnPack15 = new Button();
            this.groupBox11 = new GroupBox();
            this.lblVersionlbl = new Label();
            this.lblVersion = new Label();
            this.lblBarcodelbl = new Label();
            this.lblBarcode = new Label();
            this.label4 = new Label();
            this.lblPackSn = new Label();
            this.label51 = new Label();
            this.txtVolt = new TextBox();
            this.label49 = new Label();
            this.txtCurrent = new TextBox();
            this.label48 = new Label();
            this.txtSOC = new TextBox();
            this.label3 = new Label();
            this.txtSoh = new TextBox();
            this.label47 = new Label();
            this.txtRemaining = new TextBox();
            this.lblFull = new Label();
            this.txtFull = new TextBox();
            this.lblCycle = new Label();
            this.txtCycle = new TextBox();
            this.lblDisCharAh = new Label();
            this.txtDischargeAH = new TextBox();
            this.lblDisCharKwh = new Label();
            this.txtDischargeKwh = new TextBox();
            this.grpbxVol = new GroupBox();
            this.tbpnVolt = new TableLayoutPanel();
            this.lblVoltCell1 = new Label();
            this.cell_TextBox1 = new TextBox();
            this.lblBalance1 = new Label();
            this.lblVoltCell2 = new Label();
            this.cell_TextBox2 = new TextBox();
            this.lblBalance2 = new Label();
            this.lblVoltCell3 = new Label();
            this.cell_TextBox3 = new TextBox();
            this.lblBalance3 = new Label();
            this.lblVoltCell4 = new Label();
            this.cell_TextBox4 = new TextBox();
            this.lblBalance4 = new Label();
            this.lblVoltCell5 = new Label();
            this.cell_TextBox5 = new TextBox();
            this.lblBalance5 = new Label();
            this.lblVoltCell6 = new Label();
            this.cell_TextBox6 = new TextBox();
            this.lblBalance6 = new Label();
            this.lblVoltCell7 = new Label();
            this.cell_TextBox7 = new TextBox();
            this.lblBalance7 = new Label();
            this.lblVoltCell8 = new Label();
            this.cell_TextBox8 = new TextBox();
            this.lblBalance8 = new Label();
            this.lblVoltCell9 = new Label();
            this.cell_TextBox9 = new TextBox();
            this.lblBalance9 = new Label();
            this.lblVoltCell10 = new Label();
            this.cell_TextBox10 = new TextBox();
            this.lblBalance10 = new Label();
            this.lblVoltCell11 = new Label();
            this.cell_TextBox11 = new TextBox();
            this.lblBalance11 = new Label();
            this.lblVoltCell12 = new Label();
            this.cell_TextBox12 = new TextBox();
            this.lblBalance12 = new Label();
            this.lblVoltCell13 = new Label();
            this.cell_TextBox13 = new TextBox();
            this.lblBalance13 = new Label();
            this.lblVoltCell14 = new Label();
            this.cell_TextBox14 = new TextBox();
            this.lblBalance14 = new Label();
            this.lblVoltCell15 = new Label();
            this.cell_TextBox15 = new TextBox();
            this.lblBalance15 = new Label();
            this.lblVoltCell16 = new Label();
            this.cell_TextBox16 = new TextBox();
            this.lblBalance16 = new Label();
            this.lblMaxVolCell = new Label();
            this.lblMaxV = new Label();
            this.label20 = new Label();
            this.lblMaxVolCellNo = new Label();
            this.lblMinVolCell = new Label();
            this.lblMinV = new Label();
            this.label21 = new Label();
            this.lblMinVolCellNo = new Label();
            this.grpbxTempInfo = new GroupBox();
            this.tbpnTemp = new TableLayoutPanel();
            this.lblTemp1 = new Label();
            this.temp_TextBox1 = new TextBox();
            this.lblTemp2 = new Label();
            this.temp_TextBox2 = new TextBox();
            this.lblTemp3 = new Label();
            this.temp_TextBox3 = new TextBox();
            this.lblTemp4 = new Label();
            this.temp_TextBox4 = new TextBox();
            this.lblTempMos = new Label();
            this.temp_MOS = new TextBox();
            this.lblTempEnv = new Label();
            this.temp_Env = new TextBox();
            this.grpbxSystemStaus = new GroupBox();
            this.lblChargeMos = new Label();
            this.lblDisChargeMos = new Label();
            this.lblCharge = new Label();
            this.lblDisCharge = new Label();
            this.lblLimit = new Label();
            this.lblHeater = new Label();
            this.grpbxAlarmStatus = new GroupBox();
            this.label54 = new Label();
            this.txtWarnig = new TextBox();
            this.label55 = new Label();
            this.txtProtected = new TextBox();
            this.label56 = new Label();
            this.txtFault = new TextBox();
            this.lstVwRealDatas = new BMS_CANBUS.ListViewNf();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.chk_DisPlayRealTimeData = new CheckBox();
            this.chk_AutoSave = new CheckBox();
            this.btn_SaveRealTimeData = new Button();
            this.btn_ClearRealTimeData = new Button();
            this.lblHasRecordCount = new Label();
            this.lstTableNames = new ListBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.lblAllTables = new Label();
            this.btnExportHistory = new Button();
            this.tableLayoutPanelParamsAll = new TableLayoutPanel();
            this.tbpnlParamsButtons = new TableLayoutPanel();
            this.lblParamsAddr = new Label();
            this.cmbxParamsAddr = new ComboBox();
            this.btnReadParams = new Button();
            this.btnWriteParams = new Button();
            this.btnImportParams = new Button();
            this.btnExportParams = new Button();
            this.btnResetParams = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel19 = new TableLayoutPanel();
            this.label189 = new Label();
            this.parameterText_5 = new ComboBox();
            this.lblParamRed5 = new Label();
            this.label190 = new Label();
            this.parameterText_6 = new ComboBox();
            this.lblParamRed6 = new Label();
            this.label191 = new Label();
            this.parameterText_7 = new ComboBox();
            this.lblParamRed7 = new Label();
            this.label188 = new Label();
            this.parameterText_8 = new ComboBox();
            this.lblParamRed8 = new Label();
            this.tableLayoutPanel20 = new TableLayoutPanel();
            this.label93 = new Label();
            this.parameterText_1 = new ComboBox();
            this.lblParamRed1 = new Label();
            this.label94 = new Label();
            this.parameterText_2 = new ComboBox();
            this.lblParamRed2 = new Label();
            this.label95 = new Label();
            this.parameterText_3 = new ComboBox();
            this.lblParamRed3 = new Label();
            this.label187 = new Label();
            this.parameterText_4 = new ComboBox();
            this.lblParamRed4 = new Label();
            this.tableLayoutPanel21 = new TableLayoutPanel();
            this.label197 = new Label();
            this.parameterText_13 = new ComboBox();
            this.lblParamRed13 = new Label();
            this.label198 = new Label();
            this.parameterText_14 = new ComboBox();
            this.lblParamRed14 = new Label();
            this.label199 = new Label();
            this.parameterText_15 = new ComboBox();
            this.lblParamRed15 = new Label();
            this.label196 = new Label();
            this.parameterText_16 = new ComboBox();
            this.lblParamRed16 = new Label();
            this.tableLayoutPanel22 = new TableLayoutPanel();
            this.label193 = new Label();
            this.parameterText_9 = new ComboBox();
            this.lblParamRed9 = new Label();
            this.label194 = new Label();
            this.parameterText_10 = new ComboBox();
            this.lblParamRed10 = new Label();
            this.label195 = new Label();
            this.parameterText_11 = new ComboBox();
            this.lblParamRed11 = new Label();
            this.label192 = new Label();
            this.parameterText_12 = new ComboBox();
            this.lblParamRed12 = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel23 = new TableLayoutPanel();
            this.label109 = new Label();
            this.parameterText_17 = new ComboBox();
            this.lblParamRed17 = new Label();
            this.label110 = new Label();
            this.parameterText_18 = new ComboBox();
            this.lblParamRed18 = new Label();
            this.label111 = new Label();
            this.parameterText_19 = new ComboBox();
            this.lblParamRed19 = new Label();
            this.label105 = new Label();
            this.parameterText_20 = new ComboBox();
            this.lblParamRed20 = new Label();
            this.label106 = new Label();
            this.parameterText_21 = new ComboBox();
            this.lblParamRed21 = new Label();
            this.label107 = new Label();
            this.parameterText_22 = new ComboBox();
            this.lblParamRed22 = new Label();
            this.tableLayoutPanel24 = new TableLayoutPanel();
            this.label104 = new Label();
            this.parameterText_23 = new ComboBox();
            this.lblParamRed23 = new Label();
            this.label96 = new Label();
            this.parameterText_24 = new ComboBox();
            this.lblParamRed24 = new Label();
            this.label7 = new Label();
            this.parameterText_55 = new ComboBox();
            this.lblParamRed55 = new Label();
            this.label214 = new Label();
            this.parameterText_53 = new ComboBox();
            this.lblParamRed53 = new Label();
            this.label6 = new Label();
            this.parameterText_54 = new ComboBox();
            this.lblParamRed54 = new Label();
            this.tableLayoutPanel25 = new TableLayoutPanel();
            this.label108 = new Label();
            this.parameterText_32 = new ComboBox();
            this.lblParamRed32 = new Label();
            this.label112 = new Label();
            this.parameterText_33 = new ComboBox();
            this.lblParamRed33 = new Label();
            this.label113 = new Label();
            this.parameterText_34 = new ComboBox();
            this.lblParamRed34 = new Label();
            this.label114 = new Label();
            this.parameterText_35 = new ComboBox();
            this.lblParamRed35 = new Label();
            this.label115 = new Label();
            this.parameterText_36 = new ComboBox();
            this.lblParamRed36 = new Label();
            this.label116 = new Label();
            this.parameterText_37 = new ComboBox();
            this.lblParamRed37 = new Label();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.tableLayoutPanel26 = new TableLayoutPanel();
            this.label120 = new Label();
            this.parameterText_38 = new ComboBox();
            this.lblParamRed38 = new Label();
            this.label121 = new Label();
            this.parameterText_39 = new ComboBox();
            this.lblParamRed39 = new Label();
            this.label122 = new Label();
            this.parameterText_40 = new ComboBox();
            this.lblParamRed40 = new Label();
            this.label117 = new Label();
            this.parameterText_41 = new ComboBox();
            this.lblParamRed41 = new Label();
            this.label118 = new Label();
            this.parameterText_42 = new ComboBox();
            this.lblParamRed42 = new Label();
            this.label119 = new Label();
            this.parameterText_43 = new ComboBox();
            this.lblParamRed43 = new Label();
            this.tableLayoutPanel27 = new TableLayoutPanel();
            this.label206 = new Label();
            this.parameterText_44 = new ComboBox();
            this.lblParamRed44 = new Label();
            this.label207 = new Label();
            this.parameterText_45 = new ComboBox();
            this.lblParamRed45 = new Label();
            this.label208 = new Label();
            this.parameterText_46 = new ComboBox();
            this.lblParamRed46 = new Label();
            this.label135 = new Label();
            this.parameterText_50 = new ComboBox();
            this.lblParamRed50 = new Label();
            this.label136 = new Label();
            this.parameterText_51 = new ComboBox();
            this.lblParamRed51 = new Label();
            this.label141 = new Label();
            this.parameterText_52 = new ComboBox();
            this.lblParamRed52 = new Label();
            this.label137 = new Label();
            this.parameterText_47 = new ComboBox();
            this.lblParamRed47 = new Label();
            this.label138 = new Label();
            this.parameterText_48 = new ComboBox();
            this.lblParamRed48 = new Label();
            this.label139 = new Label();
            this.parameterText_49 = new ComboBox();
            this.lblParamRed49 = new Label();
            this.tableLayoutPanel28 = new TableLayoutPanel();
            this.label99 = new Label();
            this.parameterText_26 = new ComboBox();
            this.lblParamRed26 = new Label();
            this.label98 = new Label();
            this.parameterText_27 = new ComboBox();
            this.lblParamRed27 = new Label();
            this.label103 = new Label();
            this.parameterText_30 = new ComboBox();
            this.lblParamRed30 = new Label();
            this.label102 = new Label();
            this.parameterText_31 = new ComboBox();
            this.lblParamRed31 = new Label();
            this.label101 = new Label();
            this.parameterText_28 = new ComboBox();
            this.lblParamRed28 = new Label();
            this.label100 = new Label();
            this.parameterText_29 = new ComboBox();
            this.lblParamRed29 = new Label();
            this.label97 = new Label();
            this.parameterText_25 = new ComboBox();
            this.lblParamRed25 = new Label();
            this.lblSysConfigAddr = new Label();
            this.cmbxSysConfigAddr = new ComboBox();
            this.tbpnlBarcode = new TableLayoutPanel();
            this.label140 = new Label();
            this.txtSN = new TextBox();
            this.btnWriteSn = new Button();
            this.tbpnlPkSn = new TableLayoutPanel();
            this.lblPkSnLbl = new Label();
            this.txtPkSn = new TextBox();
            this.btnPkSnRead = new Button();
            this.btnPkSnWrite = new Button();
            this.tableLayoutPanel14 = new TableLayoutPanel();
            this.lblStartCurrent = new Label();
            this.cmbxStartCurrent = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.lb_AdminPwd = new Label();
            this.txt_AdminPwd = new TextBox();
            this.btn_ModifyPwd = new Button();
            this.button6 = new Button();
            this.button43 = new Button();
            this.lstVwStore = new BMS_CANBUS.ListViewNf();
            this.tbpnlStore = new TableLayoutPanel();
            this.lblStoreAddr = new Label();
            this.cmbxStoreAddr = new ComboBox();
            this.btnReadStore = new Button();
            this.btnSaveStore = new Button();
            this.label144 = new Label();
            this.lblBmsTime = new Label();
            this.btnReadBmsTime = new Button();
            this.btnWriteBmsTime = new Button();
            this.tableLayoutPanelOut.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbpnlBottom.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_RealTimeData.SuspendLayout();
            this.tbPageExportHistory.SuspendLayout();
            this.tabpgParamsSetting.SuspendLayout();
            this.tabpgSysConfig.SuspendLayout();
            this.tbPageStore.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpbxSerialPort.SuspendLayout();
            this.tlpnComm.SuspendLayout();
            this.pnlProgressBar.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.grpbxVol.SuspendLayout();
            this.tbpnVolt.SuspendLayout();
            this.grpbxTempInfo.SuspendLayout();
            this.tbpnTemp.SuspendLayout();
            this.grpbxSystemStaus.SuspendLayout();
            this.grpbxAlarmStatus.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanelParamsAll.SuspendLayout();
            this.tbpnlParamsButtons.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.tbpnlBarcode.SuspendLayout();
            this.tbpnlPkSn.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbpnlStore.SuspendLayout();
            this.SuspendLayout();
            // tableLayoutPanelOut
            this.tableLayoutPanelOut.ColumnCount = 1;
            this.tableLayoutPanelOut.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelOut.RowCount = 2;
            this.tableLayoutPanelOut.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelOut.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanelOut.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanelOut.Controls.Add(this.tbpnlBottom, 0, 1);
            this.tableLayoutPanelOut.Dock = DockStyle.Fill;
            this.tableLayoutPanelOut.Name = "tableLayoutPanelOut";
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tab_RealTimeData);
            this.tabControl1.Controls.Add(this.tbPageExportHistory);
            this.tabControl1.Controls.Add(this.tabpgParamsSetting);
            this.tabControl1.Controls.Add(this.tabpgSysConfig);
            this.tabControl1.Controls.Add(this.tbPageStore);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new TabControlCancelEventHandler(this.tabControl1_Selecting);
            // tbpnlBottom
            this.tbpnlBottom.ColumnCount = 2;
            this.tbpnlBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tbpnlBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tbpnlBottom.RowCount = 1;
            this.tbpnlBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbpnlBottom.Controls.Add(this.lblUSB, 0, 0);
            this.tbpnlBottom.Controls.Add(this.timeLabel, 1, 0);
            this.tbpnlBottom.Dock = DockStyle.Fill;
            this.tbpnlBottom.Name = "tbpnlBottom";
            // lblUSB
            this.lblUSB.Dock = DockStyle.Fill;
            this.lblUSB.Name = "lblUSB";
            this.lblUSB.TextAlign = ContentAlignment.MiddleLeft;
            // timeLabel
            this.timeLabel.Dock = DockStyle.Fill;
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.TextAlign = ContentAlignment.MiddleRight;
            this.timeLabel.DoubleClick += new EventHandler(this.timeLabel_DoubleClick);
            // tabPage1
            this.tabPage1.Controls.Add(this.grpbxSerialPort);
            this.tabPage1.Controls.Add(this.groupBox11);
            this.tabPage1.Controls.Add(this.grpbxVol);
            this.tabPage1.Controls.Add(this.grpbxTempInfo);
            this.tabPage1.Controls.Add(this.grpbxSystemStaus);
            this.tabPage1.Controls.Add(this.grpbxAlarmStatus);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Tag = "1100";
            this.tabPage1.Text = "监控";
            this.tabPage1.UseVisualStyleBackColor = true;
            // tab_RealTimeData
            this.tab_RealTimeData.Controls.Add(this.lstVwRealDatas);
            this.tab_RealTimeData.Controls.Add(this.tableLayoutPanel1);
            this.tab_RealTimeData.Name = "tab_RealTimeData";
            this.tab_RealTimeData.Tag = "1101";
            this.tab_RealTimeData.Text = "实时数据";
            this.tab_RealTimeData.UseVisualStyleBackColor = true;
            // tbPageExportHistory
            this.tbPageExportHistory.Controls.Add(this.lstTableNames);
            this.tbPageExportHistory.Controls.Add(this.tableLayoutPanel4);
            this.tbPageExportHistory.Name = "tbPageExportHistory";
            this.tbPageExportHistory.Tag = "1102";
            this.tbPageExportHistory.Text = "历史数据";
            this.tbPageExportHistory.UseVisualStyleBackColor = true;
            // tabpgParamsSetting
            this.tabpgParamsSetting.Controls.Add(this.tableLayoutPanelParamsAll);
            this.tabpgParamsSetting.Controls.Add(this.tbpnlParamsButtons);
            this.tabpgParamsSetting.Name = "tabpgParamsSetting";
            this.tabpgParamsSetting.AutoScroll = true;
            this.tabpgParamsSetting.Tag = "1103";
            this.tabpgParamsSetting.Text = "参数设置";
            this.tabpgParamsSetting.UseVisualStyleBackColor = true;
            // tabpgSysConfig
            this.tabpgSysConfig.Controls.Add(this.lblSysConfigAddr);
            this.tabpgSysConfig.Controls.Add(this.cmbxSysConfigAddr);
            this.tabpgSysConfig.Controls.Add(this.tbpnlBarcode);
            this.tabpgSysConfig.Controls.Add(this.tbpnlPkSn);
            this.tabpgSysConfig.Controls.Add(this.tableLayoutPanel14);
            this.tabpgSysConfig.Controls.Add(this.groupBox1);
            this.tabpgSysConfig.Name = "tabpgSysConfig";
            this.tabpgSysConfig.Tag = "1104";
            this.tabpgSysConfig.Text = "系统设置";
            this.tabpgSysConfig.UseVisualStyleBackColor = true;
            // tbPageStore
            this.tbPageStore.Controls.Add(this.lstVwStore);
            this.tbPageStore.Controls.Add(this.tbpnlStore);
            this.tbPageStore.Name = "tbPageStore";
            this.tbPageStore.Tag = "1105";
            this.tbPageStore.Text = "存储记录";
            this.tbPageStore.UseVisualStyleBackColor = true;
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Tag = "1106";
            this.tabPage2.Text = "语言";
            this.tabPage2.UseVisualStyleBackColor = true;
            // grpbxSerialPort
            this.grpbxSerialPort.Controls.Add(this.lblSerialPortName);
            this.grpbxSerialPort.Controls.Add(this.cmbPort);
            this.grpbxSerialPort.Controls.Add(this.lblBaudRate);
            this.grpbxSerialPort.Controls.Add(this.cmbBaudRate);
            this.grpbxSerialPort.Controls.Add(this.btnOpenOrClose);
            this.grpbxSerialPort.Controls.Add(this.btnListen);
            this.grpbxSerialPort.Controls.Add(this.chkAutopolling);
            this.grpbxSerialPort.Controls.Add(this.cmbxPollingCount);
            this.grpbxSerialPort.Controls.Add(this.label2);
            this.grpbxSerialPort.Controls.Add(this.cmbxControllerAddress);
            this.grpbxSerialPort.Controls.Add(this.lblcm);
            this.grpbxSerialPort.Controls.Add(this.tlpnComm);
            this.grpbxSerialPort.Controls.Add(this.pnlProgressBar);
            this.grpbxSerialPort.Controls.Add(this.btnPack1);
            this.grpbxSerialPort.Controls.Add(this.btnPack2);
            this.grpbxSerialPort.Controls.Add(this.btnPack3);
            this.grpbxSerialPort.Controls.Add(this.btnPack4);
            this.grpbxSerialPort.Controls.Add(this.btnPack5);
            this.grpbxSerialPort.Controls.Add(this.btnPack6);
            this.grpbxSerialPort.Controls.Add(this.btnPack7);
            this.grpbxSerialPort.Controls.Add(this.btnPack8);
            this.grpbxSerialPort.Controls.Add(this.btnPack9);
            this.grpbxSerialPort.Controls.Add(this.btnPack10);
            this.grpbxSerialPort.Controls.Add(this.btnPack11);
            this.grpbxSerialPort.Controls.Add(this.btnPack12);
            this.grpbxSerialPort.Controls.Add(this.btnPack13);
            this.grpbxSerialPort.Controls.Add(this.btnPack14);
            this.grpbxSerialPort.Controls.Add(this.btnPack15);
            this.grpbxSerialPort.Location = new Point(6, 6);
            this.grpbxSerialPort.Size = new Size(1250, 92);
            this.grpbxSerialPort.Name = "grpbxSerialPort";
            this.grpbxSerialPort.Tag = "1107";
            this.grpbxSerialPort.Text = "串口";
            // lblSerialPortName
            this.lblSerialPortName.Location = new Point(10, 24);
            this.lblSerialPortName.Size = new Size(46, 20);
            this.lblSerialPortName.Name = "lblSerialPortName";
            this.lblSerialPortName.Tag = "1109";
            this.lblSerialPortName.Text = "端口";
            // cmbPort
            this.cmbPort.Location = new Point(58, 20);
            this.cmbPort.Size = new Size(120, 20);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.DropDownStyle = ComboBoxStyle.DropDownList;
            // lblBaudRate
            this.lblBaudRate.Location = new Point(184, 24);
            this.lblBaudRate.Size = new Size(70, 20);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Tag = "1110";
            this.lblBaudRate.Text = "波特率";
            // cmbBaudRate
            this.cmbBaudRate.Location = new Point(256, 20);
            this.cmbBaudRate.Size = new Size(80, 20);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.cmbBaudRate.SelectedValueChanged += new EventHandler(this.cmbBaudRate_SelectedValueChanged);
            // btnOpenOrClose
            this.btnOpenOrClose.Location = new Point(346, 16);
            this.btnOpenOrClose.Size = new Size(110, 30);
            this.btnOpenOrClose.Name = "btnOpenOrClose";
            this.btnOpenOrClose.Tag = "1";
            this.btnOpenOrClose.Text = "打开串口";
            this.btnOpenOrClose.Click += new EventHandler(this.btnOpenCloseSerialPort_Click);
            // btnListen
            this.btnListen.Location = new Point(462, 16);
            this.btnListen.Size = new Size(120, 30);
            this.btnListen.Name = "btnListen";
            this.btnListen.Tag = "3";
            this.btnListen.Text = "启动监控";
            this.btnListen.Click += new EventHandler(this.btnStartOrStopListen_Click);
            // chkAutopolling
            this.chkAutopolling.Location = new Point(592, 22);
            this.chkAutopolling.Size = new Size(110, 20);
            this.chkAutopolling.Name = "chkAutopolling";
            this.chkAutopolling.Tag = "1111";
            this.chkAutopolling.Text = "自动轮询";
            this.chkAutopolling.CheckedChanged += new EventHandler(this.chkAutopolling_CheckedChanged);
            // cmbxPollingCount
            this.cmbxPollingCount.Location = new Point(704, 20);
            this.cmbxPollingCount.Size = new Size(50, 20);
            this.cmbxPollingCount.Name = "cmbxPollingCount";
            this.cmbxPollingCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbxPollingCount.Enabled = false;
            this.cmbxPollingCount.SelectedIndexChanged += new EventHandler(this.cmbxPollingCount_SelectedIndexChanged);
            // label2
            this.label2.Location = new Point(762, 24);
            this.label2.Size = new Size(50, 20);
            this.label2.Name = "label2";
            this.label2.Tag = "1108";
            this.label2.Text = "地址";
            // cmbxControllerAddress
            this.cmbxControllerAddress.Location = new Point(814, 20);
            this.cmbxControllerAddress.Size = new Size(50, 20);
            this.cmbxControllerAddress.Name = "cmbxControllerAddress";
            this.cmbxControllerAddress.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbxControllerAddress.SelectedIndexChanged += new EventHandler(this.cmbxControllerAddress_SelectedIndexChanged);
            // lblcm
            this.lblcm.Location = new Point(872, 24);
            this.lblcm.Size = new Size(50, 20);
            this.lblcm.Name = "lblcm";
            this.lblcm.Tag = "1112";
            this.lblcm.Text = "通讯";
            // tlpnComm
            this.tlpnComm.ColumnCount = 1;
            this.tlpnComm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpnComm.RowCount = 1;
            this.tlpnComm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpnComm.Controls.Add(this.lblcomm, 0, 0);
            this.tlpnComm.Location = new Point(924, 16);
            this.tlpnComm.Size = new Size(120, 30);
            this.tlpnComm.Name = "tlpnComm";
            // lblcomm
            this.lblcomm.Dock = DockStyle.Fill;
            this.lblcomm.Name = "lblcomm";
            this.lblcomm.TextAlign = ContentAlignment.MiddleCenter;
            // pnlProgressBar
            this.pnlProgressBar.ColumnCount = 1;
            this.pnlProgressBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.pnlProgressBar.RowCount = 1;
            this.pnlProgressBar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.pnlProgressBar.Controls.Add(this.pgbarDoing, 0, 0);
            this.pnlProgressBar.Location = new Point(1050, 16);
            this.pnlProgressBar.Size = new Size(190, 30);
            this.pnlProgressBar.Name = "pnlProgressBar";
            // pgbarDoing
            this.pgbarDoing.Dock = DockStyle.Fill;
            this.pgbarDoing.Name = "pgbarDoing";
            this.pgbarDoing.Maximum = 10;
            this.pgbarDoing.Step = 1;
            // btnPack1
            this.btnPack1.Location = new Point(10, 54);
            this.btnPack1.Size = new Size(46, 28);
            this.btnPack1.Name = "btnPack1";
            this.btnPack1.Text = "1";
            this.btnPack1.Click += new EventHandler(this.btnPack_Click);
            // btnPack2
            this.btnPack2.Location = new Point(60, 54);
            this.btnPack2.Size = new Size(46, 28);
            this.btnPack2.Name = "btnPack2";
            this.btnPack2.Text = "2";
            this.btnPack2.Click += new EventHandler(this.btnPack_Click);
            // btnPack3
            this.btnPack3.Location = new Point(110, 54);
            this.btnPack3.Size = new Size(46, 28);
            this.btnPack3.Name = "btnPack3";
            this.btnPack3.Text = "3";
            this.btnPack3.Click += new EventHandler(this.btnPack_Click);
            // btnPack4
            this.btnPack4.Location = new Point(160, 54);
            this.btnPack4.Size = new Size(46, 28);
            this.btnPack4.Name = "btnPack4";
            this.btnPack4.Text = "4";
            this.btnPack4.Click += new EventHandler(this.btnPack_Click);
            // btnPack5
            this.btnPack5.Location = new Point(210, 54);
            this.btnPack5.Size = new Size(46, 28);
            this.btnPack5.Name = "btnPack5";
            this.btnPack5.Text = "5";
            this.btnPack5.Click += new EventHandler(this.btnPack_Click);
            // btnPack6
            this.btnPack6.Location = new Point(260, 54);
            this.btnPack6.Size = new Size(46, 28);
            this.btnPack6.Name = "btnPack6";
            this.btnPack6.Text = "6";
            this.btnPack6.Click += new EventHandler(this.btnPack_Click);
            // btnPack7
            this.btnPack7.Location = new Point(310, 54);
            this.btnPack7.Size = new Size(46, 28);
            this.btnPack7.Name = "btnPack7";
            this.btnPack7.Text = "7";
            this.btnPack7.Click += new EventHandler(this.btnPack_Click);
            // btnPack8
            this.btnPack8.Location = new Point(360, 54);
            this.btnPack8.Size = new Size(46, 28);
            this.btnPack8.Name = "btnPack8";
            this.btnPack8.Text = "8";
            this.btnPack8.Click += new EventHandler(this.btnPack_Click);
            // btnPack9
            this.btnPack9.Location = new Point(410, 54);
            this.btnPack9.Size = new Size(46, 28);
            this.btnPack9.Name = "btnPack9";
            this.btnPack9.Text = "9";
            this.btnPack9.Click += new EventHandler(this.btnPack_Click);
            // btnPack10
            this.btnPack10.Location = new Point(460, 54);
            this.btnPack10.Size = new Size(46, 28);
            this.btnPack10.Name = "btnPack10";
            this.btnPack10.Text = "10";
            this.btnPack10.Click += new EventHandler(this.btnPack_Click);
            // btnPack11
            this.btnPack11.Location = new Point(510, 54);
            this.btnPack11.Size = new Size(46, 28);
            this.btnPack11.Name = "btnPack11";
            this.btnPack11.Text = "11";
            this.btnPack11.Click += new EventHandler(this.btnPack_Click);
            // btnPack12
            this.btnPack12.Location = new Point(560, 54);
            this.btnPack12.Size = new Size(46, 28);
            this.btnPack12.Name = "btnPack12";
            this.btnPack12.Text = "12";
            this.btnPack12.Click += new EventHandler(this.btnPack_Click);
            // btnPack13
            this.btnPack13.Location = new Point(610, 54);
            this.btnPack13.Size = new Size(46, 28);
            this.btnPack13.Name = "btnPack13";
            this.btnPack13.Text = "13";
            this.btnPack13.Click += new EventHandler(this.btnPack_Click);
            // btnPack14
            this.btnPack14.Location = new Point(660, 54);
            this.btnPack14.Size = new Size(46, 28);
            this.btnPack14.Name = "btnPack14";
            this.btnPack14.Text = "14";
            this.btnPack14.Click += new EventHandler(this.btnPack_Click);
            // btnPack15
            this.btnPack15.Location = new Point(710, 54);
            this.btnPack15.Size = new Size(46, 28);
            this.btnPack15.Name = "btnPack15";
            this.btnPack15.Text = "15";
            this.btnPack15.Click += new EventHandler(this.btnPack_Click);
            // groupBox11
            this.groupBox11.Controls.Add(this.lblVersionlbl);
            this.groupBox11.Controls.Add(this.lblVersion);
            this.groupBox11.Controls.Add(this.lblBarcodelbl);
            this.groupBox11.Controls.Add(this.lblBarcode);
            this.groupBox11.Controls.Add(this.label4);
            this.groupBox11.Controls.Add(this.lblPackSn);
            this.groupBox11.Controls.Add(this.label51);
            this.groupBox11.Controls.Add(this.txtVolt);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.txtCurrent);
            this.groupBox11.Controls.Add(this.label48);
            this.groupBox11.Controls.Add(this.txtSOC);
            this.groupBox11.Controls.Add(this.label3);
            this.groupBox11.Controls.Add(this.txtSoh);
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.txtRemaining);
            this.groupBox11.Controls.Add(this.lblFull);
            this.groupBox11.Controls.Add(this.txtFull);
            this.groupBox11.Controls.Add(this.lblCycle);
            this.groupBox11.Controls.Add(this.txtCycle);
            this.groupBox11.Controls.Add(this.lblDisCharAh);
            this.groupBox11.Controls.Add(this.txtDischargeAH);
            this.groupBox11.Controls.Add(this.lblDisCharKwh);
            this.groupBox11.Controls.Add(this.txtDischargeKwh);
            this.groupBox11.Location = new Point(6, 104);
            this.groupBox11.Size = new Size(420, 340);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Tag = "1113";
            this.groupBox11.Text = "电池包信息";
            // lblVersionlbl
            this.lblVersionlbl.Location = new Point(10, 22);
            this.lblVersionlbl.Size = new Size(190, 20);
            this.lblVersionlbl.Name = "lblVersionlbl";
            this.lblVersionlbl.Tag = "602.1";
            this.lblVersionlbl.Text = "软件版本";
            // lblVersion
            this.lblVersion.Location = new Point(204, 20);
            this.lblVersion.Size = new Size(204, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.BorderStyle = BorderStyle.Fixed3D;
            // lblBarcodelbl
            this.lblBarcodelbl.Location = new Point(10, 48);
            this.lblBarcodelbl.Size = new Size(190, 20);
            this.lblBarcodelbl.Name = "lblBarcodelbl";
            this.lblBarcodelbl.Tag = "602.2";
            this.lblBarcodelbl.Text = "BMS硬件编码";
            // lblBarcode
            this.lblBarcode.Location = new Point(204, 46);
            this.lblBarcode.Size = new Size(204, 20);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.BorderStyle = BorderStyle.Fixed3D;
            // label4
            this.label4.Location = new Point(10, 74);
            this.label4.Size = new Size(190, 20);
            this.label4.Name = "label4";
            this.label4.Tag = "602.3";
            this.label4.Text = "电池箱体编码";
            // lblPackSn
            this.lblPackSn.Location = new Point(204, 72);
            this.lblPackSn.Size = new Size(204, 20);
            this.lblPackSn.Name = "lblPackSn";
            this.lblPackSn.BorderStyle = BorderStyle.Fixed3D;
            // label51
            this.label51.Location = new Point(10, 100);
            this.label51.Size = new Size(190, 20);
            this.label51.Name = "label51";
            this.label51.Tag = "604";
            this.label51.Text = "总电压(V)";
            // txtVolt
            this.txtVolt.Location = new Point(204, 98);
            this.txtVolt.Size = new Size(204, 20);
            this.txtVolt.Name = "txtVolt";
            this.txtVolt.ReadOnly = true;
            // label49
            this.label49.Location = new Point(10, 126);
            this.label49.Size = new Size(190, 20);
            this.label49.Name = "label49";
            this.label49.Tag = "603";
            this.label49.Text = "电流(A)";
            // txtCurrent
            this.txtCurrent.Location = new Point(204, 124);
            this.txtCurrent.Size = new Size(204, 20);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.ReadOnly = true;
            // label48
            this.label48.Location = new Point(10, 152);
            this.label48.Size = new Size(190, 20);
            this.label48.Name = "label48";
            this.label48.Tag = "606.1";
            this.label48.Text = "SOC(%)";
            // txtSOC
            this.txtSOC.Location = new Point(204, 150);
            this.txtSOC.Size = new Size(204, 20);
            this.txtSOC.Name = "txtSOC";
            this.txtSOC.ReadOnly = true;
            // label3
            this.label3.Location = new Point(10, 178);
            this.label3.Size = new Size(190, 20);
            this.label3.Name = "label3";
            this.label3.Tag = "1114";
            this.label3.Text = "SOH(%)";
            // txtSoh
            this.txtSoh.Location = new Point(204, 176);
            this.txtSoh.Size = new Size(204, 20);
            this.txtSoh.Name = "txtSoh";
            this.txtSoh.ReadOnly = true;
            // label47
            this.label47.Location = new Point(10, 204);
            this.label47.Size = new Size(190, 20);
            this.label47.Name = "label47";
            this.label47.Tag = "1115";
            this.label47.Text = "剩余容量(mAh)";
            // txtRemaining
            this.txtRemaining.Location = new Point(204, 202);
            this.txtRemaining.Size = new Size(204, 20);
            this.txtRemaining.Name = "txtRemaining";
            this.txtRemaining.ReadOnly = true;
            // lblFull
            this.lblFull.Location = new Point(10, 230);
            this.lblFull.Size = new Size(190, 20);
            this.lblFull.Name = "lblFull";
            this.lblFull.Tag = "1116";
            this.lblFull.Text = "满充容量(mAh)";
            // txtFull
            this.txtFull.Location = new Point(204, 228);
            this.txtFull.Size = new Size(204, 20);
            this.txtFull.Name = "txtFull";
            this.txtFull.ReadOnly = true;
            // lblCycle
            this.lblCycle.Location = new Point(10, 256);
            this.lblCycle.Size = new Size(190, 20);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Tag = "1117";
            this.lblCycle.Text = "循环次数";
            // txtCycle
            this.txtCycle.Location = new Point(204, 254);
            this.txtCycle.Size = new Size(204, 20);
            this.txtCycle.Name = "txtCycle";
            this.txtCycle.ReadOnly = true;
            // lblDisCharAh
            this.lblDisCharAh.Location = new Point(10, 282);
            this.lblDisCharAh.Size = new Size(190, 20);
            this.lblDisCharAh.Name = "lblDisCharAh";
            this.lblDisCharAh.Tag = "1118";
            this.lblDisCharAh.Text = "累计放电容量(Ah)";
            // txtDischargeAH
            this.txtDischargeAH.Location = new Point(204, 280);
            this.txtDischargeAH.Size = new Size(204, 20);
            this.txtDischargeAH.Name = "txtDischargeAH";
            this.txtDischargeAH.ReadOnly = true;
            // lblDisCharKwh
            this.lblDisCharKwh.Location = new Point(10, 308);
            this.lblDisCharKwh.Size = new Size(190, 20);
            this.lblDisCharKwh.Name = "lblDisCharKwh";
            this.lblDisCharKwh.Tag = "1119";
            this.lblDisCharKwh.Text = "累计放电能量(kWh)";
            // txtDischargeKwh
            this.txtDischargeKwh.Location = new Point(204, 306);
            this.txtDischargeKwh.Size = new Size(204, 20);
            this.txtDischargeKwh.Name = "txtDischargeKwh";
            this.txtDischargeKwh.ReadOnly = true;
            // grpbxVol
            this.grpbxVol.Controls.Add(this.tbpnVolt);
            this.grpbxVol.Controls.Add(this.lblMaxVolCell);
            this.grpbxVol.Controls.Add(this.lblMaxV);
            this.grpbxVol.Controls.Add(this.label20);
            this.grpbxVol.Controls.Add(this.lblMaxVolCellNo);
            this.grpbxVol.Controls.Add(this.lblMinVolCell);
            this.grpbxVol.Controls.Add(this.lblMinV);
            this.grpbxVol.Controls.Add(this.label21);
            this.grpbxVol.Controls.Add(this.lblMinVolCellNo);
            this.grpbxVol.Location = new Point(432, 104);
            this.grpbxVol.Size = new Size(520, 300);
            this.grpbxVol.Name = "grpbxVol";
            this.grpbxVol.Tag = "612";
            this.grpbxVol.Text = "单体电压(mV)";
            // tbpnVolt
            this.tbpnVolt.ColumnCount = 6;
            this.tbpnVolt.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tbpnVolt.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tbpnVolt.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
            this.tbpnVolt.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tbpnVolt.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tbpnVolt.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
            this.tbpnVolt.RowCount = 8;
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tbpnVolt.Controls.Add(this.lblVoltCell1, 0, 0);
            this.tbpnVolt.Controls.Add(this.cell_TextBox1, 1, 0);
            this.tbpnVolt.Controls.Add(this.lblBalance1, 2, 0);
            this.tbpnVolt.Controls.Add(this.lblVoltCell2, 0, 1);
            this.tbpnVolt.Controls.Add(this.cell_TextBox2, 1, 1);
            this.tbpnVolt.Controls.Add(this.lblBalance2, 2, 1);
            this.tbpnVolt.Controls.Add(this.lblVoltCell3, 0, 2);
            this.tbpnVolt.Controls.Add(this.cell_TextBox3, 1, 2);
            this.tbpnVolt.Controls.Add(this.lblBalance3, 2, 2);
            this.tbpnVolt.Controls.Add(this.lblVoltCell4, 0, 3);
            this.tbpnVolt.Controls.Add(this.cell_TextBox4, 1, 3);
            this.tbpnVolt.Controls.Add(this.lblBalance4, 2, 3);
            this.tbpnVolt.Controls.Add(this.lblVoltCell5, 0, 4);
            this.tbpnVolt.Controls.Add(this.cell_TextBox5, 1, 4);
            this.tbpnVolt.Controls.Add(this.lblBalance5, 2, 4);
            this.tbpnVolt.Controls.Add(this.lblVoltCell6, 0, 5);
            this.tbpnVolt.Controls.Add(this.cell_TextBox6, 1, 5);
            this.tbpnVolt.Controls.Add(this.lblBalance6, 2, 5);
            this.tbpnVolt.Controls.Add(this.lblVoltCell7, 0, 6);
            this.tbpnVolt.Controls.Add(this.cell_TextBox7, 1, 6);
            this.tbpnVolt.Controls.Add(this.lblBalance7, 2, 6);
            this.tbpnVolt.Controls.Add(this.lblVoltCell8, 0, 7);
            this.tbpnVolt.Controls.Add(this.cell_TextBox8, 1, 7);
            this.tbpnVolt.Controls.Add(this.lblBalance8, 2, 7);
            this.tbpnVolt.Controls.Add(this.lblVoltCell9, 3, 0);
            this.tbpnVolt.Controls.Add(this.cell_TextBox9, 4, 0);
            this.tbpnVolt.Controls.Add(this.lblBalance9, 5, 0);
            this.tbpnVolt.Controls.Add(this.lblVoltCell10, 3, 1);
            this.tbpnVolt.Controls.Add(this.cell_TextBox10, 4, 1);
            this.tbpnVolt.Controls.Add(this.lblBalance10, 5, 1);
            this.tbpnVolt.Controls.Add(this.lblVoltCell11, 3, 2);
            this.tbpnVolt.Controls.Add(this.cell_TextBox11, 4, 2);
            this.tbpnVolt.Controls.Add(this.lblBalance11, 5, 2);
            this.tbpnVolt.Controls.Add(this.lblVoltCell12, 3, 3);
            this.tbpnVolt.Controls.Add(this.cell_TextBox12, 4, 3);
            this.tbpnVolt.Controls.Add(this.lblBalance12, 5, 3);
            this.tbpnVolt.Controls.Add(this.lblVoltCell13, 3, 4);
            this.tbpnVolt.Controls.Add(this.cell_TextBox13, 4, 4);
            this.tbpnVolt.Controls.Add(this.lblBalance13, 5, 4);
            this.tbpnVolt.Controls.Add(this.lblVoltCell14, 3, 5);
            this.tbpnVolt.Controls.Add(this.cell_TextBox14, 4, 5);
            this.tbpnVolt.Controls.Add(this.lblBalance14, 5, 5);
            this.tbpnVolt.Controls.Add(this.lblVoltCell15, 3, 6);
            this.tbpnVolt.Controls.Add(this.cell_TextBox15, 4, 6);
            this.tbpnVolt.Controls.Add(this.lblBalance15, 5, 6);
            this.tbpnVolt.Controls.Add(this.lblVoltCell16, 3, 7);
            this.tbpnVolt.Controls.Add(this.cell_TextBox16, 4, 7);
            this.tbpnVolt.Controls.Add(this.lblBalance16, 5, 7);
            this.tbpnVolt.Location = new Point(8, 18);
            this.tbpnVolt.Size = new Size(504, 216);
            this.tbpnVolt.Name = "tbpnVolt";
            // lblVoltCell1
            this.lblVoltCell1.Dock = DockStyle.Fill;
            this.lblVoltCell1.Name = "lblVoltCell1";
            this.lblVoltCell1.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell1.Text = "1";
            // cell_TextBox1
            this.cell_TextBox1.Dock = DockStyle.Fill;
            this.cell_TextBox1.Name = "cell_TextBox1";
            this.cell_TextBox1.ReadOnly = true;
            // lblBalance1
            this.lblBalance1.Dock = DockStyle.Fill;
            this.lblBalance1.Name = "lblBalance1";
            this.lblBalance1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance1.ForeColor = Color.Blue;
            this.lblBalance1.Visible = false;
            // lblVoltCell2
            this.lblVoltCell2.Dock = DockStyle.Fill;
            this.lblVoltCell2.Name = "lblVoltCell2";
            this.lblVoltCell2.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell2.Text = "2";
            // cell_TextBox2
            this.cell_TextBox2.Dock = DockStyle.Fill;
            this.cell_TextBox2.Name = "cell_TextBox2";
            this.cell_TextBox2.ReadOnly = true;
            // lblBalance2
            this.lblBalance2.Dock = DockStyle.Fill;
            this.lblBalance2.Name = "lblBalance2";
            this.lblBalance2.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance2.ForeColor = Color.Blue;
            this.lblBalance2.Visible = false;
            // lblVoltCell3
            this.lblVoltCell3.Dock = DockStyle.Fill;
            this.lblVoltCell3.Name = "lblVoltCell3";
            this.lblVoltCell3.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell3.Text = "3";
            // cell_TextBox3
            this.cell_TextBox3.Dock = DockStyle.Fill;
            this.cell_TextBox3.Name = "cell_TextBox3";
            this.cell_TextBox3.ReadOnly = true;
            // lblBalance3
            this.lblBalance3.Dock = DockStyle.Fill;
            this.lblBalance3.Name = "lblBalance3";
            this.lblBalance3.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance3.ForeColor = Color.Blue;
            this.lblBalance3.Visible = false;
            // lblVoltCell4
            this.lblVoltCell4.Dock = DockStyle.Fill;
            this.lblVoltCell4.Name = "lblVoltCell4";
            this.lblVoltCell4.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell4.Text = "4";
            // cell_TextBox4
            this.cell_TextBox4.Dock = DockStyle.Fill;
            this.cell_TextBox4.Name = "cell_TextBox4";
            this.cell_TextBox4.ReadOnly = true;
            // lblBalance4
            this.lblBalance4.Dock = DockStyle.Fill;
            this.lblBalance4.Name = "lblBalance4";
            this.lblBalance4.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance4.ForeColor = Color.Blue;
            this.lblBalance4.Visible = false;
            // lblVoltCell5
            this.lblVoltCell5.Dock = DockStyle.Fill;
            this.lblVoltCell5.Name = "lblVoltCell5";
            this.lblVoltCell5.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell5.Text = "5";
            // cell_TextBox5
            this.cell_TextBox5.Dock = DockStyle.Fill;
            this.cell_TextBox5.Name = "cell_TextBox5";
            this.cell_TextBox5.ReadOnly = true;
            // lblBalance5
            this.lblBalance5.Dock = DockStyle.Fill;
            this.lblBalance5.Name = "lblBalance5";
            this.lblBalance5.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance5.ForeColor = Color.Blue;
            this.lblBalance5.Visible = false;
            // lblVoltCell6
            this.lblVoltCell6.Dock = DockStyle.Fill;
            this.lblVoltCell6.Name = "lblVoltCell6";
            this.lblVoltCell6.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell6.Text = "6";
            // cell_TextBox6
            this.cell_TextBox6.Dock = DockStyle.Fill;
            this.cell_TextBox6.Name = "cell_TextBox6";
            this.cell_TextBox6.ReadOnly = true;
            // lblBalance6
            this.lblBalance6.Dock = DockStyle.Fill;
            this.lblBalance6.Name = "lblBalance6";
            this.lblBalance6.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance6.ForeColor = Color.Blue;
            this.lblBalance6.Visible = false;
            // lblVoltCell7
            this.lblVoltCell7.Dock = DockStyle.Fill;
            this.lblVoltCell7.Name = "lblVoltCell7";
            this.lblVoltCell7.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell7.Text = "7";
            // cell_TextBox7
            this.cell_TextBox7.Dock = DockStyle.Fill;
            this.cell_TextBox7.Name = "cell_TextBox7";
            this.cell_TextBox7.ReadOnly = true;
            // lblBalance7
            this.lblBalance7.Dock = DockStyle.Fill;
            this.lblBalance7.Name = "lblBalance7";
            this.lblBalance7.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance7.ForeColor = Color.Blue;
            this.lblBalance7.Visible = false;
            // lblVoltCell8
            this.lblVoltCell8.Dock = DockStyle.Fill;
            this.lblVoltCell8.Name = "lblVoltCell8";
            this.lblVoltCell8.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell8.Text = "8";
            // cell_TextBox8
            this.cell_TextBox8.Dock = DockStyle.Fill;
            this.cell_TextBox8.Name = "cell_TextBox8";
            this.cell_TextBox8.ReadOnly = true;
            // lblBalance8
            this.lblBalance8.Dock = DockStyle.Fill;
            this.lblBalance8.Name = "lblBalance8";
            this.lblBalance8.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance8.ForeColor = Color.Blue;
            this.lblBalance8.Visible = false;
            // lblVoltCell9
            this.lblVoltCell9.Dock = DockStyle.Fill;
            this.lblVoltCell9.Name = "lblVoltCell9";
            this.lblVoltCell9.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell9.Text = "9";
            // cell_TextBox9
            this.cell_TextBox9.Dock = DockStyle.Fill;
            this.cell_TextBox9.Name = "cell_TextBox9";
            this.cell_TextBox9.ReadOnly = true;
            // lblBalance9
            this.lblBalance9.Dock = DockStyle.Fill;
            this.lblBalance9.Name = "lblBalance9";
            this.lblBalance9.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance9.ForeColor = Color.Blue;
            this.lblBalance9.Visible = false;
            // lblVoltCell10
            this.lblVoltCell10.Dock = DockStyle.Fill;
            this.lblVoltCell10.Name = "lblVoltCell10";
            this.lblVoltCell10.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell10.Text = "10";
            // cell_TextBox10
            this.cell_TextBox10.Dock = DockStyle.Fill;
            this.cell_TextBox10.Name = "cell_TextBox10";
            this.cell_TextBox10.ReadOnly = true;
            // lblBalance10
            this.lblBalance10.Dock = DockStyle.Fill;
            this.lblBalance10.Name = "lblBalance10";
            this.lblBalance10.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance10.ForeColor = Color.Blue;
            this.lblBalance10.Visible = false;
            // lblVoltCell11
            this.lblVoltCell11.Dock = DockStyle.Fill;
            this.lblVoltCell11.Name = "lblVoltCell11";
            this.lblVoltCell11.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell11.Text = "11";
            // cell_TextBox11
            this.cell_TextBox11.Dock = DockStyle.Fill;
            this.cell_TextBox11.Name = "cell_TextBox11";
            this.cell_TextBox11.ReadOnly = true;
            // lblBalance11
            this.lblBalance11.Dock = DockStyle.Fill;
            this.lblBalance11.Name = "lblBalance11";
            this.lblBalance11.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance11.ForeColor = Color.Blue;
            this.lblBalance11.Visible = false;
            // lblVoltCell12
            this.lblVoltCell12.Dock = DockStyle.Fill;
            this.lblVoltCell12.Name = "lblVoltCell12";
            this.lblVoltCell12.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell12.Text = "12";
            // cell_TextBox12
            this.cell_TextBox12.Dock = DockStyle.Fill;
            this.cell_TextBox12.Name = "cell_TextBox12";
            this.cell_TextBox12.ReadOnly = true;
            // lblBalance12
            this.lblBalance12.Dock = DockStyle.Fill;
            this.lblBalance12.Name = "lblBalance12";
            this.lblBalance12.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance12.ForeColor = Color.Blue;
            this.lblBalance12.Visible = false;
            // lblVoltCell13
            this.lblVoltCell13.Dock = DockStyle.Fill;
            this.lblVoltCell13.Name = "lblVoltCell13";
            this.lblVoltCell13.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell13.Text = "13";
            // cell_TextBox13
            this.cell_TextBox13.Dock = DockStyle.Fill;
            this.cell_TextBox13.Name = "cell_TextBox13";
            this.cell_TextBox13.ReadOnly = true;
            // lblBalance13
            this.lblBalance13.Dock = DockStyle.Fill;
            this.lblBalance13.Name = "lblBalance13";
            this.lblBalance13.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance13.ForeColor = Color.Blue;
            this.lblBalance13.Visible = false;
            // lblVoltCell14
            this.lblVoltCell14.Dock = DockStyle.Fill;
            this.lblVoltCell14.Name = "lblVoltCell14";
            this.lblVoltCell14.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell14.Text = "14";
            // cell_TextBox14
            this.cell_TextBox14.Dock = DockStyle.Fill;
            this.cell_TextBox14.Name = "cell_TextBox14";
            this.cell_TextBox14.ReadOnly = true;
            // lblBalance14
            this.lblBalance14.Dock = DockStyle.Fill;
            this.lblBalance14.Name = "lblBalance14";
            this.lblBalance14.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance14.ForeColor = Color.Blue;
            this.lblBalance14.Visible = false;
            // lblVoltCell15
            this.lblVoltCell15.Dock = DockStyle.Fill;
            this.lblVoltCell15.Name = "lblVoltCell15";
            this.lblVoltCell15.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell15.Text = "15";
            // cell_TextBox15
            this.cell_TextBox15.Dock = DockStyle.Fill;
            this.cell_TextBox15.Name = "cell_TextBox15";
            this.cell_TextBox15.ReadOnly = true;
            // lblBalance15
            this.lblBalance15.Dock = DockStyle.Fill;
            this.lblBalance15.Name = "lblBalance15";
            this.lblBalance15.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance15.ForeColor = Color.Blue;
            this.lblBalance15.Visible = false;
            // lblVoltCell16
            this.lblVoltCell16.Dock = DockStyle.Fill;
            this.lblVoltCell16.Name = "lblVoltCell16";
            this.lblVoltCell16.TextAlign = ContentAlignment.MiddleRight;
            this.lblVoltCell16.Text = "16";
            // cell_TextBox16
            this.cell_TextBox16.Dock = DockStyle.Fill;
            this.cell_TextBox16.Name = "cell_TextBox16";
            this.cell_TextBox16.ReadOnly = true;
            // lblBalance16
            this.lblBalance16.Dock = DockStyle.Fill;
            this.lblBalance16.Name = "lblBalance16";
            this.lblBalance16.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance16.ForeColor = Color.Blue;
            this.lblBalance16.Visible = false;
            // lblMaxVolCell
            this.lblMaxVolCell.Location = new Point(8, 244);
            this.lblMaxVolCell.Size = new Size(170, 20);
            this.lblMaxVolCell.Name = "lblMaxVolCell";
            this.lblMaxVolCell.Tag = "607";
            this.lblMaxVolCell.Text = "最高单体电压(mV)";
            // lblMaxV
            this.lblMaxV.Location = new Point(182, 242);
            this.lblMaxV.Size = new Size(70, 20);
            this.lblMaxV.Name = "lblMaxV";
            this.lblMaxV.BorderStyle = BorderStyle.Fixed3D;
            // label20
            this.label20.Location = new Point(262, 244);
            this.label20.Size = new Size(170, 20);
            this.label20.Name = "label20";
            this.label20.Tag = "607.1";
            this.label20.Text = "最高单体编号";
            // lblMaxVolCellNo
            this.lblMaxVolCellNo.Location = new Point(436, 242);
            this.lblMaxVolCellNo.Size = new Size(70, 20);
            this.lblMaxVolCellNo.Name = "lblMaxVolCellNo";
            this.lblMaxVolCellNo.BorderStyle = BorderStyle.Fixed3D;
            // lblMinVolCell
            this.lblMinVolCell.Location = new Point(8, 270);
            this.lblMinVolCell.Size = new Size(170, 20);
            this.lblMinVolCell.Name = "lblMinVolCell";
            this.lblMinVolCell.Tag = "608";
            this.lblMinVolCell.Text = "最低单体电压(mV)";
            // lblMinV
            this.lblMinV.Location = new Point(182, 268);
            this.lblMinV.Size = new Size(70, 20);
            this.lblMinV.Name = "lblMinV";
            this.lblMinV.BorderStyle = BorderStyle.Fixed3D;
            // label21
            this.label21.Location = new Point(262, 270);
            this.label21.Size = new Size(170, 20);
            this.label21.Name = "label21";
            this.label21.Tag = "608.1";
            this.label21.Text = "最低单体编号";
            // lblMinVolCellNo
            this.lblMinVolCellNo.Location = new Point(436, 268);
            this.lblMinVolCellNo.Size = new Size(70, 20);
            this.lblMinVolCellNo.Name = "lblMinVolCellNo";
            this.lblMinVolCellNo.BorderStyle = BorderStyle.Fixed3D;
            // grpbxTempInfo
            this.grpbxTempInfo.Controls.Add(this.tbpnTemp);
            this.grpbxTempInfo.Controls.Add(this.lblTempMos);
            this.grpbxTempInfo.Controls.Add(this.temp_MOS);
            this.grpbxTempInfo.Controls.Add(this.lblTempEnv);
            this.grpbxTempInfo.Controls.Add(this.temp_Env);
            this.grpbxTempInfo.Location = new Point(958, 104);
            this.grpbxTempInfo.Size = new Size(298, 196);
            this.grpbxTempInfo.Name = "grpbxTempInfo";
            this.grpbxTempInfo.Tag = "628";
            this.grpbxTempInfo.Text = "温度(℃)";
            // tbpnTemp
            this.tbpnTemp.ColumnCount = 2;
            this.tbpnTemp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tbpnTemp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbpnTemp.RowCount = 4;
            this.tbpnTemp.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tbpnTemp.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tbpnTemp.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tbpnTemp.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tbpnTemp.Controls.Add(this.lblTemp1, 0, 0);
            this.tbpnTemp.Controls.Add(this.temp_TextBox1, 1, 0);
            this.tbpnTemp.Controls.Add(this.lblTemp2, 0, 1);
            this.tbpnTemp.Controls.Add(this.temp_TextBox2, 1, 1);
            this.tbpnTemp.Controls.Add(this.lblTemp3, 0, 2);
            this.tbpnTemp.Controls.Add(this.temp_TextBox3, 1, 2);
            this.tbpnTemp.Controls.Add(this.lblTemp4, 0, 3);
            this.tbpnTemp.Controls.Add(this.temp_TextBox4, 1, 3);
            this.tbpnTemp.Location = new Point(8, 18);
            this.tbpnTemp.Size = new Size(282, 108);
            this.tbpnTemp.Name = "tbpnTemp";
            // lblTemp1
            this.lblTemp1.Dock = DockStyle.Fill;
            this.lblTemp1.Name = "lblTemp1";
            this.lblTemp1.TextAlign = ContentAlignment.MiddleRight;
            this.lblTemp1.Text = "1";
            // temp_TextBox1
            this.temp_TextBox1.Dock = DockStyle.Fill;
            this.temp_TextBox1.Name = "temp_TextBox1";
            this.temp_TextBox1.ReadOnly = true;
            // lblTemp2
            this.lblTemp2.Dock = DockStyle.Fill;
            this.lblTemp2.Name = "lblTemp2";
            this.lblTemp2.TextAlign = ContentAlignment.MiddleRight;
            this.lblTemp2.Text = "2";
            // temp_TextBox2
            this.temp_TextBox2.Dock = DockStyle.Fill;
            this.temp_TextBox2.Name = "temp_TextBox2";
            this.temp_TextBox2.ReadOnly = true;
            // lblTemp3
            this.lblTemp3.Dock = DockStyle.Fill;
            this.lblTemp3.Name = "lblTemp3";
            this.lblTemp3.TextAlign = ContentAlignment.MiddleRight;
            this.lblTemp3.Text = "3";
            // temp_TextBox3
            this.temp_TextBox3.Dock = DockStyle.Fill;
            this.temp_TextBox3.Name = "temp_TextBox3";
            this.temp_TextBox3.ReadOnly = true;
            // lblTemp4
            this.lblTemp4.Dock = DockStyle.Fill;
            this.lblTemp4.Name = "lblTemp4";
            this.lblTemp4.TextAlign = ContentAlignment.MiddleRight;
            this.lblTemp4.Text = "4";
            // temp_TextBox4
            this.temp_TextBox4.Dock = DockStyle.Fill;
            this.temp_TextBox4.Name = "temp_TextBox4";
            this.temp_TextBox4.ReadOnly = true;
            // lblTempMos
            this.lblTempMos.Location = new Point(8, 136);
            this.lblTempMos.Size = new Size(170, 20);
            this.lblTempMos.Name = "lblTempMos";
            this.lblTempMos.Tag = "1120";
            this.lblTempMos.Text = "MOS温度(°C)";
            // temp_MOS
            this.temp_MOS.Location = new Point(182, 134);
            this.temp_MOS.Size = new Size(108, 20);
            this.temp_MOS.Name = "temp_MOS";
            this.temp_MOS.ReadOnly = true;
            // lblTempEnv
            this.lblTempEnv.Location = new Point(8, 164);
            this.lblTempEnv.Size = new Size(170, 20);
            this.lblTempEnv.Name = "lblTempEnv";
            this.lblTempEnv.Tag = "647";
            this.lblTempEnv.Text = "环境温度(℃)";
            // temp_Env
            this.temp_Env.Location = new Point(182, 162);
            this.temp_Env.Size = new Size(108, 20);
            this.temp_Env.Name = "temp_Env";
            this.temp_Env.ReadOnly = true;
            // grpbxSystemStaus
            this.grpbxSystemStaus.Controls.Add(this.lblChargeMos);
            this.grpbxSystemStaus.Controls.Add(this.lblDisChargeMos);
            this.grpbxSystemStaus.Controls.Add(this.lblCharge);
            this.grpbxSystemStaus.Controls.Add(this.lblDisCharge);
            this.grpbxSystemStaus.Controls.Add(this.lblLimit);
            this.grpbxSystemStaus.Controls.Add(this.lblHeater);
            this.grpbxSystemStaus.Location = new Point(958, 306);
            this.grpbxSystemStaus.Size = new Size(298, 98);
            this.grpbxSystemStaus.Name = "grpbxSystemStaus";
            this.grpbxSystemStaus.Tag = "1121";
            this.grpbxSystemStaus.Text = "状态";
            // lblChargeMos
            this.lblChargeMos.Location = new Point(8, 20);
            this.lblChargeMos.Size = new Size(142, 20);
            this.lblChargeMos.Name = "lblChargeMos";
            this.lblChargeMos.ForeColor = SystemColors.ControlDarkDark;
            this.lblChargeMos.Tag = "1122";
            this.lblChargeMos.Text = "充电MOS-关";
            // lblDisChargeMos
            this.lblDisChargeMos.Location = new Point(154, 20);
            this.lblDisChargeMos.Size = new Size(142, 20);
            this.lblDisChargeMos.Name = "lblDisChargeMos";
            this.lblDisChargeMos.ForeColor = SystemColors.ControlDarkDark;
            this.lblDisChargeMos.Tag = "1123";
            this.lblDisChargeMos.Text = "放电MOS-关";
            // lblCharge
            this.lblCharge.Location = new Point(8, 44);
            this.lblCharge.Size = new Size(142, 20);
            this.lblCharge.Name = "lblCharge";
            this.lblCharge.ForeColor = SystemColors.ControlDarkDark;
            this.lblCharge.Tag = "1124";
            this.lblCharge.Text = "充电-关";
            // lblDisCharge
            this.lblDisCharge.Location = new Point(154, 44);
            this.lblDisCharge.Size = new Size(142, 20);
            this.lblDisCharge.Name = "lblDisCharge";
            this.lblDisCharge.ForeColor = SystemColors.ControlDarkDark;
            this.lblDisCharge.Tag = "1125";
            this.lblDisCharge.Text = "放电-关";
            // lblLimit
            this.lblLimit.Location = new Point(8, 68);
            this.lblLimit.Size = new Size(142, 20);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.ForeColor = SystemColors.ControlDarkDark;
            this.lblLimit.Tag = "1126";
            this.lblLimit.Text = "限流-关";
            // lblHeater
            this.lblHeater.Location = new Point(154, 68);
            this.lblHeater.Size = new Size(142, 20);
            this.lblHeater.Name = "lblHeater";
            this.lblHeater.ForeColor = SystemColors.ControlDarkDark;
            this.lblHeater.Tag = "1127";
            this.lblHeater.Text = "加热-关";
            // grpbxAlarmStatus
            this.grpbxAlarmStatus.Controls.Add(this.label54);
            this.grpbxAlarmStatus.Controls.Add(this.txtWarnig);
            this.grpbxAlarmStatus.Controls.Add(this.label55);
            this.grpbxAlarmStatus.Controls.Add(this.txtProtected);
            this.grpbxAlarmStatus.Controls.Add(this.label56);
            this.grpbxAlarmStatus.Controls.Add(this.txtFault);
            this.grpbxAlarmStatus.Location = new Point(6, 450);
            this.grpbxAlarmStatus.Size = new Size(1250, 100);
            this.grpbxAlarmStatus.Name = "grpbxAlarmStatus";
            this.grpbxAlarmStatus.Tag = "1128";
            this.grpbxAlarmStatus.Text = "告警";
            // label54
            this.label54.Location = new Point(10, 22);
            this.label54.Size = new Size(120, 20);
            this.label54.Name = "label54";
            this.label54.Tag = "609";
            this.label54.Text = "告警状态";
            // txtWarnig
            this.txtWarnig.Location = new Point(134, 20);
            this.txtWarnig.Size = new Size(1106, 20);
            this.txtWarnig.Name = "txtWarnig";
            this.txtWarnig.ReadOnly = true;
            // label55
            this.label55.Location = new Point(10, 48);
            this.label55.Size = new Size(120, 20);
            this.label55.Name = "label55";
            this.label55.Tag = "610";
            this.label55.Text = "保护状态";
            // txtProtected
            this.txtProtected.Location = new Point(134, 46);
            this.txtProtected.Size = new Size(1106, 20);
            this.txtProtected.Name = "txtProtected";
            this.txtProtected.ReadOnly = true;
            // label56
            this.label56.Location = new Point(10, 74);
            this.label56.Size = new Size(120, 20);
            this.label56.Name = "label56";
            this.label56.Tag = "611";
            this.label56.Text = "故障状态";
            // txtFault
            this.txtFault.Location = new Point(134, 72);
            this.txtFault.Size = new Size(1106, 20);
            this.txtFault.Name = "txtFault";
            this.txtFault.ReadOnly = true;
            // lstVwRealDatas
            this.lstVwRealDatas.Dock = DockStyle.Fill;
            this.lstVwRealDatas.Name = "lstVwRealDatas";
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chk_DisPlayRealTimeData, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chk_AutoSave, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_SaveRealTimeData, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_ClearRealTimeData, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblHasRecordCount, 4, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Size = new Size(200, 36);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // chk_DisPlayRealTimeData
            this.chk_DisPlayRealTimeData.Dock = DockStyle.Fill;
            this.chk_DisPlayRealTimeData.Name = "chk_DisPlayRealTimeData";
            this.chk_DisPlayRealTimeData.Tag = "1129";
            this.chk_DisPlayRealTimeData.Text = "显示实时数据";
            this.chk_DisPlayRealTimeData.CheckedChanged += new EventHandler(this.chk_DisPlayRealTimeData_CheckedChanged);
            // chk_AutoSave
            this.chk_AutoSave.Dock = DockStyle.Fill;
            this.chk_AutoSave.Name = "chk_AutoSave";
            this.chk_AutoSave.Tag = "1130";
            this.chk_AutoSave.Text = "自动保存";
            this.chk_AutoSave.CheckedChanged += new EventHandler(this.chk_AutoSave_CheckedChanged);
            // btn_SaveRealTimeData
            this.btn_SaveRealTimeData.Dock = DockStyle.Fill;
            this.btn_SaveRealTimeData.Name = "btn_SaveRealTimeData";
            this.btn_SaveRealTimeData.Tag = "1131";
            this.btn_SaveRealTimeData.Text = "保存到Excel";
            this.btn_SaveRealTimeData.Click += new EventHandler(this.btn_SaveRealTimeData_Click);
            // btn_ClearRealTimeData
            this.btn_ClearRealTimeData.Dock = DockStyle.Fill;
            this.btn_ClearRealTimeData.Name = "btn_ClearRealTimeData";
            this.btn_ClearRealTimeData.Tag = "1132";
            this.btn_ClearRealTimeData.Text = "清空";
            this.btn_ClearRealTimeData.Click += new EventHandler(this.btn_ClearRealTimeData_Click);
            // lblHasRecordCount
            this.lblHasRecordCount.Dock = DockStyle.Fill;
            this.lblHasRecordCount.Name = "lblHasRecordCount";
            this.lblHasRecordCount.TextAlign = ContentAlignment.MiddleLeft;
            // lstTableNames
            this.lstTableNames.Dock = DockStyle.Fill;
            this.lstTableNames.Name = "lstTableNames";
            this.lstTableNames.DoubleClick += new EventHandler(this.lstTableNames_DoubleClick);
            // tableLayoutPanel4
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lblAllTables, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnExportHistory, 1, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Top;
            this.tableLayoutPanel4.Size = new Size(200, 36);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // lblAllTables
            this.lblAllTables.Dock = DockStyle.Fill;
            this.lblAllTables.Name = "lblAllTables";
            this.lblAllTables.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAllTables.Tag = "1133";
            this.lblAllTables.Text = "已保存的数据表";
            // btnExportHistory
            this.btnExportHistory.Dock = DockStyle.Fill;
            this.btnExportHistory.Name = "btnExportHistory";
            this.btnExportHistory.Tag = "1134";
            this.btnExportHistory.Text = "导出到Excel";
            this.btnExportHistory.Click += new EventHandler(this.btnExportHistory_Click);
            // tableLayoutPanelParamsAll
            this.tableLayoutPanelParamsAll.ColumnCount = 3;
            this.tableLayoutPanelParamsAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanelParamsAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanelParamsAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.34F));
            this.tableLayoutPanelParamsAll.RowCount = 1;
            this.tableLayoutPanelParamsAll.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelParamsAll.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanelParamsAll.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanelParamsAll.Controls.Add(this.tableLayoutPanel6, 2, 0);
            this.tableLayoutPanelParamsAll.Dock = DockStyle.Fill;
            this.tableLayoutPanelParamsAll.Name = "tableLayoutPanelParamsAll";
            // tbpnlParamsButtons
            this.tbpnlParamsButtons.ColumnCount = 8;
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tbpnlParamsButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbpnlParamsButtons.RowCount = 1;
            this.tbpnlParamsButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbpnlParamsButtons.Controls.Add(this.lblParamsAddr, 0, 0);
            this.tbpnlParamsButtons.Controls.Add(this.cmbxParamsAddr, 1, 0);
            this.tbpnlParamsButtons.Controls.Add(this.btnReadParams, 2, 0);
            this.tbpnlParamsButtons.Controls.Add(this.btnWriteParams, 3, 0);
            this.tbpnlParamsButtons.Controls.Add(this.btnImportParams, 4, 0);
            this.tbpnlParamsButtons.Controls.Add(this.btnExportParams, 5, 0);
            this.tbpnlParamsButtons.Controls.Add(this.btnResetParams, 6, 0);
            this.tbpnlParamsButtons.Dock = DockStyle.Top;
            this.tbpnlParamsButtons.Size = new Size(200, 36);
            this.tbpnlParamsButtons.Name = "tbpnlParamsButtons";
            // lblParamsAddr
            this.lblParamsAddr.Dock = DockStyle.Fill;
            this.lblParamsAddr.Name = "lblParamsAddr";
            this.lblParamsAddr.TextAlign = ContentAlignment.MiddleRight;
            this.lblParamsAddr.Tag = "1108";
            this.lblParamsAddr.Text = "地址";
            // cmbxParamsAddr
            this.cmbxParamsAddr.Dock = DockStyle.Fill;
            this.cmbxParamsAddr.Name = "cmbxParamsAddr";
            this.cmbxParamsAddr.DropDownStyle = ComboBoxStyle.DropDownList;
            // btnReadParams
            this.btnReadParams.Dock = DockStyle.Fill;
            this.btnReadParams.Name = "btnReadParams";
            this.btnReadParams.Tag = "1135";
            this.btnReadParams.Text = "读取";
            // btnWriteParams
            this.btnWriteParams.Dock = DockStyle.Fill;
            this.btnWriteParams.Name = "btnWriteParams";
            this.btnWriteParams.Tag = "1136";
            this.btnWriteParams.Text = "写入";
            // btnImportParams
            this.btnImportParams.Dock = DockStyle.Fill;
            this.btnImportParams.Name = "btnImportParams";
            this.btnImportParams.Tag = "1137";
            this.btnImportParams.Text = "导入XML";
            // btnExportParams
            this.btnExportParams.Dock = DockStyle.Fill;
            this.btnExportParams.Name = "btnExportParams";
            this.btnExportParams.Tag = "1138";
            this.btnExportParams.Text = "导出XML";
            // btnResetParams
            this.btnResetParams.Dock = DockStyle.Fill;
            this.btnResetParams.Name = "btnResetParams";
            this.btnResetParams.Tag = "1139";
            this.btnResetParams.Text = "恢复默认";
            // tableLayoutPanel2
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 116F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 116F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 116F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 116F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel19, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel20, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel21, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel22, 0, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // tableLayoutPanel19
            this.tableLayoutPanel19.ColumnCount = 3;
            this.tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel19.RowCount = 4;
            this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel19.Controls.Add(this.label189, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.parameterText_5, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.lblParamRed5, 2, 0);
            this.tableLayoutPanel19.Controls.Add(this.label190, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.parameterText_6, 1, 1);
            this.tableLayoutPanel19.Controls.Add(this.lblParamRed6, 2, 1);
            this.tableLayoutPanel19.Controls.Add(this.label191, 0, 2);
            this.tableLayoutPanel19.Controls.Add(this.parameterText_7, 1, 2);
            this.tableLayoutPanel19.Controls.Add(this.lblParamRed7, 2, 2);
            this.tableLayoutPanel19.Controls.Add(this.label188, 0, 3);
            this.tableLayoutPanel19.Controls.Add(this.parameterText_8, 1, 3);
            this.tableLayoutPanel19.Controls.Add(this.lblParamRed8, 2, 3);
            this.tableLayoutPanel19.Dock = DockStyle.Fill;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // label189
            this.label189.Dock = DockStyle.Fill;
            this.label189.Name = "label189";
            this.label189.TextAlign = ContentAlignment.MiddleRight;
            this.label189.Tag = "1140";
            this.label189.Text = "充电限制电压(V)";
            // parameterText_5
            this.parameterText_5.Dock = DockStyle.Fill;
            this.parameterText_5.Name = "parameterText_5";
            // lblParamRed5
            this.lblParamRed5.Dock = DockStyle.Fill;
            this.lblParamRed5.Name = "lblParamRed5";
            this.lblParamRed5.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed5.ForeColor = Color.Red;
            this.lblParamRed5.Visible = false;
            this.lblParamRed5.Text = "*";
            // label190
            this.label190.Dock = DockStyle.Fill;
            this.label190.Name = "label190";
            this.label190.TextAlign = ContentAlignment.MiddleRight;
            this.label190.Tag = "1141";
            this.label190.Text = "均衡启动压差(V)";
            // parameterText_6
            this.parameterText_6.Dock = DockStyle.Fill;
            this.parameterText_6.Name = "parameterText_6";
            // lblParamRed6
            this.lblParamRed6.Dock = DockStyle.Fill;
            this.lblParamRed6.Name = "lblParamRed6";
            this.lblParamRed6.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed6.ForeColor = Color.Red;
            this.lblParamRed6.Visible = false;
            this.lblParamRed6.Text = "*";
            // label191
            this.label191.Dock = DockStyle.Fill;
            this.label191.Name = "label191";
            this.label191.TextAlign = ContentAlignment.MiddleRight;
            this.label191.Tag = "1142";
            this.label191.Text = "均衡停止压差(V)";
            // parameterText_7
            this.parameterText_7.Dock = DockStyle.Fill;
            this.parameterText_7.Name = "parameterText_7";
            // lblParamRed7
            this.lblParamRed7.Dock = DockStyle.Fill;
            this.lblParamRed7.Name = "lblParamRed7";
            this.lblParamRed7.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed7.ForeColor = Color.Red;
            this.lblParamRed7.Visible = false;
            this.lblParamRed7.Text = "*";
            // label188
            this.label188.Dock = DockStyle.Fill;
            this.label188.Name = "label188";
            this.label188.TextAlign = ContentAlignment.MiddleRight;
            this.label188.Tag = "1143";
            this.label188.Text = "均衡启动SOC";
            // parameterText_8
            this.parameterText_8.Dock = DockStyle.Fill;
            this.parameterText_8.Name = "parameterText_8";
            // lblParamRed8
            this.lblParamRed8.Dock = DockStyle.Fill;
            this.lblParamRed8.Name = "lblParamRed8";
            this.lblParamRed8.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed8.ForeColor = Color.Red;
            this.lblParamRed8.Visible = false;
            this.lblParamRed8.Text = "*";
            // tableLayoutPanel20
            this.tableLayoutPanel20.ColumnCount = 3;
            this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel20.RowCount = 4;
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel20.Controls.Add(this.label93, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.parameterText_1, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.lblParamRed1, 2, 0);
            this.tableLayoutPanel20.Controls.Add(this.label94, 0, 1);
            this.tableLayoutPanel20.Controls.Add(this.parameterText_2, 1, 1);
            this.tableLayoutPanel20.Controls.Add(this.lblParamRed2, 2, 1);
            this.tableLayoutPanel20.Controls.Add(this.label95, 0, 2);
            this.tableLayoutPanel20.Controls.Add(this.parameterText_3, 1, 2);
            this.tableLayoutPanel20.Controls.Add(this.lblParamRed3, 2, 2);
            this.tableLayoutPanel20.Controls.Add(this.label187, 0, 3);
            this.tableLayoutPanel20.Controls.Add(this.parameterText_4, 1, 3);
            this.tableLayoutPanel20.Controls.Add(this.lblParamRed4, 2, 3);
            this.tableLayoutPanel20.Dock = DockStyle.Fill;
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // label93
            this.label93.Dock = DockStyle.Fill;
            this.label93.Name = "label93";
            this.label93.TextAlign = ContentAlignment.MiddleRight;
            this.label93.Tag = "1144";
            this.label93.Text = "单体过压告警电压(V)";
            // parameterText_1
            this.parameterText_1.Dock = DockStyle.Fill;
            this.parameterText_1.Name = "parameterText_1";
            // lblParamRed1
            this.lblParamRed1.Dock = DockStyle.Fill;
            this.lblParamRed1.Name = "lblParamRed1";
            this.lblParamRed1.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed1.ForeColor = Color.Red;
            this.lblParamRed1.Visible = false;
            this.lblParamRed1.Text = "*";
            // label94
            this.label94.Dock = DockStyle.Fill;
            this.label94.Name = "label94";
            this.label94.TextAlign = ContentAlignment.MiddleRight;
            this.label94.Tag = "1145";
            this.label94.Text = "单体过压保护电压(V)";
            // parameterText_2
            this.parameterText_2.Dock = DockStyle.Fill;
            this.parameterText_2.Name = "parameterText_2";
            // lblParamRed2
            this.lblParamRed2.Dock = DockStyle.Fill;
            this.lblParamRed2.Name = "lblParamRed2";
            this.lblParamRed2.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed2.ForeColor = Color.Red;
            this.lblParamRed2.Visible = false;
            this.lblParamRed2.Text = "*";
            // label95
            this.label95.Dock = DockStyle.Fill;
            this.label95.Name = "label95";
            this.label95.TextAlign = ContentAlignment.MiddleRight;
            this.label95.Tag = "1146";
            this.label95.Text = "单体过压恢复电压(V)";
            // parameterText_3
            this.parameterText_3.Dock = DockStyle.Fill;
            this.parameterText_3.Name = "parameterText_3";
            // lblParamRed3
            this.lblParamRed3.Dock = DockStyle.Fill;
            this.lblParamRed3.Name = "lblParamRed3";
            this.lblParamRed3.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed3.ForeColor = Color.Red;
            this.lblParamRed3.Visible = false;
            this.lblParamRed3.Text = "*";
            // label187
            this.label187.Dock = DockStyle.Fill;
            this.label187.Name = "label187";
            this.label187.TextAlign = ContentAlignment.MiddleRight;
            this.label187.Tag = "1147";
            this.label187.Text = "均衡充电启动SOC";
            // parameterText_4
            this.parameterText_4.Dock = DockStyle.Fill;
            this.parameterText_4.Name = "parameterText_4";
            // lblParamRed4
            this.lblParamRed4.Dock = DockStyle.Fill;
            this.lblParamRed4.Name = "lblParamRed4";
            this.lblParamRed4.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed4.ForeColor = Color.Red;
            this.lblParamRed4.Visible = false;
            this.lblParamRed4.Text = "*";
            // tableLayoutPanel21
            this.tableLayoutPanel21.ColumnCount = 3;
            this.tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel21.RowCount = 4;
            this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel21.Controls.Add(this.label197, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.parameterText_13, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.lblParamRed13, 2, 0);
            this.tableLayoutPanel21.Controls.Add(this.label198, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.parameterText_14, 1, 1);
            this.tableLayoutPanel21.Controls.Add(this.lblParamRed14, 2, 1);
            this.tableLayoutPanel21.Controls.Add(this.label199, 0, 2);
            this.tableLayoutPanel21.Controls.Add(this.parameterText_15, 1, 2);
            this.tableLayoutPanel21.Controls.Add(this.lblParamRed15, 2, 2);
            this.tableLayoutPanel21.Controls.Add(this.label196, 0, 3);
            this.tableLayoutPanel21.Controls.Add(this.parameterText_16, 1, 3);
            this.tableLayoutPanel21.Controls.Add(this.lblParamRed16, 2, 3);
            this.tableLayoutPanel21.Dock = DockStyle.Fill;
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // label197
            this.label197.Dock = DockStyle.Fill;
            this.label197.Name = "label197";
            this.label197.TextAlign = ContentAlignment.MiddleRight;
            this.label197.Tag = "1148";
            this.label197.Text = "充电单体过压告警电压(V)";
            // parameterText_13
            this.parameterText_13.Dock = DockStyle.Fill;
            this.parameterText_13.Name = "parameterText_13";
            // lblParamRed13
            this.lblParamRed13.Dock = DockStyle.Fill;
            this.lblParamRed13.Name = "lblParamRed13";
            this.lblParamRed13.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed13.ForeColor = Color.Red;
            this.lblParamRed13.Visible = false;
            this.lblParamRed13.Text = "*";
            // label198
            this.label198.Dock = DockStyle.Fill;
            this.label198.Name = "label198";
            this.label198.TextAlign = ContentAlignment.MiddleRight;
            this.label198.Tag = "1149";
            this.label198.Text = "充电单体过压保护电压(V)";
            // parameterText_14
            this.parameterText_14.Dock = DockStyle.Fill;
            this.parameterText_14.Name = "parameterText_14";
            // lblParamRed14
            this.lblParamRed14.Dock = DockStyle.Fill;
            this.lblParamRed14.Name = "lblParamRed14";
            this.lblParamRed14.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed14.ForeColor = Color.Red;
            this.lblParamRed14.Visible = false;
            this.lblParamRed14.Text = "*";
            // label199
            this.label199.Dock = DockStyle.Fill;
            this.label199.Name = "label199";
            this.label199.TextAlign = ContentAlignment.MiddleRight;
            this.label199.Tag = "1150";
            this.label199.Text = "充电单体过压恢复电压(V)";
            // parameterText_15
            this.parameterText_15.Dock = DockStyle.Fill;
            this.parameterText_15.Name = "parameterText_15";
            // lblParamRed15
            this.lblParamRed15.Dock = DockStyle.Fill;
            this.lblParamRed15.Name = "lblParamRed15";
            this.lblParamRed15.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed15.ForeColor = Color.Red;
            this.lblParamRed15.Visible = false;
            this.lblParamRed15.Text = "*";
            // label196
            this.label196.Dock = DockStyle.Fill;
            this.label196.Name = "label196";
            this.label196.TextAlign = ContentAlignment.MiddleRight;
            this.label196.Tag = "1151";
            this.label196.Text = "充电容量告警SOC";
            // parameterText_16
            this.parameterText_16.Dock = DockStyle.Fill;
            this.parameterText_16.Name = "parameterText_16";
            // lblParamRed16
            this.lblParamRed16.Dock = DockStyle.Fill;
            this.lblParamRed16.Name = "lblParamRed16";
            this.lblParamRed16.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed16.ForeColor = Color.Red;
            this.lblParamRed16.Visible = false;
            this.lblParamRed16.Text = "*";
            // tableLayoutPanel22
            this.tableLayoutPanel22.ColumnCount = 3;
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel22.RowCount = 4;
            this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel22.Controls.Add(this.label193, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.parameterText_9, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.lblParamRed9, 2, 0);
            this.tableLayoutPanel22.Controls.Add(this.label194, 0, 1);
            this.tableLayoutPanel22.Controls.Add(this.parameterText_10, 1, 1);
            this.tableLayoutPanel22.Controls.Add(this.lblParamRed10, 2, 1);
            this.tableLayoutPanel22.Controls.Add(this.label195, 0, 2);
            this.tableLayoutPanel22.Controls.Add(this.parameterText_11, 1, 2);
            this.tableLayoutPanel22.Controls.Add(this.lblParamRed11, 2, 2);
            this.tableLayoutPanel22.Controls.Add(this.label192, 0, 3);
            this.tableLayoutPanel22.Controls.Add(this.parameterText_12, 1, 3);
            this.tableLayoutPanel22.Controls.Add(this.lblParamRed12, 2, 3);
            this.tableLayoutPanel22.Dock = DockStyle.Fill;
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            // label193
            this.label193.Dock = DockStyle.Fill;
            this.label193.Name = "label193";
            this.label193.TextAlign = ContentAlignment.MiddleRight;
            this.label193.Tag = "1152";
            this.label193.Text = "单体欠压告警电压(V)";
            // parameterText_9
            this.parameterText_9.Dock = DockStyle.Fill;
            this.parameterText_9.Name = "parameterText_9";
            // lblParamRed9
            this.lblParamRed9.Dock = DockStyle.Fill;
            this.lblParamRed9.Name = "lblParamRed9";
            this.lblParamRed9.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed9.ForeColor = Color.Red;
            this.lblParamRed9.Visible = false;
            this.lblParamRed9.Text = "*";
            // label194
            this.label194.Dock = DockStyle.Fill;
            this.label194.Name = "label194";
            this.label194.TextAlign = ContentAlignment.MiddleRight;
            this.label194.Tag = "1153";
            this.label194.Text = "单体欠压保护电压(V)";
            // parameterText_10
            this.parameterText_10.Dock = DockStyle.Fill;
            this.parameterText_10.Name = "parameterText_10";
            // lblParamRed10
            this.lblParamRed10.Dock = DockStyle.Fill;
            this.lblParamRed10.Name = "lblParamRed10";
            this.lblParamRed10.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed10.ForeColor = Color.Red;
            this.lblParamRed10.Visible = false;
            this.lblParamRed10.Text = "*";
            // label195
            this.label195.Dock = DockStyle.Fill;
            this.label195.Name = "label195";
            this.label195.TextAlign = ContentAlignment.MiddleRight;
            this.label195.Tag = "1154";
            this.label195.Text = "单体欠压恢复电压(V)";
            // parameterText_11
            this.parameterText_11.Dock = DockStyle.Fill;
            this.parameterText_11.Name = "parameterText_11";
            // lblParamRed11
            this.lblParamRed11.Dock = DockStyle.Fill;
            this.lblParamRed11.Name = "lblParamRed11";
            this.lblParamRed11.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed11.ForeColor = Color.Red;
            this.lblParamRed11.Visible = false;
            this.lblParamRed11.Text = "*";
            // label192
            this.label192.Dock = DockStyle.Fill;
            this.label192.Name = "label192";
            this.label192.TextAlign = ContentAlignment.MiddleRight;
            this.label192.Tag = "1155";
            this.label192.Text = "放电容量告警SOC";
            // parameterText_12
            this.parameterText_12.Dock = DockStyle.Fill;
            this.parameterText_12.Name = "parameterText_12";
            // lblParamRed12
            this.lblParamRed12.Dock = DockStyle.Fill;
            this.lblParamRed12.Name = "lblParamRed12";
            this.lblParamRed12.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed12.ForeColor = Color.Red;
            this.lblParamRed12.Visible = false;
            this.lblParamRed12.Text = "*";
            // tableLayoutPanel3
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 143F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel23, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel24, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel25, 0, 2);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // tableLayoutPanel23
            this.tableLayoutPanel23.ColumnCount = 3;
            this.tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel23.RowCount = 6;
            this.tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel23.Controls.Add(this.label109, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.parameterText_17, 1, 0);
            this.tableLayoutPanel23.Controls.Add(this.lblParamRed17, 2, 0);
            this.tableLayoutPanel23.Controls.Add(this.label110, 0, 1);
            this.tableLayoutPanel23.Controls.Add(this.parameterText_18, 1, 1);
            this.tableLayoutPanel23.Controls.Add(this.lblParamRed18, 2, 1);
            this.tableLayoutPanel23.Controls.Add(this.label111, 0, 2);
            this.tableLayoutPanel23.Controls.Add(this.parameterText_19, 1, 2);
            this.tableLayoutPanel23.Controls.Add(this.lblParamRed19, 2, 2);
            this.tableLayoutPanel23.Controls.Add(this.label105, 0, 3);
            this.tableLayoutPanel23.Controls.Add(this.parameterText_20, 1, 3);
            this.tableLayoutPanel23.Controls.Add(this.lblParamRed20, 2, 3);
            this.tableLayoutPanel23.Controls.Add(this.label106, 0, 4);
            this.tableLayoutPanel23.Controls.Add(this.parameterText_21, 1, 4);
            this.tableLayoutPanel23.Controls.Add(this.lblParamRed21, 2, 4);
            this.tableLayoutPanel23.Controls.Add(this.label107, 0, 5);
            this.tableLayoutPanel23.Controls.Add(this.parameterText_22, 1, 5);
            this.tableLayoutPanel23.Controls.Add(this.lblParamRed22, 2, 5);
            this.tableLayoutPanel23.Dock = DockStyle.Fill;
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            // label109
            this.label109.Dock = DockStyle.Fill;
            this.label109.Name = "label109";
            this.label109.TextAlign = ContentAlignment.MiddleRight;
            this.label109.Tag = "1156";
            this.label109.Text = "总压过压告警电压";
            // parameterText_17
            this.parameterText_17.Dock = DockStyle.Fill;
            this.parameterText_17.Name = "parameterText_17";
            // lblParamRed17
            this.lblParamRed17.Dock = DockStyle.Fill;
            this.lblParamRed17.Name = "lblParamRed17";
            this.lblParamRed17.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed17.ForeColor = Color.Red;
            this.lblParamRed17.Visible = false;
            this.lblParamRed17.Text = "*";
            // label110
            this.label110.Dock = DockStyle.Fill;
            this.label110.Name = "label110";
            this.label110.TextAlign = ContentAlignment.MiddleRight;
            this.label110.Tag = "1157";
            this.label110.Text = "总压过压保护电压";
            // parameterText_18
            this.parameterText_18.Dock = DockStyle.Fill;
            this.parameterText_18.Name = "parameterText_18";
            // lblParamRed18
            this.lblParamRed18.Dock = DockStyle.Fill;
            this.lblParamRed18.Name = "lblParamRed18";
            this.lblParamRed18.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed18.ForeColor = Color.Red;
            this.lblParamRed18.Visible = false;
            this.lblParamRed18.Text = "*";
            // label111
            this.label111.Dock = DockStyle.Fill;
            this.label111.Name = "label111";
            this.label111.TextAlign = ContentAlignment.MiddleRight;
            this.label111.Tag = "1158";
            this.label111.Text = "总压过压恢复SOC";
            // parameterText_19
            this.parameterText_19.Dock = DockStyle.Fill;
            this.parameterText_19.Name = "parameterText_19";
            // lblParamRed19
            this.lblParamRed19.Dock = DockStyle.Fill;
            this.lblParamRed19.Name = "lblParamRed19";
            this.lblParamRed19.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed19.ForeColor = Color.Red;
            this.lblParamRed19.Visible = false;
            this.lblParamRed19.Text = "*";
            // label105
            this.label105.Dock = DockStyle.Fill;
            this.label105.Name = "label105";
            this.label105.TextAlign = ContentAlignment.MiddleRight;
            this.label105.Tag = "1159";
            this.label105.Text = "充电总压过压告警电压";
            // parameterText_20
            this.parameterText_20.Dock = DockStyle.Fill;
            this.parameterText_20.Name = "parameterText_20";
            // lblParamRed20
            this.lblParamRed20.Dock = DockStyle.Fill;
            this.lblParamRed20.Name = "lblParamRed20";
            this.lblParamRed20.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed20.ForeColor = Color.Red;
            this.lblParamRed20.Visible = false;
            this.lblParamRed20.Text = "*";
            // label106
            this.label106.Dock = DockStyle.Fill;
            this.label106.Name = "label106";
            this.label106.TextAlign = ContentAlignment.MiddleRight;
            this.label106.Tag = "1160";
            this.label106.Text = "充电总压过压保护电压";
            // parameterText_21
            this.parameterText_21.Dock = DockStyle.Fill;
            this.parameterText_21.Name = "parameterText_21";
            // lblParamRed21
            this.lblParamRed21.Dock = DockStyle.Fill;
            this.lblParamRed21.Name = "lblParamRed21";
            this.lblParamRed21.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed21.ForeColor = Color.Red;
            this.lblParamRed21.Visible = false;
            this.lblParamRed21.Text = "*";
            // label107
            this.label107.Dock = DockStyle.Fill;
            this.label107.Name = "label107";
            this.label107.TextAlign = ContentAlignment.MiddleRight;
            this.label107.Tag = "1161";
            this.label107.Text = "充电总压过压恢复SOC";
            // parameterText_22
            this.parameterText_22.Dock = DockStyle.Fill;
            this.parameterText_22.Name = "parameterText_22";
            // lblParamRed22
            this.lblParamRed22.Dock = DockStyle.Fill;
            this.lblParamRed22.Name = "lblParamRed22";
            this.lblParamRed22.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed22.ForeColor = Color.Red;
            this.lblParamRed22.Visible = false;
            this.lblParamRed22.Text = "*";
            // tableLayoutPanel24
            this.tableLayoutPanel24.ColumnCount = 3;
            this.tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel24.RowCount = 5;
            this.tableLayoutPanel24.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel24.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel24.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel24.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel24.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel24.Controls.Add(this.label104, 0, 0);
            this.tableLayoutPanel24.Controls.Add(this.parameterText_23, 1, 0);
            this.tableLayoutPanel24.Controls.Add(this.lblParamRed23, 2, 0);
            this.tableLayoutPanel24.Controls.Add(this.label96, 0, 1);
            this.tableLayoutPanel24.Controls.Add(this.parameterText_24, 1, 1);
            this.tableLayoutPanel24.Controls.Add(this.lblParamRed24, 2, 1);
            this.tableLayoutPanel24.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel24.Controls.Add(this.parameterText_55, 1, 2);
            this.tableLayoutPanel24.Controls.Add(this.lblParamRed55, 2, 2);
            this.tableLayoutPanel24.Controls.Add(this.label214, 0, 3);
            this.tableLayoutPanel24.Controls.Add(this.parameterText_53, 1, 3);
            this.tableLayoutPanel24.Controls.Add(this.lblParamRed53, 2, 3);
            this.tableLayoutPanel24.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanel24.Controls.Add(this.parameterText_54, 1, 4);
            this.tableLayoutPanel24.Controls.Add(this.lblParamRed54, 2, 4);
            this.tableLayoutPanel24.Dock = DockStyle.Fill;
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            // label104
            this.label104.Dock = DockStyle.Fill;
            this.label104.Name = "label104";
            this.label104.TextAlign = ContentAlignment.MiddleRight;
            this.label104.Tag = "1162";
            this.label104.Text = "总压欠压告警电压";
            // parameterText_23
            this.parameterText_23.Dock = DockStyle.Fill;
            this.parameterText_23.Name = "parameterText_23";
            // lblParamRed23
            this.lblParamRed23.Dock = DockStyle.Fill;
            this.lblParamRed23.Name = "lblParamRed23";
            this.lblParamRed23.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed23.ForeColor = Color.Red;
            this.lblParamRed23.Visible = false;
            this.lblParamRed23.Text = "*";
            // label96
            this.label96.Dock = DockStyle.Fill;
            this.label96.Name = "label96";
            this.label96.TextAlign = ContentAlignment.MiddleRight;
            this.label96.Tag = "1163";
            this.label96.Text = "总压欠压保护电压";
            // parameterText_24
            this.parameterText_24.Dock = DockStyle.Fill;
            this.parameterText_24.Name = "parameterText_24";
            // lblParamRed24
            this.lblParamRed24.Dock = DockStyle.Fill;
            this.lblParamRed24.Name = "lblParamRed24";
            this.lblParamRed24.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed24.ForeColor = Color.Red;
            this.lblParamRed24.Visible = false;
            this.lblParamRed24.Text = "*";
            // label7
            this.label7.Dock = DockStyle.Fill;
            this.label7.Name = "label7";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            this.label7.Tag = "1164";
            this.label7.Text = "总压欠压恢复电压";
            // parameterText_55
            this.parameterText_55.Dock = DockStyle.Fill;
            this.parameterText_55.Name = "parameterText_55";
            // lblParamRed55
            this.lblParamRed55.Dock = DockStyle.Fill;
            this.lblParamRed55.Name = "lblParamRed55";
            this.lblParamRed55.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed55.ForeColor = Color.Red;
            this.lblParamRed55.Visible = false;
            this.lblParamRed55.Text = "*";
            // label214
            this.label214.Dock = DockStyle.Fill;
            this.label214.Name = "label214";
            this.label214.TextAlign = ContentAlignment.MiddleRight;
            this.label214.Tag = "1165";
            this.label214.Text = "单体过压保护延时";
            // parameterText_53
            this.parameterText_53.Dock = DockStyle.Fill;
            this.parameterText_53.Name = "parameterText_53";
            // lblParamRed53
            this.lblParamRed53.Dock = DockStyle.Fill;
            this.lblParamRed53.Name = "lblParamRed53";
            this.lblParamRed53.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed53.ForeColor = Color.Red;
            this.lblParamRed53.Visible = false;
            this.lblParamRed53.Text = "*";
            // label6
            this.label6.Dock = DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            this.label6.Tag = "1166";
            this.label6.Text = "单体欠压保护延时";
            // parameterText_54
            this.parameterText_54.Dock = DockStyle.Fill;
            this.parameterText_54.Name = "parameterText_54";
            // lblParamRed54
            this.lblParamRed54.Dock = DockStyle.Fill;
            this.lblParamRed54.Name = "lblParamRed54";
            this.lblParamRed54.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed54.ForeColor = Color.Red;
            this.lblParamRed54.Visible = false;
            this.lblParamRed54.Text = "*";
            // tableLayoutPanel25
            this.tableLayoutPanel25.ColumnCount = 3;
            this.tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel25.RowCount = 6;
            this.tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel25.Controls.Add(this.label108, 0, 0);
            this.tableLayoutPanel25.Controls.Add(this.parameterText_32, 1, 0);
            this.tableLayoutPanel25.Controls.Add(this.lblParamRed32, 2, 0);
            this.tableLayoutPanel25.Controls.Add(this.label112, 0, 1);
            this.tableLayoutPanel25.Controls.Add(this.parameterText_33, 1, 1);
            this.tableLayoutPanel25.Controls.Add(this.lblParamRed33, 2, 1);
            this.tableLayoutPanel25.Controls.Add(this.label113, 0, 2);
            this.tableLayoutPanel25.Controls.Add(this.parameterText_34, 1, 2);
            this.tableLayoutPanel25.Controls.Add(this.lblParamRed34, 2, 2);
            this.tableLayoutPanel25.Controls.Add(this.label114, 0, 3);
            this.tableLayoutPanel25.Controls.Add(this.parameterText_35, 1, 3);
            this.tableLayoutPanel25.Controls.Add(this.lblParamRed35, 2, 3);
            this.tableLayoutPanel25.Controls.Add(this.label115, 0, 4);
            this.tableLayoutPanel25.Controls.Add(this.parameterText_36, 1, 4);
            this.tableLayoutPanel25.Controls.Add(this.lblParamRed36, 2, 4);
            this.tableLayoutPanel25.Controls.Add(this.label116, 0, 5);
            this.tableLayoutPanel25.Controls.Add(this.parameterText_37, 1, 5);
            this.tableLayoutPanel25.Controls.Add(this.lblParamRed37, 2, 5);
            this.tableLayoutPanel25.Dock = DockStyle.Fill;
            this.tableLayoutPanel25.Name = "tableLayoutPanel25";
            // label108
            this.label108.Dock = DockStyle.Fill;
            this.label108.Name = "label108";
            this.label108.TextAlign = ContentAlignment.MiddleRight;
            this.label108.Tag = "1167";
            this.label108.Text = "充电过温告警(°C)";
            // parameterText_32
            this.parameterText_32.Dock = DockStyle.Fill;
            this.parameterText_32.Name = "parameterText_32";
            // lblParamRed32
            this.lblParamRed32.Dock = DockStyle.Fill;
            this.lblParamRed32.Name = "lblParamRed32";
            this.lblParamRed32.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed32.ForeColor = Color.Red;
            this.lblParamRed32.Visible = false;
            this.lblParamRed32.Text = "*";
            // label112
            this.label112.Dock = DockStyle.Fill;
            this.label112.Name = "label112";
            this.label112.TextAlign = ContentAlignment.MiddleRight;
            this.label112.Tag = "1168";
            this.label112.Text = "充电过温保护(°C)";
            // parameterText_33
            this.parameterText_33.Dock = DockStyle.Fill;
            this.parameterText_33.Name = "parameterText_33";
            // lblParamRed33
            this.lblParamRed33.Dock = DockStyle.Fill;
            this.lblParamRed33.Name = "lblParamRed33";
            this.lblParamRed33.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed33.ForeColor = Color.Red;
            this.lblParamRed33.Visible = false;
            this.lblParamRed33.Text = "*";
            // label113
            this.label113.Dock = DockStyle.Fill;
            this.label113.Name = "label113";
            this.label113.TextAlign = ContentAlignment.MiddleRight;
            this.label113.Tag = "1169";
            this.label113.Text = "充电过温恢复(°C)";
            // parameterText_34
            this.parameterText_34.Dock = DockStyle.Fill;
            this.parameterText_34.Name = "parameterText_34";
            // lblParamRed34
            this.lblParamRed34.Dock = DockStyle.Fill;
            this.lblParamRed34.Name = "lblParamRed34";
            this.lblParamRed34.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed34.ForeColor = Color.Red;
            this.lblParamRed34.Visible = false;
            this.lblParamRed34.Text = "*";
            // label114
            this.label114.Dock = DockStyle.Fill;
            this.label114.Name = "label114";
            this.label114.TextAlign = ContentAlignment.MiddleRight;
            this.label114.Tag = "1170";
            this.label114.Text = "放电过温告警(°C)";
            // parameterText_35
            this.parameterText_35.Dock = DockStyle.Fill;
            this.parameterText_35.Name = "parameterText_35";
            // lblParamRed35
            this.lblParamRed35.Dock = DockStyle.Fill;
            this.lblParamRed35.Name = "lblParamRed35";
            this.lblParamRed35.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed35.ForeColor = Color.Red;
            this.lblParamRed35.Visible = false;
            this.lblParamRed35.Text = "*";
            // label115
            this.label115.Dock = DockStyle.Fill;
            this.label115.Name = "label115";
            this.label115.TextAlign = ContentAlignment.MiddleRight;
            this.label115.Tag = "1171";
            this.label115.Text = "放电过温保护(°C)";
            // parameterText_36
            this.parameterText_36.Dock = DockStyle.Fill;
            this.parameterText_36.Name = "parameterText_36";
            // lblParamRed36
            this.lblParamRed36.Dock = DockStyle.Fill;
            this.lblParamRed36.Name = "lblParamRed36";
            this.lblParamRed36.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed36.ForeColor = Color.Red;
            this.lblParamRed36.Visible = false;
            this.lblParamRed36.Text = "*";
            // label116
            this.label116.Dock = DockStyle.Fill;
            this.label116.Name = "label116";
            this.label116.TextAlign = ContentAlignment.MiddleRight;
            this.label116.Tag = "1172";
            this.label116.Text = "放电过温恢复(°C)";
            // parameterText_37
            this.parameterText_37.Dock = DockStyle.Fill;
            this.parameterText_37.Name = "parameterText_37";
            // lblParamRed37
            this.lblParamRed37.Dock = DockStyle.Fill;
            this.lblParamRed37.Name = "lblParamRed37";
            this.lblParamRed37.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed37.ForeColor = Color.Red;
            this.lblParamRed37.Visible = false;
            this.lblParamRed37.Text = "*";
            // tableLayoutPanel6
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 251F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 197F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel26, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel27, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel28, 0, 2);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // tableLayoutPanel26
            this.tableLayoutPanel26.ColumnCount = 3;
            this.tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel26.RowCount = 6;
            this.tableLayoutPanel26.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel26.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel26.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel26.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel26.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel26.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel26.Controls.Add(this.label120, 0, 0);
            this.tableLayoutPanel26.Controls.Add(this.parameterText_38, 1, 0);
            this.tableLayoutPanel26.Controls.Add(this.lblParamRed38, 2, 0);
            this.tableLayoutPanel26.Controls.Add(this.label121, 0, 1);
            this.tableLayoutPanel26.Controls.Add(this.parameterText_39, 1, 1);
            this.tableLayoutPanel26.Controls.Add(this.lblParamRed39, 2, 1);
            this.tableLayoutPanel26.Controls.Add(this.label122, 0, 2);
            this.tableLayoutPanel26.Controls.Add(this.parameterText_40, 1, 2);
            this.tableLayoutPanel26.Controls.Add(this.lblParamRed40, 2, 2);
            this.tableLayoutPanel26.Controls.Add(this.label117, 0, 3);
            this.tableLayoutPanel26.Controls.Add(this.parameterText_41, 1, 3);
            this.tableLayoutPanel26.Controls.Add(this.lblParamRed41, 2, 3);
            this.tableLayoutPanel26.Controls.Add(this.label118, 0, 4);
            this.tableLayoutPanel26.Controls.Add(this.parameterText_42, 1, 4);
            this.tableLayoutPanel26.Controls.Add(this.lblParamRed42, 2, 4);
            this.tableLayoutPanel26.Controls.Add(this.label119, 0, 5);
            this.tableLayoutPanel26.Controls.Add(this.parameterText_43, 1, 5);
            this.tableLayoutPanel26.Controls.Add(this.lblParamRed43, 2, 5);
            this.tableLayoutPanel26.Dock = DockStyle.Fill;
            this.tableLayoutPanel26.Name = "tableLayoutPanel26";
            // label120
            this.label120.Dock = DockStyle.Fill;
            this.label120.Name = "label120";
            this.label120.TextAlign = ContentAlignment.MiddleRight;
            this.label120.Tag = "1173";
            this.label120.Text = "充电低温告警(°C)";
            // parameterText_38
            this.parameterText_38.Dock = DockStyle.Fill;
            this.parameterText_38.Name = "parameterText_38";
            // lblParamRed38
            this.lblParamRed38.Dock = DockStyle.Fill;
            this.lblParamRed38.Name = "lblParamRed38";
            this.lblParamRed38.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed38.ForeColor = Color.Red;
            this.lblParamRed38.Visible = false;
            this.lblParamRed38.Text = "*";
            // label121
            this.label121.Dock = DockStyle.Fill;
            this.label121.Name = "label121";
            this.label121.TextAlign = ContentAlignment.MiddleRight;
            this.label121.Tag = "1174";
            this.label121.Text = "充电低温保护(°C)";
            // parameterText_39
            this.parameterText_39.Dock = DockStyle.Fill;
            this.parameterText_39.Name = "parameterText_39";
            // lblParamRed39
            this.lblParamRed39.Dock = DockStyle.Fill;
            this.lblParamRed39.Name = "lblParamRed39";
            this.lblParamRed39.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed39.ForeColor = Color.Red;
            this.lblParamRed39.Visible = false;
            this.lblParamRed39.Text = "*";
            // label122
            this.label122.Dock = DockStyle.Fill;
            this.label122.Name = "label122";
            this.label122.TextAlign = ContentAlignment.MiddleRight;
            this.label122.Tag = "1175";
            this.label122.Text = "充电低温恢复(°C)";
            // parameterText_40
            this.parameterText_40.Dock = DockStyle.Fill;
            this.parameterText_40.Name = "parameterText_40";
            // lblParamRed40
            this.lblParamRed40.Dock = DockStyle.Fill;
            this.lblParamRed40.Name = "lblParamRed40";
            this.lblParamRed40.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed40.ForeColor = Color.Red;
            this.lblParamRed40.Visible = false;
            this.lblParamRed40.Text = "*";
            // label117
            this.label117.Dock = DockStyle.Fill;
            this.label117.Name = "label117";
            this.label117.TextAlign = ContentAlignment.MiddleRight;
            this.label117.Tag = "1176";
            this.label117.Text = "放电低温告警(°C)";
            // parameterText_41
            this.parameterText_41.Dock = DockStyle.Fill;
            this.parameterText_41.Name = "parameterText_41";
            // lblParamRed41
            this.lblParamRed41.Dock = DockStyle.Fill;
            this.lblParamRed41.Name = "lblParamRed41";
            this.lblParamRed41.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed41.ForeColor = Color.Red;
            this.lblParamRed41.Visible = false;
            this.lblParamRed41.Text = "*";
            // label118
            this.label118.Dock = DockStyle.Fill;
            this.label118.Name = "label118";
            this.label118.TextAlign = ContentAlignment.MiddleRight;
            this.label118.Tag = "1177";
            this.label118.Text = "放电低温保护(°C)";
            // parameterText_42
            this.parameterText_42.Dock = DockStyle.Fill;
            this.parameterText_42.Name = "parameterText_42";
            // lblParamRed42
            this.lblParamRed42.Dock = DockStyle.Fill;
            this.lblParamRed42.Name = "lblParamRed42";
            this.lblParamRed42.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed42.ForeColor = Color.Red;
            this.lblParamRed42.Visible = false;
            this.lblParamRed42.Text = "*";
            // label119
            this.label119.Dock = DockStyle.Fill;
            this.label119.Name = "label119";
            this.label119.TextAlign = ContentAlignment.MiddleRight;
            this.label119.Tag = "1178";
            this.label119.Text = "放电低温恢复(°C)";
            // parameterText_43
            this.parameterText_43.Dock = DockStyle.Fill;
            this.parameterText_43.Name = "parameterText_43";
            // lblParamRed43
            this.lblParamRed43.Dock = DockStyle.Fill;
            this.lblParamRed43.Name = "lblParamRed43";
            this.lblParamRed43.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed43.ForeColor = Color.Red;
            this.lblParamRed43.Visible = false;
            this.lblParamRed43.Text = "*";
            // tableLayoutPanel27
            this.tableLayoutPanel27.ColumnCount = 3;
            this.tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel27.RowCount = 9;
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel27.Controls.Add(this.label206, 0, 0);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_44, 1, 0);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed44, 2, 0);
            this.tableLayoutPanel27.Controls.Add(this.label207, 0, 1);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_45, 1, 1);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed45, 2, 1);
            this.tableLayoutPanel27.Controls.Add(this.label208, 0, 2);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_46, 1, 2);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed46, 2, 2);
            this.tableLayoutPanel27.Controls.Add(this.label135, 0, 3);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_50, 1, 3);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed50, 2, 3);
            this.tableLayoutPanel27.Controls.Add(this.label136, 0, 4);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_51, 1, 4);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed51, 2, 4);
            this.tableLayoutPanel27.Controls.Add(this.label141, 0, 5);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_52, 1, 5);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed52, 2, 5);
            this.tableLayoutPanel27.Controls.Add(this.label137, 0, 6);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_47, 1, 6);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed47, 2, 6);
            this.tableLayoutPanel27.Controls.Add(this.label138, 0, 7);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_48, 1, 7);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed48, 2, 7);
            this.tableLayoutPanel27.Controls.Add(this.label139, 0, 8);
            this.tableLayoutPanel27.Controls.Add(this.parameterText_49, 1, 8);
            this.tableLayoutPanel27.Controls.Add(this.lblParamRed49, 2, 8);
            this.tableLayoutPanel27.Dock = DockStyle.Fill;
            this.tableLayoutPanel27.Name = "tableLayoutPanel27";
            // label206
            this.label206.Dock = DockStyle.Fill;
            this.label206.Name = "label206";
            this.label206.TextAlign = ContentAlignment.MiddleRight;
            this.label206.Tag = "1179";
            this.label206.Text = "温差告警(°C)";
            // parameterText_44
            this.parameterText_44.Dock = DockStyle.Fill;
            this.parameterText_44.Name = "parameterText_44";
            // lblParamRed44
            this.lblParamRed44.Dock = DockStyle.Fill;
            this.lblParamRed44.Name = "lblParamRed44";
            this.lblParamRed44.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed44.ForeColor = Color.Red;
            this.lblParamRed44.Visible = false;
            this.lblParamRed44.Text = "*";
            // label207
            this.label207.Dock = DockStyle.Fill;
            this.label207.Name = "label207";
            this.label207.TextAlign = ContentAlignment.MiddleRight;
            this.label207.Tag = "1180";
            this.label207.Text = "温差保护(°C)";
            // parameterText_45
            this.parameterText_45.Dock = DockStyle.Fill;
            this.parameterText_45.Name = "parameterText_45";
            // lblParamRed45
            this.lblParamRed45.Dock = DockStyle.Fill;
            this.lblParamRed45.Name = "lblParamRed45";
            this.lblParamRed45.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed45.ForeColor = Color.Red;
            this.lblParamRed45.Visible = false;
            this.lblParamRed45.Text = "*";
            // label208
            this.label208.Dock = DockStyle.Fill;
            this.label208.Name = "label208";
            this.label208.TextAlign = ContentAlignment.MiddleRight;
            this.label208.Tag = "1181";
            this.label208.Text = "温差恢复(°C)";
            // parameterText_46
            this.parameterText_46.Dock = DockStyle.Fill;
            this.parameterText_46.Name = "parameterText_46";
            // lblParamRed46
            this.lblParamRed46.Dock = DockStyle.Fill;
            this.lblParamRed46.Name = "lblParamRed46";
            this.lblParamRed46.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed46.ForeColor = Color.Red;
            this.lblParamRed46.Visible = false;
            this.lblParamRed46.Text = "*";
            // label135
            this.label135.Dock = DockStyle.Fill;
            this.label135.Name = "label135";
            this.label135.TextAlign = ContentAlignment.MiddleRight;
            this.label135.Tag = "1182";
            this.label135.Text = "放电过流告警(A)";
            // parameterText_50
            this.parameterText_50.Dock = DockStyle.Fill;
            this.parameterText_50.Name = "parameterText_50";
            // lblParamRed50
            this.lblParamRed50.Dock = DockStyle.Fill;
            this.lblParamRed50.Name = "lblParamRed50";
            this.lblParamRed50.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed50.ForeColor = Color.Red;
            this.lblParamRed50.Visible = false;
            this.lblParamRed50.Text = "*";
            // label136
            this.label136.Dock = DockStyle.Fill;
            this.label136.Name = "label136";
            this.label136.TextAlign = ContentAlignment.MiddleRight;
            this.label136.Tag = "1183";
            this.label136.Text = "放电过流保护(A)";
            // parameterText_51
            this.parameterText_51.Dock = DockStyle.Fill;
            this.parameterText_51.Name = "parameterText_51";
            // lblParamRed51
            this.lblParamRed51.Dock = DockStyle.Fill;
            this.lblParamRed51.Name = "lblParamRed51";
            this.lblParamRed51.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed51.ForeColor = Color.Red;
            this.lblParamRed51.Visible = false;
            this.lblParamRed51.Text = "*";
            // label141
            this.label141.Dock = DockStyle.Fill;
            this.label141.Name = "label141";
            this.label141.TextAlign = ContentAlignment.MiddleRight;
            this.label141.Tag = "1184";
            this.label141.Text = "充电过流告警(A)";
            // parameterText_52
            this.parameterText_52.Dock = DockStyle.Fill;
            this.parameterText_52.Name = "parameterText_52";
            // lblParamRed52
            this.lblParamRed52.Dock = DockStyle.Fill;
            this.lblParamRed52.Name = "lblParamRed52";
            this.lblParamRed52.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed52.ForeColor = Color.Red;
            this.lblParamRed52.Visible = false;
            this.lblParamRed52.Text = "*";
            // label137
            this.label137.Dock = DockStyle.Fill;
            this.label137.Name = "label137";
            this.label137.TextAlign = ContentAlignment.MiddleRight;
            this.label137.Tag = "1185";
            this.label137.Text = "充电过流保护(A)";
            // parameterText_47
            this.parameterText_47.Dock = DockStyle.Fill;
            this.parameterText_47.Name = "parameterText_47";
            // lblParamRed47
            this.lblParamRed47.Dock = DockStyle.Fill;
            this.lblParamRed47.Name = "lblParamRed47";
            this.lblParamRed47.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed47.ForeColor = Color.Red;
            this.lblParamRed47.Visible = false;
            this.lblParamRed47.Text = "*";
            // label138
            this.label138.Dock = DockStyle.Fill;
            this.label138.Name = "label138";
            this.label138.TextAlign = ContentAlignment.MiddleRight;
            this.label138.Tag = "1186";
            this.label138.Text = "充电过流恢复(A)";
            // parameterText_48
            this.parameterText_48.Dock = DockStyle.Fill;
            this.parameterText_48.Name = "parameterText_48";
            // lblParamRed48
            this.lblParamRed48.Dock = DockStyle.Fill;
            this.lblParamRed48.Name = "lblParamRed48";
            this.lblParamRed48.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed48.ForeColor = Color.Red;
            this.lblParamRed48.Visible = false;
            this.lblParamRed48.Text = "*";
            // label139
            this.label139.Dock = DockStyle.Fill;
            this.label139.Name = "label139";
            this.label139.TextAlign = ContentAlignment.MiddleRight;
            this.label139.Tag = "1187";
            this.label139.Text = "峰值电流(A)";
            // parameterText_49
            this.parameterText_49.Dock = DockStyle.Fill;
            this.parameterText_49.Name = "parameterText_49";
            // lblParamRed49
            this.lblParamRed49.Dock = DockStyle.Fill;
            this.lblParamRed49.Name = "lblParamRed49";
            this.lblParamRed49.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed49.ForeColor = Color.Red;
            this.lblParamRed49.Visible = false;
            this.lblParamRed49.Text = "*";
            // tableLayoutPanel28
            this.tableLayoutPanel28.ColumnCount = 3;
            this.tableLayoutPanel28.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel28.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel28.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel28.RowCount = 7;
            this.tableLayoutPanel28.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel28.Controls.Add(this.label99, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.parameterText_26, 1, 0);
            this.tableLayoutPanel28.Controls.Add(this.lblParamRed26, 2, 0);
            this.tableLayoutPanel28.Controls.Add(this.label98, 0, 1);
            this.tableLayoutPanel28.Controls.Add(this.parameterText_27, 1, 1);
            this.tableLayoutPanel28.Controls.Add(this.lblParamRed27, 2, 1);
            this.tableLayoutPanel28.Controls.Add(this.label103, 0, 2);
            this.tableLayoutPanel28.Controls.Add(this.parameterText_30, 1, 2);
            this.tableLayoutPanel28.Controls.Add(this.lblParamRed30, 2, 2);
            this.tableLayoutPanel28.Controls.Add(this.label102, 0, 3);
            this.tableLayoutPanel28.Controls.Add(this.parameterText_31, 1, 3);
            this.tableLayoutPanel28.Controls.Add(this.lblParamRed31, 2, 3);
            this.tableLayoutPanel28.Controls.Add(this.label101, 0, 4);
            this.tableLayoutPanel28.Controls.Add(this.parameterText_28, 1, 4);
            this.tableLayoutPanel28.Controls.Add(this.lblParamRed28, 2, 4);
            this.tableLayoutPanel28.Controls.Add(this.label100, 0, 5);
            this.tableLayoutPanel28.Controls.Add(this.parameterText_29, 1, 5);
            this.tableLayoutPanel28.Controls.Add(this.lblParamRed29, 2, 5);
            this.tableLayoutPanel28.Controls.Add(this.label97, 0, 6);
            this.tableLayoutPanel28.Controls.Add(this.parameterText_25, 1, 6);
            this.tableLayoutPanel28.Controls.Add(this.lblParamRed25, 2, 6);
            this.tableLayoutPanel28.Dock = DockStyle.Fill;
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            // label99
            this.label99.Dock = DockStyle.Fill;
            this.label99.Name = "label99";
            this.label99.TextAlign = ContentAlignment.MiddleRight;
            this.label99.Tag = "1188";
            this.label99.Text = "MOS单体过压保护电压(V)";
            // parameterText_26
            this.parameterText_26.Dock = DockStyle.Fill;
            this.parameterText_26.Name = "parameterText_26";
            // lblParamRed26
            this.lblParamRed26.Dock = DockStyle.Fill;
            this.lblParamRed26.Name = "lblParamRed26";
            this.lblParamRed26.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed26.ForeColor = Color.Red;
            this.lblParamRed26.Visible = false;
            this.lblParamRed26.Text = "*";
            // label98
            this.label98.Dock = DockStyle.Fill;
            this.label98.Name = "label98";
            this.label98.TextAlign = ContentAlignment.MiddleRight;
            this.label98.Tag = "1189";
            this.label98.Text = "MOS单体过压保护延时";
            // parameterText_27
            this.parameterText_27.Dock = DockStyle.Fill;
            this.parameterText_27.Name = "parameterText_27";
            // lblParamRed27
            this.lblParamRed27.Dock = DockStyle.Fill;
            this.lblParamRed27.Name = "lblParamRed27";
            this.lblParamRed27.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed27.ForeColor = Color.Red;
            this.lblParamRed27.Visible = false;
            this.lblParamRed27.Text = "*";
            // label103
            this.label103.Dock = DockStyle.Fill;
            this.label103.Name = "label103";
            this.label103.TextAlign = ContentAlignment.MiddleRight;
            this.label103.Tag = "1190";
            this.label103.Text = "MOS单体欠压保护电压(V)";
            // parameterText_30
            this.parameterText_30.Dock = DockStyle.Fill;
            this.parameterText_30.Name = "parameterText_30";
            // lblParamRed30
            this.lblParamRed30.Dock = DockStyle.Fill;
            this.lblParamRed30.Name = "lblParamRed30";
            this.lblParamRed30.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed30.ForeColor = Color.Red;
            this.lblParamRed30.Visible = false;
            this.lblParamRed30.Text = "*";
            // label102
            this.label102.Dock = DockStyle.Fill;
            this.label102.Name = "label102";
            this.label102.TextAlign = ContentAlignment.MiddleRight;
            this.label102.Tag = "1191";
            this.label102.Text = "MOS单体欠压保护延时";
            // parameterText_31
            this.parameterText_31.Dock = DockStyle.Fill;
            this.parameterText_31.Name = "parameterText_31";
            // lblParamRed31
            this.lblParamRed31.Dock = DockStyle.Fill;
            this.lblParamRed31.Name = "lblParamRed31";
            this.lblParamRed31.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed31.ForeColor = Color.Red;
            this.lblParamRed31.Visible = false;
            this.lblParamRed31.Text = "*";
            // label101
            this.label101.Dock = DockStyle.Fill;
            this.label101.Name = "label101";
            this.label101.TextAlign = ContentAlignment.MiddleRight;
            this.label101.Tag = "1192";
            this.label101.Text = "MOS总压过压保护电压(V)";
            // parameterText_28
            this.parameterText_28.Dock = DockStyle.Fill;
            this.parameterText_28.Name = "parameterText_28";
            // lblParamRed28
            this.lblParamRed28.Dock = DockStyle.Fill;
            this.lblParamRed28.Name = "lblParamRed28";
            this.lblParamRed28.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed28.ForeColor = Color.Red;
            this.lblParamRed28.Visible = false;
            this.lblParamRed28.Text = "*";
            // label100
            this.label100.Dock = DockStyle.Fill;
            this.label100.Name = "label100";
            this.label100.TextAlign = ContentAlignment.MiddleRight;
            this.label100.Tag = "1193";
            this.label100.Text = "MOS总压过压保护延时";
            // parameterText_29
            this.parameterText_29.Dock = DockStyle.Fill;
            this.parameterText_29.Name = "parameterText_29";
            // lblParamRed29
            this.lblParamRed29.Dock = DockStyle.Fill;
            this.lblParamRed29.Name = "lblParamRed29";
            this.lblParamRed29.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed29.ForeColor = Color.Red;
            this.lblParamRed29.Visible = false;
            this.lblParamRed29.Text = "*";
            // label97
            this.label97.Dock = DockStyle.Fill;
            this.label97.Name = "label97";
            this.label97.TextAlign = ContentAlignment.MiddleRight;
            this.label97.Tag = "1194";
            this.label97.Text = "MOS总压欠压保护电压";
            // parameterText_25
            this.parameterText_25.Dock = DockStyle.Fill;
            this.parameterText_25.Name = "parameterText_25";
            // lblParamRed25
            this.lblParamRed25.Dock = DockStyle.Fill;
            this.lblParamRed25.Name = "lblParamRed25";
            this.lblParamRed25.TextAlign = ContentAlignment.MiddleLeft;
            this.lblParamRed25.ForeColor = Color.Red;
            this.lblParamRed25.Visible = false;
            this.lblParamRed25.Text = "*";
            // lblSysConfigAddr
            this.lblSysConfigAddr.Location = new Point(10, 14);
            this.lblSysConfigAddr.Size = new Size(120, 20);
            this.lblSysConfigAddr.Name = "lblSysConfigAddr";
            this.lblSysConfigAddr.Tag = "1108";
            this.lblSysConfigAddr.Text = "地址";
            // cmbxSysConfigAddr
            this.cmbxSysConfigAddr.Location = new Point(134, 10);
            this.cmbxSysConfigAddr.Size = new Size(60, 20);
            this.cmbxSysConfigAddr.Name = "cmbxSysConfigAddr";
            this.cmbxSysConfigAddr.DropDownStyle = ComboBoxStyle.DropDownList;
            // tbpnlBarcode
            this.tbpnlBarcode.ColumnCount = 3;
            this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tbpnlBarcode.RowCount = 1;
            this.tbpnlBarcode.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbpnlBarcode.Controls.Add(this.label140, 0, 0);
            this.tbpnlBarcode.Controls.Add(this.txtSN, 1, 0);
            this.tbpnlBarcode.Controls.Add(this.btnWriteSn, 2, 0);
            this.tbpnlBarcode.Location = new Point(10, 44);
            this.tbpnlBarcode.Size = new Size(700, 43);
            this.tbpnlBarcode.Name = "tbpnlBarcode";
            // label140
            this.label140.Dock = DockStyle.Fill;
            this.label140.Name = "label140";
            this.label140.TextAlign = ContentAlignment.MiddleLeft;
            this.label140.Tag = "602.2";
            this.label140.Text = "BMS硬件编码";
            // txtSN
            this.txtSN.Dock = DockStyle.Fill;
            this.txtSN.Name = "txtSN";
            this.txtSN.TextChanged += new EventHandler(this.txtSN_TextChanged);
            // btnWriteSn
            this.btnWriteSn.Dock = DockStyle.Fill;
            this.btnWriteSn.Name = "btnWriteSn";
            this.btnWriteSn.Tag = "1136";
            this.btnWriteSn.Text = "写入";
            this.btnWriteSn.Click += new EventHandler(this.btnWriteSn_Click);
            // tbpnlPkSn
            this.tbpnlPkSn.ColumnCount = 4;
            this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tbpnlPkSn.RowCount = 1;
            this.tbpnlPkSn.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbpnlPkSn.Controls.Add(this.lblPkSnLbl, 0, 0);
            this.tbpnlPkSn.Controls.Add(this.txtPkSn, 1, 0);
            this.tbpnlPkSn.Controls.Add(this.btnPkSnRead, 2, 0);
            this.tbpnlPkSn.Controls.Add(this.btnPkSnWrite, 3, 0);
            this.tbpnlPkSn.Location = new Point(10, 92);
            this.tbpnlPkSn.Size = new Size(820, 43);
            this.tbpnlPkSn.Name = "tbpnlPkSn";
            // lblPkSnLbl
            this.lblPkSnLbl.Dock = DockStyle.Fill;
            this.lblPkSnLbl.Name = "lblPkSnLbl";
            this.lblPkSnLbl.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPkSnLbl.Tag = "602.3";
            this.lblPkSnLbl.Text = "电池箱体编码";
            // txtPkSn
            this.txtPkSn.Dock = DockStyle.Fill;
            this.txtPkSn.Name = "txtPkSn";
            this.txtPkSn.TextChanged += new EventHandler(this.txtPkSn_TextChanged);
            // btnPkSnRead
            this.btnPkSnRead.Dock = DockStyle.Fill;
            this.btnPkSnRead.Name = "btnPkSnRead";
            this.btnPkSnRead.Tag = "1135";
            this.btnPkSnRead.Text = "读取";
            this.btnPkSnRead.Click += new EventHandler(this.btnPkSnRead_Click);
            // btnPkSnWrite
            this.btnPkSnWrite.Dock = DockStyle.Fill;
            this.btnPkSnWrite.Name = "btnPkSnWrite";
            this.btnPkSnWrite.Tag = "1136";
            this.btnPkSnWrite.Text = "写入";
            this.btnPkSnWrite.Click += new EventHandler(this.btnPkSnWrite_Click);
            // tableLayoutPanel14
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.lblStartCurrent, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.cmbxStartCurrent, 1, 0);
            this.tableLayoutPanel14.Location = new Point(10, 144);
            this.tableLayoutPanel14.Size = new Size(400, 30);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // lblStartCurrent
            this.lblStartCurrent.Dock = DockStyle.Fill;
            this.lblStartCurrent.Name = "lblStartCurrent";
            this.lblStartCurrent.TextAlign = ContentAlignment.MiddleLeft;
            this.lblStartCurrent.Tag = "1195";
            this.lblStartCurrent.Text = "启动电流";
            // cmbxStartCurrent
            this.cmbxStartCurrent.Dock = DockStyle.Fill;
            this.cmbxStartCurrent.Name = "cmbxStartCurrent";
            // groupBox1
            this.groupBox1.Controls.Add(this.lb_AdminPwd);
            this.groupBox1.Controls.Add(this.txt_AdminPwd);
            this.groupBox1.Controls.Add(this.btn_ModifyPwd);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.button43);
            this.groupBox1.Location = new Point(10, 184);
            this.groupBox1.Size = new Size(700, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Tag = "1196";
            this.groupBox1.Text = "管理员";
            // lb_AdminPwd
            this.lb_AdminPwd.Location = new Point(10, 28);
            this.lb_AdminPwd.Size = new Size(110, 20);
            this.lb_AdminPwd.Name = "lb_AdminPwd";
            this.lb_AdminPwd.Tag = "1197";
            this.lb_AdminPwd.Text = "密码";
            // txt_AdminPwd
            this.txt_AdminPwd.Location = new Point(124, 24);
            this.txt_AdminPwd.Size = new Size(200, 20);
            this.txt_AdminPwd.Name = "txt_AdminPwd";
            this.txt_AdminPwd.PasswordChar = '*';
            this.txt_AdminPwd.TextChanged += new EventHandler(this.txt_AdminPwd_TextChanged);
            // btn_ModifyPwd
            this.btn_ModifyPwd.Location = new Point(334, 20);
            this.btn_ModifyPwd.Size = new Size(140, 28);
            this.btn_ModifyPwd.Name = "btn_ModifyPwd";
            this.btn_ModifyPwd.Tag = "1198";
            this.btn_ModifyPwd.Text = "修改密码";
            this.btn_ModifyPwd.Click += new EventHandler(this.btn_ModifyPwd_Click);
            // button6
            this.button6.Location = new Point(124, 56);
            this.button6.Size = new Size(100, 28);
            this.button6.Name = "button6";
            this.button6.Visible = false;
            // button43
            this.button43.Location = new Point(230, 56);
            this.button43.Size = new Size(100, 28);
            this.button43.Name = "button43";
            this.button43.Visible = false;
            // lstVwStore
            this.lstVwStore.Dock = DockStyle.Fill;
            this.lstVwStore.Name = "lstVwStore";
            // tbpnlStore
            this.tbpnlStore.ColumnCount = 9;
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbpnlStore.RowCount = 1;
            this.tbpnlStore.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbpnlStore.Controls.Add(this.lblStoreAddr, 0, 0);
            this.tbpnlStore.Controls.Add(this.cmbxStoreAddr, 1, 0);
            this.tbpnlStore.Controls.Add(this.btnReadStore, 2, 0);
            this.tbpnlStore.Controls.Add(this.btnSaveStore, 3, 0);
            this.tbpnlStore.Controls.Add(this.label144, 4, 0);
            this.tbpnlStore.Controls.Add(this.lblBmsTime, 5, 0);
            this.tbpnlStore.Controls.Add(this.btnReadBmsTime, 6, 0);
            this.tbpnlStore.Controls.Add(this.btnWriteBmsTime, 7, 0);
            this.tbpnlStore.Dock = DockStyle.Top;
            this.tbpnlStore.Size = new Size(200, 36);
            this.tbpnlStore.Name = "tbpnlStore";
            // lblStoreAddr
            this.lblStoreAddr.Dock = DockStyle.Fill;
            this.lblStoreAddr.Name = "lblStoreAddr";
            this.lblStoreAddr.TextAlign = ContentAlignment.MiddleRight;
            this.lblStoreAddr.Tag = "1108";
            this.lblStoreAddr.Text = "地址";
            // cmbxStoreAddr
            this.cmbxStoreAddr.Dock = DockStyle.Fill;
            this.cmbxStoreAddr.Name = "cmbxStoreAddr";
            this.cmbxStoreAddr.DropDownStyle = ComboBoxStyle.DropDownList;
            // btnReadStore
            this.btnReadStore.Dock = DockStyle.Fill;
            this.btnReadStore.Name = "btnReadStore";
            this.btnReadStore.Tag = "1199";
            this.btnReadStore.Text = "读取记录";
            // btnSaveStore
            this.btnSaveStore.Dock = DockStyle.Fill;
            this.btnSaveStore.Name = "btnSaveStore";
            this.btnSaveStore.Tag = "1131";
            this.btnSaveStore.Text = "保存到Excel";
            // label144
            this.label144.Dock = DockStyle.Fill;
            this.label144.Name = "label144";
            this.label144.TextAlign = ContentAlignment.MiddleRight;
            this.label144.Tag = "1200";
            this.label144.Text = "BMS时间";
            // lblBmsTime
            this.lblBmsTime.Dock = DockStyle.Fill;
            this.lblBmsTime.Name = "lblBmsTime";
            this.lblBmsTime.BorderStyle = BorderStyle.Fixed3D;
            this.lblBmsTime.TextAlign = ContentAlignment.MiddleCenter;
            // btnReadBmsTime
            this.btnReadBmsTime.Dock = DockStyle.Fill;
            this.btnReadBmsTime.Name = "btnReadBmsTime";
            this.btnReadBmsTime.Tag = "1201";
            this.btnReadBmsTime.Text = "读取时间";
            this.btnReadBmsTime.Click += new EventHandler(this.btnReadBmsTime_Click);
            // btnWriteBmsTime
            this.btnWriteBmsTime.Dock = DockStyle.Fill;
            this.btnWriteBmsTime.Name = "btnWriteBmsTime";
            this.btnWriteBmsTime.Tag = "1202";
            this.btnWriteBmsTime.Text = "设为电脑时间";
            this.btnWriteBmsTime.Click += new EventHandler(this.btnWriteBmsTime_Click);
            // FrmMain
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.tableLayoutPanelOut);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Form1_Load);
            this.tbpnlStore.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tbpnlPkSn.ResumeLayout(false);
            this.tbpnlBarcode.ResumeLayout(false);
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel27.ResumeLayout(false);
            this.tableLayoutPanel26.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel25.ResumeLayout(false);
            this.tableLayoutPanel24.ResumeLayout(false);
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tbpnlParamsButtons.ResumeLayout(false);
            this.tableLayoutPanelParamsAll.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpbxAlarmStatus.ResumeLayout(false);
            this.grpbxSystemStaus.ResumeLayout(false);
            this.tbpnTemp.ResumeLayout(false);
            this.grpbxTempInfo.ResumeLayout(false);
            this.tbpnVolt.ResumeLayout(false);
            this.grpbxVol.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.pnlProgressBar.ResumeLayout(false);
            this.tlpnComm.ResumeLayout(false);
            this.grpbxSerialPort.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tbPageStore.ResumeLayout(false);
            this.tabpgSysConfig.ResumeLayout(false);
            this.tabpgParamsSetting.ResumeLayout(false);
            this.tbPageExportHistory.ResumeLayout(false);
            this.tab_RealTimeData.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tbpnlBottom.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanelOut.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
