/*
 * Dialog that offers the language names from the language pack and, after an OK result, hands the
 * chosen name to the caller through LanguageName.
 */
using System;
using System.Windows.Forms;
using MireRex;

namespace VelsaVex
{
    /// <summary>
    /// 选择界面语言（语言列表来自语言包的表头）
    /// </summary>
    public partial class FrmChangeLanuage : Form
    {
        public FrmChangeLanuage()
        {
            InitializeComponent();
            cmbLanguage.Items.AddRange(LanguagePack.LanguageNameList.ToArray());
            LanguagePack.LanguageShowToUi(this, Controls, true);
        }

        /// <summary>
        /// 选中的语言
        /// </summary>
        public string LanguageName
        {
            get { return cmbLanguage.Text; }
            set { cmbLanguage.SelectedItem = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK is ignored until an item is chosen, so an OK result always comes with a list
            // entry selected.
            if (cmbLanguage.SelectedIndex < 0) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
