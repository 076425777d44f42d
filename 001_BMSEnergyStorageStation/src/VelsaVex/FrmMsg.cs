/*
 * Simple message dialog: the caller fills Title and Msg before showing it, and OK closes it with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using MireRex;

namespace VelsaVex
{
    /// <summary>
    /// 提示框：标题与内容由调用方设置
    /// </summary>
    public partial class FrmMsg : Form
    {
        public FrmMsg()
        {
            InitializeComponent();
            // Texts are applied after InitializeComponent, so the controls they are written to
            // already exist.
            LanguagePack.LanguageShowToUi(this, Controls, true);
        }

        public string Title
        {
            get { return Text; }
            // A null title is stored as an empty caption.
            set { Text = value ?? ""; }
        }

        public string Msg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
