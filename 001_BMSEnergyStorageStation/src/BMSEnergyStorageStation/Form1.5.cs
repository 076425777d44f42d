/*
 * Handles part of the main form's work: exporting a chosen SQLite table, writing a serial number,
 * sending fixed one-register commands to a controller, and reading or writing three capacity
 * values. Each handler builds a device address from a combo box's selected index plus one. It
 * packs text box input into a byte buffer and hands it to ManualRegisters_Write or
 * ManualRegisters_Read. Input that fails validation shows a message or reveals a range label, and
 * nothing is sent. Dispose stops the form's timers before it releases its components.
 */
namespace BMSEnergyStorageStation
{
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using System.Text;
    using BMSEnergyStorageStation.Model;

    public partial class Form1 : FrmBase
    {
        // Methods
        private void Export()
        {
            // A negative SelectedIndex means no table is chosen, so a notice is shown instead of
            // exporting.
            if (this.lstTableNames.SelectedIndex < 0)
            {
                // The notice runs on a thread-pool thread: it shows the waiting message, holds it
                // for 1000 ms, then closes it and reactivates the form.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    this.ShowWaiting(LanguagePack.GetLanguageText(659.1, "请在上面的列表中选择要导出的表。", null));
                    Thread.Sleep(0x3e8);
                    this.CloseWaiting(null);
                    this.Activate();
                });
                Thread.Sleep(1);
            }
            else
            {
                string tablename = this.lstTableNames.SelectedItem.ToString();
                SQLiteHelper sh = new SQLiteHelper(tablename);
                // The returned table is used only to check whether the table has any data to save.
                // It is disposed after the save dialog closes.
                DataTable top10 = sh.GetTop10Datas();
                if (top10 == null)
                {
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        this.ShowWaiting(LanguagePack.GetLanguageText(660.0, "没有可保存的数据。", null));
                        Thread.Sleep(0x3e8);
                        this.CloseWaiting(null);
                        this.Activate();
                    });
                    Thread.Sleep(1);
                }
                else
                {
                    // ShowDialog blocks until the save form closes, so the sample table is
                    // disposed only afterwards.
                    new FrmSaveData(tablename) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    top10.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Timers are stopped only on managed disposal, before components and the base class
            // are torn down.
            if (disposing) StopTimers();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void lstTableNames_DoubleClick(object sender, EventArgs e)
        {
            this.Export();
        }


        private void btnWriteSn_Click(object sender, EventArgs e)
        {
            string content = this.txtSN.Text;
            // Empty input shows text 504. Input longer than 20 characters shows text 505. In both
            // cases focus returns to the box and nothing is written.
            if (content == "")
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(504.0, null, null), null);
                this.Activate();
                this.txtSN.Focus();
            }
            else if (content.Length > 20)
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505.0, null, null), null);
                this.Activate();
                this.txtSN.Focus();
            }
            else
            {
                if (content.Length < 20)
                {
                    // Pads the serial number to exactly 20 characters. For example, "AB12" gets 16
                    // trailing spaces, so the buffer is always 20 bytes, two for each unit of the
                    // count 10 passed with it.
                    content = content.PadRight(20, ' ');
                }

                // Encoding.ASCII turns any non-ASCII character into '?', so the byte count still
                // equals the character count.
                byte[] dataBuffer = Encoding.ASCII.GetBytes(content);
                // Index 0 maps to address 1. With no selection the index is -1, which gives
                // address 0.
                byte addr = (byte)(this.cmbxSysConfigAddr.SelectedIndex + 1);
                ManualRegisters_Write(160, 10, addr, dataBuffer,EnumObj.CmdName.None);
            }
        }

        private void txtSN_TextChanged(object sender, EventArgs e)
        {
            if (this.txtSN.Text.Length > 20)
            {
                // Truncating to 20 characters raises TextChanged again, but the length is then 20,
                // so the handler does not loop.
                this.txtSN.Text = this.txtSN.Text.Substring(0, 20);
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(505.0, null, null), null);
                Activate();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            // This handler alone passes CmdName.ShowDown, with the bytes 0x00 0x55. The sibling
            // handlers below write 0x10 followed by 1 through 8 to the same register 59.
            byte[] dataBuffer = { 0,0x55 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.ShowDown);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 1 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void button22_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 2 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 3 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void button42_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 4 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 5 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void button23_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 6 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 7 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void button43_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxControllerAddress.SelectedIndex + 1);
            byte[] dataBuffer = { 0x10, 8 };
            ManualRegisters_Write(59, 1, addr, dataBuffer, EnumObj.CmdName.None);
        }

        private void btn_ReadBatteryCapacity_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxSysConfigAddr.SelectedIndex + 1);
            // Reads the same start and count (4, 3) that button41_Click writes the three
            // capacities to.
            this.ManualRegisters_Read(0x0004, 0x0003, addr);
        }

        private void button41_Click(object sender, EventArgs e)
        {
            byte addr = (byte)(this.cmbxSysConfigAddr.SelectedIndex + 1);
            bool isDesOk = false;
            bool isRemainOk = false;
            bool isFullCap = false;
            // Buffer layout is bytes 0–1 remaining, 2–3 full, and 4–5 design capacity. Each value
            // is divided by 10 and stored high byte first.
            byte[] dataBuffer = new byte[6];

            uint data;
            Param param = this._dicconfig["DesignCapacity"];
            // The range text is set on every click but is visible only when the field fails
            // parsing or the min/max check.
            this.lblDesignMsg.Text = string.Format("{0}~{1}mAH", param.min, param.max);
            if (!uint.TryParse(this.txtDes.Text, out data) || (data > param.max) || (data < param.min))
            {
                this.lblDesignMsg.Visible = true;
            }
            else
            {
                this.lblDesignMsg.Visible = false;
                // Worked example: 25000 mAH becomes 2500, which is 0x09C4, so byte 4 is 0x09 and
                // byte 5 is 0xC4. The (byte) casts keep only the low 8 bits of each part.
                dataBuffer[4] = (byte)((data / 10) >> 8);
                dataBuffer[5] = (byte)(data / 10);
                isDesOk = true;
            }

            uint data2;
            Param param2 = this._dicconfig["RemainCapacity"];
            this.lblRemainMsg.Text = string.Format("{0}~{1}mAH", param2.min, param2.max);
            if (!uint.TryParse(this.txtRemain.Text, out data2) || (data2 > param2.max) || (data2 < param2.min))
            {
                this.lblRemainMsg.Visible = true;
            }
            else
            {
                this.lblRemainMsg.Visible = false;
                dataBuffer[0] = (byte)((data2 / 10) >> 8);
                dataBuffer[1] = (byte)(data2 / 10);
                isRemainOk = true;
            }

            uint data3;
            Param param3 = this._dicconfig["TotalCapacity"];
            this.lblFullMsg.Text = string.Format("{0}~{1}mAH", param3.min, param3.max);
            if (!uint.TryParse(this.txtFullCap.Text, out data3) || (data3 > param3.max) || (data3 < param3.min))
            {
                this.lblFullMsg.Visible = true;
            }
            else
            {
                this.lblFullMsg.Visible = false;
                dataBuffer[2] = (byte)((data3 / 10) >> 8);
                dataBuffer[3] = (byte)(data3 / 10);
                isFullCap = true;
            }

            // All three fields are checked even when an earlier one fails, so every bad field
            // shows its label. The write happens only when all three are valid.
            if ((isDesOk && isRemainOk) && isFullCap)
            {
                this.ManualRegisters_Write(0x0004, 0x0003, addr, dataBuffer,EnumObj.CmdName.None);
            }
        }
    }
}
