/*
 * Loads UI and message text for one language from the first sheet of an .xls workbook and applies
 * it to WinForms controls. Row 0 is a header: cells after index 3 name the languages, and the cell
 * equal to the chosen name selects the text column. Each data row gives an id, a type, a control
 * name, a description and the text, and is filed into ControlLanguagePack, MessageLanguagePack or
 * both by its type. LanguageShowToUi walks a form's control tree and resolves each control either
 * by the numeric id in its Tag or by its name. When it matches by name, it stores the entry id in
 * the Tag, so later passes resolve the control by id through GetLanguageText.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using BMS_CANBUS;
using BMS_CANBUS.Agreements;
using DevComponents.DotNetBar.Controls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Thread = System.Threading.Thread;

namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 多语言包
    /// </summary>
    public static class LanguagePack
    {
        /// <summary>
        /// 当前系统语言
        /// </summary>
        public static string SystemLanguage
        {
            // Uses the parent of the thread's UI culture, so the name does not depend on the
            // region part of the culture.
            get { return Thread.CurrentThread.CurrentUICulture.Parent.NativeName; }
        }

        /// <summary>
        /// 语言名称
        /// </summary>
        public static string LanguageName = "";

        /// <summary>
        /// 语言包
        /// </summary>
        public static List<TextLanguageEntity> MessageLanguagePack = new List<TextLanguageEntity>();
        public static List<TextLanguageEntity> ControlLanguagePack = new List<TextLanguageEntity>();
        private static readonly string LanguageFilePath = AppDomain.CurrentDomain.BaseDirectory +"Config\\Language\\Language.xls";
        public static List<string> LanguageNameList=new List<string>();
        /// <summary>
        /// All catch blocks in this class log through this field and carry on, so lookup and UI
        /// failures never reach callers.
        /// </summary>
        private static ILog _log = new LogHelper();
        /// <summary>
        /// 获取控件命令数据
        /// </summary>
        public static void LoadLanguage(string languageName)
        {
            try
            {
                // The dialogs of VelsaVex these windows open (language, password, messages) read MireRex.LanguagePack.
                MireRex.LanguagePack.LoadLanguage(languageName);
                LanguageName = languageName;
                // All lists are cleared before the workbook is opened. If opening or parsing
                // fails, the catch leaves them empty and LanguageName already set to the new
                // value.
                ControlLanguagePack.Clear();
                MessageLanguagePack.Clear();
                LanguageNameList.Clear();
                HSSFWorkbook book;
                // HSSFWorkbook reads the binary .xls format. The stream is closed right after
                // loading because the workbook holds its data in memory.
                using (FileStream stream = new FileStream(LanguageFilePath, FileMode.Open, FileAccess.Read)) book = new HSSFWorkbook(stream);
                ISheet sheet = book.GetSheetAt(0);
                // LastRowNum is the zero-based index of the last row, which is why the data loop
                // below runs with i <= languageRows.
                int languageRows = sheet.LastRowNum;
                int languageCol = -1;
                IRow frow = sheet.GetRow(0);
                // LastCellNum is one past the last cell index, and j captures it once for the loop
                // bound.
                for (int j = frow.LastCellNum, k = 0; k < j; k++)
                {
                    ICell cell = frow.GetCell(k);
                    if (cell == null)
                        continue;
                    // Concatenating with "" turns the cell into its displayed text.
                    string cellValue = cell + "";
                    if (string.IsNullOrEmpty(cellValue)) continue;
                    if (cellValue == LanguageName)
                    {
                        languageCol = k;
                    }
                    // Header cells from index 4 on are language names; indexes 0 to 3 are the id,
                    // type, control name and description columns read below.
                    if (k > 3)
                    {
                        LanguageNameList.Add(cellValue);
                    }
                }
                for (int i = 1; i <= languageRows; i++)
                {
                    IRow dataRows = sheet.GetRow(i);
                    if (dataRows == null) continue;
                    double p2;
                    // Rows whose first cell is not a number, including empty ones where GetCell
                    // gives null and the concatenation gives "", are skipped.
                    if (!double.TryParse(dataRows.GetCell(0) + "", out p2))
                    {
                        continue;
                    }
                    TextLanguageEntity ntemp = new TextLanguageEntity()
                    {
                        LanguageName = LanguageName,
                        Id = p2,
                        TextType = dataRows.GetCell(1) + "",
                        ControlName = (dataRows.GetCell(2) + "").StartsWith("--") ? "" : dataRows.GetCell(2) + "",
                        Description = (dataRows.GetCell(3) + "").StartsWith("--") ? "" : dataRows.GetCell(3) + "",
                        Text = (dataRows.GetCell(languageCol) + "").StartsWith("--")
                            ? ""
                            : (dataRows.GetCell(languageCol) + "")
                    };
                    // The type is matched case-insensitively by substring. A type containing both
                    // "controltext" and "messagetext" puts the entry in both lists.
                    if (ntemp.TextType.ToLower().Contains("controltext"))
                    {
                        ControlLanguagePack.Add(ntemp);
                    }
                    if (ntemp.TextType.ToLower().Contains("messagetext"))
                    {
                        MessageLanguagePack.Add(ntemp);
                    }
                }
            }
            catch (Exception exception)
            {
                _log.WriteErrorLog(exception.Message, exception);
            }
        }
        
        /// <summary>
        /// 设置界面多语言显示
        /// </summary>
        public static void LanguageShowToUi(Form atForm,Control.ControlCollection pageControls,bool firstTime=true)
        {
            try
            {
                // Only the outer call sets the form caption; recursive calls pass false.
                if (firstTime)
                {
                    TextLanguageEntity formNameLangEn = ControlLanguagePack.Find(l => l.ControlName == atForm.Name);
                    if (formNameLangEn != null)
                    {
                        atForm.Text = formNameLangEn.Text;
                        if (formNameLangEn.Id > 0)
                        {
                            atForm.Tag = formNameLangEn.Id;
                        }
                    }
                }
                foreach (Control control in pageControls)
                {
                    double id;
                    // A missing or non-numeric Tag parses to 0, which sends the control to the
                    // name-matching branch below.
                    double.TryParse(control.Tag+"", out id);
                    // Controls with a positive id are resolved by GetLanguageText, which sets
                    // their Text and Tag. ListViewNf controls always go there so their column
                    // headers are translated.
                    if (id > 0 || control is ListViewNf)
                    {
                        if (control is ListViewNf)
                        {   
                            GetLanguageText(id, "", control);
                        }
                        else
                        {
                            GetLanguageText(id, "", control);
                        }
                    }
                    else
                    {
                        // The "FormName." prefix is stripped from each entry's ControlName, so an
                        // entry written as "MainForm.btnOk" and one written as "btnOk" both match
                        // a control named btnOk on MainForm. The first match in list order wins.
                        TextLanguageEntity langEn = ControlLanguagePack.Find(l =>l.ControlName.Replace(atForm.Name+".","") == control.Name);
                        if (langEn != null)
                        {
                            control.Text = langEn.Text;
                            if (langEn.Id > 0)
                            {
                                // Storing the id lets later passes, such as after a language
                                // switch, take the id branch above instead of the name lookup.
                                control.Tag = langEn.Id;
                            }
                        }
                    }
                    //如果是工具条 
                    if (control is ToolStrip)
                    {
                        var strip = control as ToolStrip;
                        foreach (ToolStripItem item in strip.Items)
                        {
                            if (item != null)
                            {
                                TextLanguageEntity itemLangEn = ControlLanguagePack.Find(l => l.ControlName.Replace(atForm.Name + ".", "") == item.Name);
                                if (itemLangEn != null)
                                {
                                    item.Text = itemLangEn.Text;
                                    if (itemLangEn.Id > 0)
                                    {
                                        item.Tag = itemLangEn.Id;
                                    }
                                }
                            }
                        }
                    }
                    if (control.HasChildren)
                    {
                        // Recursion covers nested containers such as panels and group boxes.
                        LanguageShowToUi(atForm,control.Controls,false);
                    }
                }
            }
            catch (Exception exception)
            {
                _log.WriteErrorLog(exception.Message, exception);
            }
        }
        /// <summary>
        /// 取数据库语言
        /// </summary>
        private delegate string GetLanguageTextCallBack(double id, string chineseDescription = null, Control ctrl = null);

        /// <summary>
        ///     取数据库语言
        /// </summary>
        /// <param name="id"> </param>
        /// <param name="chineseDescription"> </param>
        /// <param name="ctrl"></param>
        public static string GetLanguageText(double id, string chineseDescription = null, Control ctrl = null)
        {
            try
            {
                // A call from a non-UI thread is re-run on the control's thread through Invoke,
                // and its result is returned.
                if (ctrl != null && ctrl.InvokeRequired)
                {
                    GetLanguageTextCallBack d = GetLanguageText;
                    return (string)ctrl.Invoke(d, new object[] { id, chineseDescription, ctrl });
                }
                if ((ctrl is ListViewNf))
                {
                    ListViewNf listView = (ctrl as ListViewNf);
                    // The list named lstVwRealDatas handles only its headers: each header with a
                    // positive Tag gets its text by id. Its width is that text's measured width,
                    // at least 90, except for the first column, whose width is left as it is.
                    if (ctrl.Name == "lstVwRealDatas" && listView.Columns.Count > 0)
                    {
                        int k = 0;
                        foreach (ColumnHeader clumnheader in listView.Columns)
                        {
                            double p;
                            double.TryParse(clumnheader.Tag + "", out p);
                            if (p > 0)
                            {
                                string text = GetLanguageText(p);
                                clumnheader.Text = text;
                                int num2 = CommonMethod.GetWordWidth(text, listView.Font);
                                if (num2 < 90)
                                {
                                    num2 = 90;
                                }
                                // k counts every header, including those skipped for a
                                // non-positive Tag, so only the first physical column keeps its
                                // width.
                                if (k != 0)
                                {
                                    clumnheader.Width = num2;
                                }
                            }
                            k++;
                        }
                        return "";
                    }
                    int columnCount = listView.Columns.Count;
                    for (var i = 0; i < columnCount; i++)
                    {
                        double p;
                        double.TryParse(listView.Columns[i].Tag + "", out p);
                        if (p <= 0) continue;
                        TextLanguageEntity tle = GetLanguageEntityById(p);
                        if (tle != null)
                        {
                            string beforeText = listView.Columns[i].Text ?? "";
                            listView.Columns[i].Text = tle.Text;
                            // If the old header text contained digits, the part from the last
                            // occurrence of the first digit run onward is kept as a suffix.
                            // Example: old "Cell12" matches "12", LastIndexOf gives 4, and
                            // Substring(4) yields "12", so the header becomes the translated text
                            // followed by "12".
                            var rgx = new Regex(@"\d+", RegexOptions.IgnoreCase);
                            string orgNumber = rgx.Match(beforeText).ToString();
                            if (!string.IsNullOrEmpty(orgNumber))
                            {
                                string backStr = beforeText.Substring(beforeText.LastIndexOf(orgNumber));
                                listView.Columns[i].Text += backStr;
                            }
                            listView.Columns[i].Tag = tle.Id;
                            Font font = listView.Font;
                            int num2 = CommonMethod.GetWordWidth(listView.Columns[i].Text, font);
                            // Other lists use a minimum width of 100, and again the first column's
                            // width is left unchanged.
                            if (num2 < 100)
                            {
                                num2 = 100;
                            }
                            if (i != 0)
                            {
                                listView.Columns[i].Width = num2;
                            }
                        }
                    }
                    int itemCount = listView.Items.Count;
                    for (int i = 0; i < itemCount; i++)
                    {
                        ListViewItem item = listView.Items[i];
                        for (int j = 0; j < columnCount && j < item.SubItems.Count; j++)
                        {
                            bool isDateTime = item.SubItems[j].GetType() == typeof(DateTime);
                            if (isDateTime)
                            {
                                string[] str = (item.SubItems[j].Tag + "").Split('-');
                                if (str.Length == 6)
                                {
                                    string str2 = string.Format(GetLanguageText(503), str[0], str[1], str[2], str[3],
                                        str[4], str[5]);
                                    item.SubItems[j].Text = str2;
                                }
                            }
                        }
                    }
                    return "";
                }
                // Plain path: with no control only the text is returned; with a control its Tag
                // and Text are set as well.
                TextLanguageEntity languageEntity = GetLanguageEntityById(id);
                if (languageEntity != null)
                {
                    if (ctrl == null)
                    {
                        return languageEntity.Text;
                    }
                    ctrl.Tag = languageEntity.Id;
                    ctrl.Text = languageEntity.Text;
                    return languageEntity.Text;
                }

                if (ctrl == null)
                {
                    return "";
                }
                else
                {
                    // An id with no entry clears the control's Tag and Text, so that control is
                    // shown blank.
                    ctrl.Tag = null;
                    ctrl.Text = "";
                    return "";
                }
            }
            catch (Exception exception)
            {
                _log.WriteErrorLog(exception.Message, exception);
                return "";
            }
        }

        public static TextLanguageEntity GetLanguageEntityById(double id, string chineseDescription = null)
        {
            // Message entries are searched first, and control entries only for positive ids. If
            // both lists hold the same id, the message entry wins.
            return MessageLanguagePack.Find(t => t.Id == id) ?? ControlLanguagePack.Find(t => t.Id > 0 && t.Id == id);
        }
    }
}
