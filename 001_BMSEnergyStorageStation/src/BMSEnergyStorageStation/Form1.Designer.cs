using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BMS_CANBUS;
using DevComponents.DotNetBar.Controls;

namespace BMSEnergyStorageStation
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 打开数据保存路径（实时数据页）
        /// </summary>
        private Label lblOpenDir;

        /// <summary>
        /// The controls the window's code uses, in plain grids: each grid's controls fill its cells
        /// row by row. A numeric Tag is the language id of the caption (LanguagePack.LanguageShowToUi).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bms_SerialPort = new SerialPort(this.components);
            this.SuspendLayout();

            #region 监控页
            this.cmbPort = Named(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 }, "cmbPort");
            this.cmbBaudRate = Named(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 }, "cmbBaudRate");
            this.cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.btnOpenOrClose = Named(new Button { BackColor = Color.FromArgb(192, 64, 0), AutoSize = true }, "btnOpenOrClose");
            this.btnListen = Named(new Button { BackColor = Color.FromArgb(192, 64, 0), AutoSize = true }, "btnListen");
            this.chkAutopolling = Named(new CheckBox { AutoSize = true }, "chkAutopolling", 1501);
            this.cmbxPollingCount = Named(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120, Enabled = false }, "cmbxPollingCount");
            this.cmbxControllerAddress = Named(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 }, "cmbxControllerAddress");
            this.label1 = Named(new Label(), "label1");
            this.label2 = Named(new Label(), "label2");
            this.label12 = Named(new Label(), "label12");
            this.tbpnlPort = Grid(new TableLayoutPanel(), "tbpnlPort", 2, this.label1, this.cmbPort, this.label2, this.cmbBaudRate,
                this.btnOpenOrClose, this.btnListen, this.chkAutopolling, this.cmbxPollingCount, this.label12, this.cmbxControllerAddress);
            this.grpbxSerialPort = Group(new GroupBox(), "grpbxSerialPort", null, this.tbpnlPort);

            this.btnPack1 = PackButton(1); this.btnPack2 = PackButton(2); this.btnPack3 = PackButton(3);
            this.btnPack4 = PackButton(4); this.btnPack5 = PackButton(5); this.btnPack6 = PackButton(6);
            this.btnPack7 = PackButton(7); this.btnPack8 = PackButton(8); this.btnPack9 = PackButton(9);
            this.btnPack10 = PackButton(10); this.btnPack11 = PackButton(11); this.btnPack12 = PackButton(12);
            this.btnPack13 = PackButton(13); this.btnPack14 = PackButton(14); this.btnPack15 = PackButton(15);
            this.tableLayoutPanel35 = Grid(new TableLayoutPanel(), "tableLayoutPanel35", 5, this.btnPack1, this.btnPack2, this.btnPack3,
                this.btnPack4, this.btnPack5, this.btnPack6, this.btnPack7, this.btnPack8, this.btnPack9, this.btnPack10, this.btnPack11,
                this.btnPack12, this.btnPack13, this.btnPack14, this.btnPack15);

            this.lblCharge = Named(new Label { ForeColor = SystemColors.ControlDarkDark }, "lblCharge", 1502);
            this.lblDisCharge = Named(new Label { ForeColor = SystemColors.ControlDarkDark }, "lblDisCharge", 1503);
            this.lblLimit = Named(new Label { ForeColor = SystemColors.ControlDarkDark }, "lblLimit", 1504);
            this.lblChargeMos = Named(new Label { ForeColor = SystemColors.ControlDarkDark }, "lblChargeMos", 1505);
            this.lblDisChargeMos = Named(new Label { ForeColor = SystemColors.ControlDarkDark }, "lblDisChargeMos", 1506);
            this.lblHeater = Named(new Label { ForeColor = SystemColors.ControlDarkDark }, "lblHeater", 1507);
            this.tableLayoutPanel1 = Grid(new TableLayoutPanel(), "tableLayoutPanel1", 3, this.lblCharge, this.lblDisCharge, this.lblLimit,
                this.lblChargeMos, this.lblDisChargeMos, this.lblHeater);
            this.grpbxSystemStaus = Group(new GroupBox(), "grpbxSystemStaus", null, this.tableLayoutPanel1);

            this.label162 = Named(new Label(), "label162", 1512);
            this.btnCharMosOn = Named(new Button(), "btnCharMosOn", 599);
            this.btnCharMosOff = Named(new Button(), "btnCharMosOff", 600);
            this.label163 = Named(new Label(), "label163", 1513);
            this.btnDisCharMosOn = Named(new Button(), "btnDisCharMosOn", 599);
            this.btnDisCharMosOff = Named(new Button(), "btnDisCharMosOff", 600);
            this.label165 = Named(new Label(), "label165", 1514);
            this.btnAudioOn = Named(new Button(), "btnAudioOn", 599);
            this.btnAudioOff = Named(new Button(), "btnAudioOff", 600);
            this.label166 = Named(new Label(), "label166", 1515);
            this.btnLimitOn = Named(new Button(), "btnLimitOn", 599);
            this.btnLimitOff = Named(new Button(), "btnLimitOff", 600);
            this.label167 = Named(new Label(), "label167", 1516);
            this.btnSleep = Named(new Button(), "btnSleep", 1516);
            this.tableLayoutPanel6 = Grid(new TableLayoutPanel(), "tableLayoutPanel6", 3, this.label162, this.btnCharMosOn, this.btnCharMosOff,
                this.label163, this.btnDisCharMosOn, this.btnDisCharMosOff, this.label165, this.btnAudioOn, this.btnAudioOff,
                this.label166, this.btnLimitOn, this.btnLimitOff, this.label167, this.btnSleep);
            this.grpSwicthControl = Group(new GroupBox(), "grpSwicthControl", null, this.tableLayoutPanel6);

            this.tableLayoutPanelLeft = Grid(new TableLayoutPanel(), "tableLayoutPanelLeft", 1, this.grpbxSerialPort, this.tableLayoutPanel35,
                this.grpbxSystemStaus, this.grpSwicthControl);

            this.label54 = Named(new Label(), "label54", 604);
            this.txtVolt = Named(new TextBox { ReadOnly = true }, "txtVolt");
            this.label55 = Named(new Label(), "label55", 603);
            this.txtCurrent = Named(new TextBox { ReadOnly = true }, "txtCurrent");
            this.label56 = Named(new Label(), "label56", 606.1);
            this.txtSOC = Named(new TextBox { ReadOnly = true }, "txtSOC");
            this.label3 = Named(new Label(), "label3", 1508);
            this.txtSoh = Named(new TextBox { ReadOnly = true }, "txtSoh");
            this.label51 = Named(new Label(), "label51", 1509);
            this.txtRemaining = Named(new TextBox { ReadOnly = true }, "txtRemaining");
            this.label47 = Named(new Label(), "label47", 1510);
            this.txtFull = Named(new TextBox { ReadOnly = true }, "txtFull");
            this.label49 = Named(new Label(), "label49");
            this.txtCycle = Named(new TextBox { ReadOnly = true }, "txtCycle");
            this.tableLayoutPanel5 = Grid(new TableLayoutPanel(), "tableLayoutPanel5", 4, this.label54, this.txtVolt, this.label55, this.txtCurrent,
                this.label56, this.txtSOC, this.label3, this.txtSoh, this.label51, this.txtRemaining, this.label47, this.txtFull,
                this.label49, this.txtCycle);

            this.tbpnVolt = Grid(new TableLayoutPanel(), "tbpnVolt", 12);
            for (int i = 1; i <= 16; i++)
            {
                var cell = Named(new Label(), "lblVoltCell" + i, null, i.ToString());
                var box = Named(new TextBox { ReadOnly = true, Width = 60 }, "cell_TextBox" + i);
                var balance = Named(new Label { Visible = false }, "lblBalance" + i, 599);
                this.tbpnVolt.Controls.AddRange(new Control[] { cell, box, balance });
                SetField("lblVoltCell" + i, cell);
                SetField("cell_TextBox" + i, box);
                SetField("lblBalance" + i, balance);
            }
            this.lblMaxVolCell = Named(new Label(), "lblMaxVolCell", 607);
            this.lblMaxV = Named(new Label(), "lblMaxV");
            this.lblMaxVolCellNo = Named(new Label(), "lblMaxVolCellNo");
            this.lblMinVolCell = Named(new Label(), "lblMinVolCell", 608);
            this.lblMinV = Named(new Label(), "lblMinV");
            this.lblMinVolCellNo = Named(new Label(), "lblMinVolCellNo");
            this.tableLayoutPanel2 = Grid(new TableLayoutPanel(), "tableLayoutPanel2", 6, this.lblMaxVolCell, this.lblMaxV, this.lblMaxVolCellNo,
                this.lblMinVolCell, this.lblMinV, this.lblMinVolCellNo);
            this.grpbxVol = Group(new GroupBox(), "grpbxVol", 612, Grid(new TableLayoutPanel(), "tableLayoutPanelVolAll", 1, this.tbpnVolt, this.tableLayoutPanel2));

            this.tbpnTemp = Grid(new TableLayoutPanel(), "tbpnTemp", 4);
            for (int i = 1; i <= 4; i++)
            {
                var name = Named(new Label(), "lblTemp" + i, null, i.ToString());
                var box = Named(new TextBox { ReadOnly = true, Width = 60 }, "temp_TextBox" + i);
                this.tbpnTemp.Controls.AddRange(new Control[] { name, box });
                SetField("lblTemp" + i, name);
                SetField("temp_TextBox" + i, box);
            }
            this.lblTempMos = Named(new Label(), "lblTempMos", 1511);
            this.temp_MOS = Named(new TextBox { ReadOnly = true, Width = 60 }, "temp_MOS");
            this.lblTempEnv = Named(new Label(), "lblTempEnv", 647);
            this.temp_Env = Named(new TextBox { ReadOnly = true, Width = 60 }, "temp_Env");
            this.tbpnTemp.Controls.AddRange(new Control[] { this.lblTempMos, this.temp_MOS, this.lblTempEnv, this.temp_Env });
            this.grpbxTempInfo = Group(new GroupBox(), "grpbxTempInfo", 628, this.tbpnTemp);

            this.txtWarnig = Named(new TextBox { ReadOnly = true, Width = 500 }, "txtWarnig");
            this.txtProtected = Named(new TextBox { ReadOnly = true, Width = 500 }, "txtProtected");
            this.txtFault = Named(new TextBox { ReadOnly = true, Width = 500 }, "txtFault");
            this.grpbxAlarmStatus = Group(new GroupBox(), "grpbxAlarmStatus", 609, this.txtWarnig);
            this.grpbxProtectStatus = Group(new GroupBox(), "grpbxProtectStatus", 610, this.txtProtected);
            this.grpbxFaultStatus = Group(new GroupBox(), "grpbxFaultStatus", 611, this.txtFault);

            this.tableLayoutPanelRight = Grid(new TableLayoutPanel(), "tableLayoutPanelRight", 1, this.tableLayoutPanel5, this.grpbxVol,
                this.grpbxTempInfo, this.grpbxAlarmStatus, this.grpbxProtectStatus, this.grpbxFaultStatus);
            this.tableLayoutPanelAll = Grid(new TableLayoutPanel(), "tableLayoutPanelAll", 2, this.tableLayoutPanelLeft, this.tableLayoutPanelRight);
            this.tabPage1 = Page(new TabPage(), "tabPage1", null, this.tableLayoutPanelAll);
            #endregion

            #region 实时数据页
            this.chk_DisPlayRealTimeData = Named(new CheckBox { Checked = true, AutoSize = true }, "chk_DisPlayRealTimeData");
            this.chk_AutoSave = Named(new CheckBox { Checked = true, AutoSize = true }, "chk_AutoSave", 1518);
            this.btn_SaveRealTimeData = Named(new Button { AutoSize = true }, "btn_SaveRealTimeData");
            this.btn_ClearRealTimeData = Named(new Button { AutoSize = true }, "btn_ClearRealTimeData");
            this.lblHasRecordCount = Named(new Label(), "lblHasRecordCount", null, "(0)");
            this.lblOpenDir = Named(new Label { ForeColor = Color.Blue, Cursor = Cursors.Hand }, "lblOpenDir", 1519);
            this.lbpnlRealData = Grid(new TableLayoutPanel(), "lbpnlRealData", 6, this.chk_DisPlayRealTimeData, this.chk_AutoSave,
                this.lblHasRecordCount, this.btn_SaveRealTimeData, this.btn_ClearRealTimeData, this.lblOpenDir);
            this.lbpnlRealData.Dock = DockStyle.Top;
            this.lstVwRealDatas = Named(new ListViewNf
            {
                Dock = DockStyle.Fill, FullRowSelect = true, GridLines = true, HideSelection = false, MultiSelect = false,
                HeaderStyle = ColumnHeaderStyle.Nonclickable, View = View.Details, UseCompatibleStateImageBehavior = false
            }, "lstVwRealDatas");
            this.tab_RealTimeData = Page(new TabPage(), "tab_RealTimeData", 1517, this.lstVwRealDatas, this.lbpnlRealData);
            #endregion

            #region 参数设置页
            this.tableLayoutPanel19 = ParamGrid("tableLayoutPanel19", new[] { 1, 2, 3, 4 }, new[] { 93, 94, 95, 187 });
            this.tableLayoutPanel20 = ParamGrid("tableLayoutPanel20", new[] { 5, 6, 7, 8 }, new[] { 189, 190, 191, 188 });
            this.tableLayoutPanel21 = ParamGrid("tableLayoutPanel21", new[] { 9, 10, 11, 12 }, new[] { 193, 194, 195, 192 });
            this.tableLayoutPanel22 = ParamGrid("tableLayoutPanel22", new[] { 13, 14, 15, 16 }, new[] { 197, 198, 199, 196 });
            this.tableLayoutPanel23 = ParamGrid("tableLayoutPanel23", new[] { 17, 18, 19 }, new[] { 109, 110, 111 });
            this.tableLayoutPanel25 = ParamGrid("tableLayoutPanel25", new[] { 20, 21, 22, 23, 24, 25 }, new[] { 105, 106, 107, 104, 96, 97 });
            this.tableLayoutPanel27 = ParamGrid("tableLayoutPanel27", new[] { 26, 27, 28, 29, 32, 33, 34, 35, 36, 37 },
                new[] { 99, 98, 101, 100, 108, 112, 113, 114, 115, 116 });
            this.tableLayoutPanel28 = ParamGrid("tableLayoutPanel28", new[] { 30, 31, 38, 39, 40, 41, 42, 43, 53 },
                new[] { 103, 102, 120, 121, 122, 117, 118, 119, 214 });
            this.tableLayoutPanel24 = ParamGrid("tableLayoutPanel24", new[] { 44, 45, 46 }, new[] { 206, 207, 208 });
            this.tableLayoutPanel26 = ParamGrid("tableLayoutPanel26", new[] { 47, 48, 49, 50, 51, 52 }, new[] { 137, 138, 139, 135, 136, 141 });
            // 54..61：寄存器 0x71..0x78，标签文字取自本语言范围
            this.tableLayoutPanel12 = ParamGrid("tableLayoutPanel12", new[] { 54, 55, 56, 57, 58, 59, 60, 61 }, new[] { 6, 7, 8, 9, 15, 16, 17, 18 }, 1520);
            this.tableLayoutPanelParamsAll = Grid(new TableLayoutPanel(), "tableLayoutPanelParamsAll", 3, this.tableLayoutPanel19, this.tableLayoutPanel20,
                this.tableLayoutPanel21, this.tableLayoutPanel22, this.tableLayoutPanel23, this.tableLayoutPanel25, this.tableLayoutPanel27,
                this.tableLayoutPanel28, this.tableLayoutPanel24, this.tableLayoutPanel26, this.tableLayoutPanel12);

            this.lblParamsAddr = Named(new Label(), "lblParamsAddr", 602);
            this.cmbxParamsAddr = Named(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 }, "cmbxParamsAddr");
            this.btnReadParams = Named(new Button { AutoSize = true }, "btnReadParams", 1528);
            this.btnWriteParams = Named(new Button { AutoSize = true }, "btnWriteParams", 1529);
            this.btnImportParams = Named(new Button { AutoSize = true }, "btnImportParams", 1530);
            this.btnExportParams = Named(new Button { AutoSize = true }, "btnExportParams", 1531);
            this.btnResetParams = Named(new Button { AutoSize = true }, "btnResetParams", 1536);
            this.tbpnlParamsButtons = Grid(new TableLayoutPanel(), "tbpnlParamsButtons", 7, this.lblParamsAddr, this.cmbxParamsAddr,
                this.btnReadParams, this.btnWriteParams, this.btnImportParams, this.btnExportParams, this.btnResetParams);

            this.label58 = Named(new Label(), "label58");
            this.txt_AdminPwd = Named(new TextBox { PasswordChar = '*', Width = 120 }, "txt_AdminPwd");
            this.btn_ModifyPwd = Named(new Button { AutoSize = true }, "btn_ModifyPwd");
            this.tableLayoutPanel3 = Grid(new TableLayoutPanel(), "tableLayoutPanel3", 3, this.label58, this.txt_AdminPwd, this.btn_ModifyPwd);
            this.groupBox1 = Group(new GroupBox(), "groupBox1", null, this.tableLayoutPanel3);
            this.tabpgParamsSetting = Page(new TabPage { AutoScroll = true }, "tabpgParamsSetting", null,
                Grid(new TableLayoutPanel(), "tableLayoutPanelParamPage", 1, this.tbpnlParamsButtons, this.tableLayoutPanelParamsAll, this.groupBox1));
            #endregion

            #region 系统配置页
            this.lblSysConfigAddr = Named(new Label(), "lblSysConfigAddr", 602);
            this.cmbxSysConfigAddr = Named(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 }, "cmbxSysConfigAddr");
            this.tableLayoutPanel7 = Grid(new TableLayoutPanel(), "tableLayoutPanel7", 2, this.lblSysConfigAddr, this.cmbxSysConfigAddr);

            this.lblDes = Named(new Label(), "lblDes", 1533);
            this.txtDes = Named(new TextBox { Width = 100 }, "txtDes");
            this.lblDesignMsg = Named(new Label { ForeColor = Color.Red, Visible = false }, "lblDesignMsg");
            this.lblRemain = Named(new Label(), "lblRemain", 1509);
            this.txtRemain = Named(new TextBox { Width = 100 }, "txtRemain");
            this.lblRemainMsg = Named(new Label { ForeColor = Color.Red, Visible = false }, "lblRemainMsg");
            this.lblFullCap = Named(new Label(), "lblFullCap", 1510);
            this.txtFullCap = Named(new TextBox { Width = 100 }, "txtFullCap");
            this.lblFullMsg = Named(new Label { ForeColor = Color.Red, Visible = false }, "lblFullMsg");
            this.btn_ReadBatteryCapacity = Named(new Button { AutoSize = true }, "btn_ReadBatteryCapacity");
            this.button41 = Named(new Button { AutoSize = true }, "button41");
            this.tableLayoutPanel16 = Grid(new TableLayoutPanel(), "tableLayoutPanel16", 3, this.lblDes, this.txtDes, this.lblDesignMsg,
                this.lblRemain, this.txtRemain, this.lblRemainMsg, this.lblFullCap, this.txtFullCap, this.lblFullMsg,
                this.btn_ReadBatteryCapacity, this.button41);
            this.groupBox29 = Group(new GroupBox(), "groupBox29", null, this.tableLayoutPanel16);

            this.label144 = Named(new Label(), "label144", 602.2);
            this.txtSN = Named(new TextBox { Width = 200 }, "txtSN");
            this.btnWriteSn = Named(new Button { AutoSize = true }, "btnWriteSn", 1529);
            this.tableLayoutPanel18 = Grid(new TableLayoutPanel(), "tableLayoutPanel18", 3, this.label144, this.txtSN, this.btnWriteSn);
            this.groupBox34 = Group(new GroupBox(), "groupBox34", null, this.tableLayoutPanel18);

            // LoadParamsToForm 在此面板中查找 cmbxStartCurrent（本窗体没有它的读写按钮）
            this.cmbxStartCurrent = Named(new ComboBox(), "cmbxStartCurrent");
            this.tableLayoutPanel14 = Grid(new TableLayoutPanel { Visible = false }, "tableLayoutPanel14", 1, this.cmbxStartCurrent);

            this.tbpnlSysConfigAll = Grid(new TableLayoutPanel(), "tbpnlSysConfigAll", 1, this.tableLayoutPanel7, this.groupBox29,
                this.groupBox34, this.tableLayoutPanel14);
            this.tabpgSysConfig = Page(new TabPage(), "tabpgSysConfig", 1532, this.tbpnlSysConfigAll);
            #endregion

            #region 历史数据页、语言页
            this.lstTableNames = Named(new ListBox { Dock = DockStyle.Fill }, "lstTableNames");
            this.btnExportHistory = Named(new Button { Dock = DockStyle.Bottom }, "btnExportHistory", 1531);
            this.tbPageExportHistory = Page(new TabPage(), "tbPageExportHistory", 1534, this.lstTableNames, this.btnExportHistory);
            this.tabPage2 = Page(new TabPage(), "tabPage2", 1535);
            #endregion

            this.tabControl1 = Named(new TabControl { Dock = DockStyle.Fill }, "tabControl1");
            this.tabControl1.TabPages.AddRange(new[] { this.tabPage1, this.tab_RealTimeData, this.tabpgParamsSetting, this.tabpgSysConfig,
                this.tbPageExportHistory, this.tabPage2 });

            #region 状态栏
            this.lblUSB = Named(new Label(), "lblUSB");
            this.pgbarDoing = Named(new ProgressBarX { Width = 200, Maximum = 10, Step = 1 }, "pgbarDoing");
            this.pnlProgressBar = Grid(new TableLayoutPanel(), "pnlProgressBar", 1, this.pgbarDoing);
            this.lblcomm = Named(new Label(), "lblcomm");
            this.tlpnComm = Grid(new TableLayoutPanel(), "tlpnComm", 1, this.lblcomm);
            this.lblVersionlbl = Named(new Label(), "lblVersionlbl", 602.1);
            this.lblVersion = Named(new Label(), "lblVersion");
            this.label13 = Named(new Label(), "label13");
            this.lblBarcode = Named(new Label(), "lblBarcode");
            this.timeLabel = Named(new Label(), "timeLabel");
            this.tbpnlBottom = Grid(new TableLayoutPanel(), "tbpnlBottom", 8, this.lblUSB, this.pnlProgressBar, this.tlpnComm,
                this.lblVersionlbl, this.lblVersion, this.label13, this.lblBarcode, this.timeLabel);
            this.tbpnlBottom.Dock = DockStyle.Bottom;
            #endregion

            #region 事件
            this.Load += new System.EventHandler(this.Form1_Load);
            this.btnOpenOrClose.Click += new System.EventHandler(this.btnOpenCloseSerialPort_Click);
            this.btnListen.Click += new System.EventHandler(this.btnStartOrStopListen_Click);
            this.cmbBaudRate.SelectedValueChanged += new System.EventHandler(this.cmbBaudRate_SelectedValueChanged);
            this.chkAutopolling.CheckedChanged += new System.EventHandler(this.chkAutopolling_CheckedChanged);
            this.cmbxPollingCount.SelectedIndexChanged += new System.EventHandler(this.cmbxPollingCount_SelectedIndexChanged);
            this.cmbxControllerAddress.SelectedIndexChanged += new System.EventHandler(this.cmbxControllerAddress_SelectedIndexChanged);
            foreach (Control pack in this.tableLayoutPanel35.Controls)
            {
                pack.Click += new System.EventHandler(this.btnPack_Click);
            }
            this.btnCharMosOn.Click += new System.EventHandler(this.button2_Click);
            this.btnCharMosOff.Click += new System.EventHandler(this.button22_Click);
            this.btnDisCharMosOn.Click += new System.EventHandler(this.button3_Click);
            this.btnDisCharMosOff.Click += new System.EventHandler(this.button42_Click);
            this.btnAudioOn.Click += new System.EventHandler(this.button5_Click);
            this.btnAudioOff.Click += new System.EventHandler(this.button23_Click);
            this.btnLimitOn.Click += new System.EventHandler(this.button6_Click);
            this.btnLimitOff.Click += new System.EventHandler(this.button43_Click);
            this.btnSleep.Click += new System.EventHandler(this.button7_Click);
            this.chk_DisPlayRealTimeData.CheckedChanged += new System.EventHandler(this.chk_DisPlayRealTimeData_CheckedChanged);
            this.chk_AutoSave.CheckedChanged += new System.EventHandler(this.chk_AutoSave_CheckedChanged);
            this.btn_SaveRealTimeData.Click += new System.EventHandler(this.btn_SaveRealTimeData_Click);
            this.btn_ClearRealTimeData.Click += new System.EventHandler(this.btn_ClearRealTimeData_Click);
            this.lblOpenDir.Click += new System.EventHandler(this.lblOpenDir_Click);
            this.txt_AdminPwd.TextChanged += new System.EventHandler(this.txt_AdminPwd_TextChanged);
            this.btn_ModifyPwd.Click += new System.EventHandler(this.btn_ModifyPwd_Click);
            this.btn_ReadBatteryCapacity.Click += new System.EventHandler(this.btn_ReadBatteryCapacity_Click);
            this.button41.Click += new System.EventHandler(this.button41_Click);
            this.txtSN.TextChanged += new System.EventHandler(this.txtSN_TextChanged);
            this.btnWriteSn.Click += new System.EventHandler(this.btnWriteSn_Click);
            this.lstTableNames.DoubleClick += new System.EventHandler(this.lstTableNames_DoubleClick);
            this.btnExportHistory.Click += new System.EventHandler(this.btnExportHistory_Click);
            this.tabControl1.Selecting += new TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.timeLabel.DoubleClick += new System.EventHandler(this.timeLabel_DoubleClick);
            #endregion

            this.Name = "Form1";
            this.ClientSize = new Size(1280, 860);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tbpnlBottom);
            this.ResumeLayout(false);
        }

        private static T Named<T>(T control, string name, object tag = null, string text = null) where T : Control
        {
            control.Name = name;
            control.Tag = tag;
            if (text != null) control.Text = text;
            if (control is Label) control.AutoSize = true;
            return control;
        }

        private static TableLayoutPanel Grid(TableLayoutPanel panel, string name, int columns, params Control[] controls)
        {
            panel.Name = name;
            panel.ColumnCount = columns;
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Controls.AddRange(controls);
            return panel;
        }

        private static GroupBox Group(GroupBox box, string name, object tag, Control content)
        {
            Named(box, name, tag);
            box.AutoSize = true;
            box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            content.Location = new Point(6, 20);
            box.Controls.Add(content);
            return box;
        }

        private static TabPage Page(TabPage page, string name, object tag, params Control[] controls)
        {
            Named(page, name, tag);
            page.Controls.AddRange(controls);
            return page;
        }

        private Button PackButton(int packNo)
        {
            return Named(new Button { Width = 40, BackColor = Color.Gainsboro, ForeColor = Color.Gray }, "btnPack" + packNo, null, packNo.ToString());
        }

        /// <summary>
        /// One row per parameter: its label (labelNN), parameterText_N and its red mark lblParamRedN.
        /// With firstTag the labels take the language ids firstTag, firstTag + 1, ... as captions.
        /// </summary>
        private TableLayoutPanel ParamGrid(string name, int[] numbers, int[] labels, int firstTag = 0)
        {
            var grid = Grid(new TableLayoutPanel(), name, 3);
            for (int i = 0; i < numbers.Length; i++)
            {
                var label = Named(new Label(), "label" + labels[i], firstTag > 0 ? (object)(firstTag + i) : null);
                var combo = Named(new ComboBox { Width = 100 }, "parameterText_" + numbers[i]);
                var red = Named(new Label { ForeColor = Color.Red, Visible = false }, "lblParamRed" + numbers[i], null, "*");
                grid.Controls.AddRange(new Control[] { label, combo, red });
                SetField(label.Name, label);
                SetField(combo.Name, combo);
                SetField(red.Name, red);
            }
            return grid;
        }

        private void SetField(string name, Control control) =>
            GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this, control);
    }
}
