/*
 * Changes the stored admin password in three checks: the old password must pass
 * Encryption.PwdIsOK, the new one must be non-empty and typed the same twice, and then
 * SavePwdConfig must succeed, all using the key given at construction.
 */
using System;
using System.Windows.Forms;
using MireRex;
using CommonMethod = MireRex.CommonMethod;

namespace VelsaVex
{
    /// <summary>
    /// 修改管理员密码
    /// </summary>
    public partial class UpdatePwdForm : Form
    {
        private readonly string _encryptKey;

        /// <summary>
        /// 密码是否已修改
        /// </summary>
        public bool PwdChanged { get; private set; }

        public UpdatePwdForm(string encryptKey)
        {
            _encryptKey = encryptKey;
            InitializeComponent();
            LanguagePack.LanguageShowToUi(this, Controls, true);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each failed check shows a message and returns, leaving the dialog open with the
            // typed text kept.
            if (!Encryption.Instance.PwdIsOK(txtOldPwd.Text, _encryptKey))
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(1906, "原密码错误"));
                return;
            }
            if (string.IsNullOrEmpty(txtNewPwd.Text) || txtNewPwd.Text != txtConfirmPwd.Text)
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(1907, "两次输入的新密码不一致"));
                return;
            }
            if (!Encryption.Instance.SavePwdConfig(txtNewPwd.Text, _encryptKey))
            {
                CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(21, "写入错误"));
                return;
            }
            // PwdChanged turns true only after the save reports success.
            PwdChanged = true;
            CommonMethod.MessageBox(this, LanguagePack.GetLanguageText(1908, "密码修改成功"));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way makes ShowDialog return Cancel, and PwdChanged stays
            // false.
            Close();
        }
    }
}
