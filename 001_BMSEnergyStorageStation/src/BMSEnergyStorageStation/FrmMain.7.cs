/*
 * Partial main-window logic for several pages: grid export to Excel, UI language switching,
 * polling-count changes, wiring for the parameter and store pages, admin password gating,
 * history-table export, serial-number writes and BMS clock sync. Short confirmation popups are
 * queued on the thread pool, where ShowWaiting, a one-second pause and CloseWaiting run, and the
 * caller then sleeps 1 ms. Language reloads also run on a pool thread and share
 * _isChangingLanguage and the _recEntityQue queue with other members. Serial numbers, the clock
 * and reads go through ManualRegisters_Write and ManualRegisters_Read. The target address is
 * always the selected combo-box index plus one, so index 0 means address 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BMS_CANBUS.Agreements;
using BMSEnergyStorageStation.Model;
using DevComponents.DotNetBar;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace BMSEnergyStorageStation
{
    public partial class FrmMain : FrmBase
    {
        #region DataGridView to EXCEL

        /// <summary>
        /// 将带表头的记录集保存到Excel文件中
        /// </summary>
        /// <param name="mDataView">DataView ：要导出到Excel的记录集</param>
        public void DataToExcel(DataGridView mDataView)
        {
            try
            {
                // When the helper returns false, the method returns silently and no success popup
                // is queued.
                if (!MireRex.CommonMethod.DataToExcel(mDataView))
                    return;

                // The popup and its one-second wait run on a pool thread, so the calling thread
                // does not block for that second.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    ShowWaiting(LanguagePack.GetLanguageText(39.1, "保存EXCEL成功", null));
                    Thread.Sleep(1000);
                    CloseWaiting(null);
                    Activate();
                });
                Thread.Sleep(1);
            }
            catch (Exception ex)
            {
                // Any failure, including a cancelled file lock or a grid with fewer cells than
                // columns, is logged and shown as the failure message.
                _log.WriteErrorLog(ex.Message, ex);
                // The waiting popup is closed with the localized failure text instead of the
                // success text.
                CloseWaiting(LanguagePack.GetLanguageText(65, "失败"));
            }
        }

        #endregion

        private void btn_ClearRealTimeData_Click(object sender, EventArgs e)
        {
            // Only the rows shown in the real-time list view are removed.
            lstVwRealDatas.Items.Clear();
        }

        private void timeLabel_DoubleClick(object sender, EventArgs e)
        {
            MessageBox.Show(@"E:\多语言\modBus2 ，添加“日志”页面");
        }

        /// <summary>
        /// Selecting tabPage2 is always cancelled, so that tab acts as a button that opens the
        /// language dialog while the current tab stays selected.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage2)
            {
                e.Cancel = true;
                var fc = new VelsaVex.FrmChangeLanuage { LanguageName = LanguagePack.LanguageName };
                var dlr = fc.ShowDialog();
                if (dlr == DialogResult.OK)
                {
                    // The reload runs on a pool thread and only starts after the dialog returns
                    // OK, reusing the name chosen in the dialog.
                    ThreadPool.QueueUserWorkItem(_ => LoadLanguage(fc.LanguageName));
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Raises _isChangingLanguage for the whole reload. The finally block closes the popup and
        /// clears the flag even if loading throws.
        /// </summary>
        private void LoadLanguage(string languageName)
        {
            try
            {
                ShowWaiting(LanguagePack.GetLanguageText(592, "正在执行中，请稍候...", null));
                _isChangingLanguage = true;
                // Pauses 400 ms after raising the flag and before the language is loaded.
                Thread.Sleep(400);

                LanguagePack.LoadLanguage(languageName);
                // The warning, protection and fault boxes are emptied so no text in the previous
                // language stays visible.
                SetControlText(txtWarnig, "");
                SetControlText(txtProtected, "");
                SetControlText(txtFault, "");
                LanguagePack.LanguageShowToUi(this, Controls, true);

                // The queue is cleared under the same lock other members use, so entries queued
                // before the switch are dropped.
                lock (_recEntityQue)
                {
                    _recEntityQue.Clear();
                }
            }
            finally
            {
                CloseWaiting(LanguagePack.GetLanguageText(593, "完成。", null));
                _isChangingLanguage = false;
            }
        }

        private void cmbxPollingCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to a polling count of 1, index 1 to 2, and so on.
            _pollingCount = cmbxPollingCount.SelectedIndex + 1;
            CommStatusInit();
        }

        private void CommStatusInit()
        {
            // Status is reset to Other for keys 1 to 15 only. Keys missing from the dictionary are
            // skipped, not added.
            lock (_collectedInfoDic)
            {
                for (byte i = 1; i < 16; i++)
                {
                    if (!_collectedInfoDic.ContainsKey(i)) continue;
                    _collectedInfoDic[i].CommStatus = EnumObj.CommunicationStatus.Other;
                }
            }
        }

        /// <summary>
        /// Each call adds every handler again, so calling it twice makes each paint and click
        /// handler fire twice.
        /// </summary>
        private void LoadParamsPageSetting()
        {
            tabpgParamsSetting.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel19.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel20.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel21.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel22.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel23.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel24.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel25.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel26.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel27.Paint += CommonMethod.Panel_Paint;
            tableLayoutPanel28.Paint += CommonMethod.Panel_Paint;
            tbpnlParamsButtons.Paint += CommonMethod.Panel_Paint;

            btnReadParams.Click += bntReadParams_Click;
            btnImportParams.Click += btnImportParams_Click;
            btnExportParams.Click += btnExportParams_Click;
            btnWriteParams.Click += btnWriteParams_Click;

            // Searches nested controls for parameterText_1 through parameterText_99. Missing names
            // and controls that are not ComboBoxes are skipped, and only the first match of each
            // name is used.
            for (int i = 1; i < 100; i++)
            {
                var controls = tableLayoutPanelParamsAll.Controls.Find("parameterText_" + i, true);
                if (controls.Length <= 0) continue;
                var cb = controls[0] as ComboBox;
                if (cb == null) continue;
                cb.TextChanged += parameterCmbx_TextChanged;
                cb.SelectionChangeCommitted += parameterCmbx_SelectionChangeCommitted;
            }
        }

        private void LoadStorePageSetting()
        {
            btnReadStore.Click += bntReadStore_Click;
            btnSaveStore.Click += btnSaveStore_Click;
        }

        private void btn_ModifyPwd_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the same _encryptKey that txt_AdminPwd_TextChanged uses to check
                // the password.
                var pw = new VelsaVex.UpdatePwdForm(_encryptKey);
                pw.ShowDialog();
                if (pw.PwdChanged)
                {
                    // Clearing the box raises txt_AdminPwd_TextChanged, which checks the now-empty
                    // text and resets the admin controls to match.
                    txt_AdminPwd.Text = string.Empty;
                }
            }
            catch
            {
            }
        }

        private void txt_AdminPwd_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so the admin controls follow the box keystroke by
            // keystroke.
            bool isenable = MireRex.Encryption.Instance.PwdIsOK(txt_AdminPwd.Text, _encryptKey);
            SetAdminStatus(isenable);
        }

        /// <summary>
        /// 设置管理员有效
        /// </summary>
        /// <param name="isenable"></param>
        private void SetAdminStatus(bool isenable)
        {
            // Admin mode shows button6 and button43, enables the write and reset buttons, and
            // turns the password box green.
            button6.Visible = button43.Visible = isenable;
            button43.Visible = isenable;
            btnWriteParams.Enabled = isenable;
            btnResetParams.Enabled = isenable;
            btnWriteSn.Enabled = isenable;
            btnPkSnWrite.Enabled = isenable;
            txt_AdminPwd.BackColor = isenable ? System.Drawing.Color.Green : System.Drawing.Color.White;
        }

        #region 历史数据导出

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab != tbPageExportHistory) return;
            // Table names are loaded from a new thread each time the export-history tab becomes
            // selected.
            var tx = new Thread(LoadTableNameList);
            tx.Start();
        }

        private void LoadTableNameList()
        {
            // On the worker thread the method re-invokes itself through the tab control, so the
            // database query and list update run on the UI thread in the else branch.
            if (tabControl1.InvokeRequired)
            {
                LoadTableNameListCallBack callback = LoadTableNameList;
                tabControl1.Invoke(callback);
            }
            else
            {
                var sq = new SQLiteHelper(null);
                var list = sq.GetTableNameList();

                lstTableNames.Items.Clear();
                lstTableNames.Items.AddRange(list.ToArray());
                // Selects the last table name. An empty list gives index -1, which leaves nothing
                // selected.
                lstTableNames.SelectedIndex = list.Count - 1;
                Application.DoEvents();
            }
        }

        private void btnExportHistory_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void Export()
        {
            if (lstTableNames.SelectedIndex < 0)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    ShowWaiting(LanguagePack.GetLanguageText(659.1, "请在上面的列表中选择要导出的表。", null));
                    Thread.Sleep(1000);
                    CloseWaiting(null);
                    Activate();
                });
                Thread.Sleep(1);
                return;
            }

            // Appending string.Empty turns the selected object into its string form.
            var tablename = lstTableNames.SelectedItem + string.Empty;
            var sq = new SQLiteHelper(tablename);
            // Only the first ten rows are fetched, as a check that the table has data. FrmSaveData
            // receives the table name, not these rows.
            var table = sq.GetTop10Datas();

            if (table == null)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    ShowWaiting(LanguagePack.GetLanguageText(660, "没有可保存的数据。", null));
                    Thread.Sleep(1000);
                    CloseWaiting(null);
                    Activate();
                });
                Thread.Sleep(1);
                return;
            }
            var f1 = new FrmSaveData(tablename) { StartPosition = FormStartPosition.CenterScreen };
            f1.ShowDialog();
            // The sample table is disposed only after the save dialog closes.
            table.Dispose();
        }

        private void lstTableNames_DoubleClick(object sender, EventArgs e)
        {
            Export();
        }
        #endregion

        private void btnWriteSn_Click(object sender, EventArgs e)
        {
            var sn = txtSN.Text;
            // Empty text shows message 504 and longer than 20 characters shows 505. Both return
            // without writing.
            if (string.IsNullOrEmpty(sn))
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(504d, null, null));
                Activate();
                txtSN.Focus();
                return;
            }

            if (sn.Length > 20)
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505d, null, null));
                Activate();
                txtSN.Focus();
                return;
            }

            if (sn.Length < 20)
            {
                // Shorter input is space-padded to exactly 20 characters. For example, "AB12"
                // becomes "AB12" followed by 16 spaces.
                sn = sn.PadRight(20, ' ');
            }
            // Encoding.ASCII gives one byte per character, so the buffer is always 20 bytes,
            // matching 10 two-byte registers from address 160.
            var data = Encoding.ASCII.GetBytes(sn);
            var partitionAddr = (byte)(cmbxSysConfigAddr.SelectedIndex + 1);
            ManualRegisters_Write(160, 10, partitionAddr, data);
        }

        private void txtSN_TextChanged(object sender, EventArgs e)
        {
            if (txtSN.Text.Length <= 20)
            {
                return;
            }
            // Assigning Text raises this handler again. The text is then 20 characters, so the
            // second call returns before showing another message.
            txtSN.Text = txtSN.Text.Substring(0, 20);
            CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505d, null, null));
            Activate();
        }

        private void btnPkSnWrite_Click(object sender, EventArgs e)
        {
            var pkSn = txtPkSn.Text;
            if (string.IsNullOrEmpty(pkSn))
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(504d, "信息不能为空", null));
                Activate();
                txtPkSn.Focus();
                return;
            }

            if (pkSn.Length > 20)
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505d, "不能大于20个字符", null));
                Activate();
                txtPkSn.Focus();
                return;
            }

            if (pkSn.Length < 20)
            {
                pkSn = pkSn.PadRight(20, ' ');
            }
            var data = Encoding.ASCII.GetBytes(pkSn);
            var partitionAddr = (byte)(cmbxSysConfigAddr.SelectedIndex + 1);
            // Same 20-byte space-padded layout as the SN write, but at register 170.
            ManualRegisters_Write(170, 10, partitionAddr, data);
        }

        private void btnPkSnRead_Click(object sender, EventArgs e)
        {
            var partitionAddr = (byte)(cmbxSysConfigAddr.SelectedIndex + 1);
            // Reads the same 10 registers at 170 that btnPkSnWrite_Click writes, for the address
            // selected in the system-config combo box.
            ManualRegisters_Read(170, 10, partitionAddr);
        }

        private void txtPkSn_TextChanged(object sender, EventArgs e)
        {
            if (txtPkSn.Text.Length <= 20)
            {
                return;
            }
            txtPkSn.Text = txtPkSn.Text.Substring(0, 20);
            CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505d, null, null));
            Activate();
        }

        private void btnReadBmsTime_Click(object sender, EventArgs e)
        {
            var partitionAddr = (byte)(cmbxStoreAddr.SelectedIndex + 1);
            // Three registers from address 56 hold the six clock bytes that btnWriteBmsTime_Click
            // writes.
            ManualRegisters_Read(56, 3, partitionAddr);
        }

        private void btnWriteBmsTime_Click(object sender, EventArgs e)
        {
            // A year of 2000 + n is sent as the single byte n, so only years 2000 to 2099 are
            // accepted here.
            if (DateTime.Now.Year < 2000 || DateTime.Now.Year > 2099)
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505d, "不能大于20个字符", null));
                Activate();
                return;
            }
            // The time sent is two seconds ahead of now. At 13:45:58, the hour, minute and second
            // bytes become 13, 46 and 0.
            var now = DateTime.Now.AddSeconds(2);
            var time = new byte[6];
            time[0] = (byte)(now.Year - 2000);
            time[1] = (byte)now.Month;
            time[2] = (byte)now.Day;
            time[3] = (byte)now.Hour;
            time[4] = (byte)now.Minute;
            time[5] = (byte)now.Second;

            var partitionAddr = (byte)(cmbxStoreAddr.SelectedIndex + 1);
            // Six bytes fill three registers starting at 56, in the order year, month, day, hour,
            // minute, second.
            ManualRegisters_Write(56, 3, partitionAddr, time);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
