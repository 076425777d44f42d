/*
 * Loads UI texts for one language from the first sheet of an Excel workbook and applies them to
 * Windows Forms controls. LoadLanguage must run first: it fills the shared static lists that every
 * lookup reads, and each later call replaces their contents. LanguageShowToUi walks a form's
 * control tree and resolves each control in one of two ways: by a numeric id held in its Tag,
 * through GetLanguageText, or by its Name. Along the way it collects controls and grid columns
 * tagged in the "xxx|n" form and hands them to BacthObjectsGiveLanguage. Both methods that write
 * to the UI move themselves onto the control's thread with Invoke when they are called from
 * another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.IO;
using ZenriRen;
using System.Text.RegularExpressions;
using System.Threading;

namespace MireRex
{
    /// <summary>   
    /// 多语言工具集 的摘要说明   
    /// </summary>   

    public static class LanguagePack
    {
        /// <summary>
        /// Header text of the column chosen by the last LoadLanguage call; it is copied into every
        /// loaded entry.
        /// </summary>
        public static string LanguageName = "";

        #region 属性

        /// <summary>
        /// Workbook read by LoadLanguage, located under the application's base directory;
        /// FileMode.Open makes a missing file throw out of LoadLanguage.
        /// </summary>
        private static readonly string LanguageFilePath = AppDomain.CurrentDomain.BaseDirectory + @"Config\Language\Language.xls";
        /// <summary>
        /// Entries whose type column contains "messagetext"; GetLanguageEntityById searches this
        /// list first.
        /// </summary>
        public static List<TextLanguageEntity> MessageLanguagePack = new List<TextLanguageEntity>();
        /// <summary>
        /// Entries whose type column contains "controltext"; they are matched by control name, by
        /// an "xxx|N" key or by id.
        /// </summary>
        public static List<TextLanguageEntity> ControlLanguagePack = new List<TextLanguageEntity>();
        /// <summary>
        /// Header names of the language columns, taken from column index 4 onward and refreshed on
        /// each load.
        /// </summary>
        public static List<string> LanguageNameList = new List<string>();

        /// <summary>
        /// 提示信息的语言ID
        /// </summary>
        public enum MessageInfo
        {
            /// <summary>
            /// Ids that are looked up among the loaded entries, so they must match values in the
            /// workbook's id column.
            /// </summary>
            OperateSuccess = 1901,
            ChargingCurrentLimitSettingsSuccesful = 1902,
            ChargingCurrentLimitSettingsSuccesful5A = 1903,
            RTNMsg6 = 1904,
            SetSuccess = 1905
        }

        /// <summary>
        /// 获取系统语言
        /// </summary>
        public static string SystemLanguage
        {
            // Native display name of the parent culture of the current thread's UI culture, i.e.
            // the neutral culture above a regional one.
            get { return Thread.CurrentThread.CurrentUICulture.Parent.NativeName; }
        }

        #endregion

        #region 加载多语言

        /// <summary>
        /// 加载语言
        /// </summary>
        public static void LoadLanguage(string languageName)
        {
            // All three lists are emptied before reading, so a reload never mixes entries from two
            // languages.
            LanguageName = languageName;
            ControlLanguagePack.Clear();
            MessageLanguagePack.Clear();
            LanguageNameList.Clear();

            HSSFWorkbook hssfwork;
            // The stream is closed as soon as the workbook is parsed; only the first sheet is
            // used.
            using (FileStream fs = new FileStream(LanguageFilePath, FileMode.Open, FileAccess.Read)) hssfwork = new HSSFWorkbook(fs);
            ISheet order = hssfwork.GetSheetAt(0);
            int lastRowNumOrder = order.LastRowNum;
            int languageNameIndex = -1;

            #region 枚举语言名称，并获取当前语言在excel中的索引值

            // Row 0 is the header. Columns 0 to 3 hold id, type, control name and description, as
            // the entity built below reads them, and each later column names a language.
            var nameRow = order.GetRow(0);
            int lastCellNum = nameRow.LastCellNum;
            for (int i = 0; i < lastCellNum; i++)
            {
                var cell = nameRow.GetCell(i);
                if (cell == null) continue;
                var cellName = cell + "";
                if (string.IsNullOrEmpty(cellName)) continue;
                // If several headers match, the last one wins; if none matches, languageNameIndex
                // stays -1.
                if (cellName == LanguageName) languageNameIndex = i;
                // Only columns from index 4 on are language columns, so the first four headers are
                // not listed.
                if (i > 3) LanguageNameList.Add(cellName);
            }

            #endregion

            #region 获取语言

            // Data starts at row 1; missing rows and rows whose first cell does not parse as a
            // number are skipped.
            for (int i = 1; i <= lastRowNumOrder; i++)
            {
                IRow hRow = order.GetRow(i);
                if (hRow == null) continue;
                var id = hRow.GetCell(0) + "";
                // The same dot-to-comma swap is applied to tag text in LanguageShowToUi and
                // GetLanguageText, so ids are parsed the same way at load time and at lookup time.
                if (CommonMethod.IsComma && id.Contains(".")) id = id.Replace(".", ",");
                double idValue;
                if (hRow != null && double.TryParse(id, out idValue))
                {
                    // A cell whose text starts with "--" counts as empty, so such a cell yields an
                    // empty name, description or text.
                    TextLanguageEntity language = new TextLanguageEntity
                    {
                        LanguageName = LanguageName,
                        Id = idValue,
                        TextType = hRow.GetCell(1) + "",
                        ControlName = (hRow.GetCell(2) + "").StartsWith("--") ? "" : hRow.GetCell(2) + "",
                        Description = (hRow.GetCell(3) + "").StartsWith("--") ? "" : hRow.GetCell(3) + "",
                        Text = (hRow.GetCell(languageNameIndex) + "").StartsWith("--") ? "" : hRow.GetCell(languageNameIndex) + ""
                    };
                    // Type matching is case-insensitive and by substring: a row whose type
                    // contains both markers lands in both lists, and a row with neither is
                    // dropped.
                    if (language.TextType.ToLower().Contains("controltext")) ControlLanguagePack.Add(language);
                    if (language.TextType.ToLower().Contains("messagetext")) MessageLanguagePack.Add(language);
                }
            }

            #endregion
        }

        #endregion

        #region 多语言 转化为pc语言

        /// <summary>
        /// 语言装配到Ui
        /// </summary>
        /// <param name="atForm">加载出来的form</param>
        /// <param name="pageControls">对应控件集合</param>
        /// <param name="firstTime">是否第一次加载这个控件的语言包</param>
        public static void LanguageShowToUi(Form atForm, Control.ControlCollection pageControls, bool firstTime = true)
        {
            // Only the outermost call translates the form itself, matched by the form's Name;
            // recursive calls for child containers pass false.
            if (firstTime)
            {
                var textLanguageEntity = ControlLanguagePack.Find(l => l.ControlName == atForm.Name);
                if (textLanguageEntity != null)
                {
                    CommonMethod.SetControlText(atForm, textLanguageEntity.Text);
                    if (textLanguageEntity.Id > 0) CommonMethod.SetControlTag(atForm, textLanguageEntity.Id);
                }
            }

            // Batch-tagged objects are collected per call and translated after the loop, so each
            // nesting level handles its own batch.
            List<object> batchObjects = new List<object>();

            foreach (Control control in pageControls)
            {
                string controlTag = CommonMethod.GetControlTag(control) + "";

                // A tag containing "|" marks a batch object. It is queued, and the rest of the
                // loop body is skipped for it, including the descent into its children.
                if (!string.IsNullOrEmpty("" + controlTag) && !batchObjects.Contains(control) && controlTag.Contains("|"))
                {
                    batchObjects.Add(control);
                    continue;
                }


                // A tag that does not parse leaves controlId at 0, which sends the control to the
                // name lookup below.
                string triDouble = CommonMethod.GetControlTag(control) + "";
                if (CommonMethod.IsComma && triDouble.Contains(".")) triDouble = triDouble.Replace(".", ",");
                double controlId;
                double.TryParse(triDouble, out controlId);

                // Grids always go through GetLanguageText, which translates their columns from the
                // column tags; batch-tagged columns are queued first for BacthObjectsGiveLanguage.
                if (controlId > 0 || control is DataGridView)
                {
                    #region 批量控件的数据

                    if (control is DataGridView)
                    {
                        foreach (var c in (control as DataGridView).Columns)
                        {
                            var dgvColumn = (DataGridViewColumn)c;
                            if (!string.IsNullOrEmpty("" + dgvColumn.Tag) && dgvColumn.Tag.ToString().Contains("|") &&
                                !batchObjects.Contains(dgvColumn))
                            {
                                batchObjects.Add(dgvColumn);
                            }
                        }
                    }

                    GetLanguageText(controlId, "", control);

                    #endregion
                }
                else
                {
                    // The name lookup strips the "FormName." prefix from each entry, so both
                    // "MainForm.btnOk" and plain "btnOk" match a control named btnOk on MainForm.
                    // The first such entry wins, and its id, if positive, is stored in the Tag.
                    var textLanguageEntity =
                      ControlLanguagePack.Find(l => l.ControlName.Replace(atForm.Name + ".", "") == control.Name);
                    if (textLanguageEntity != null)
                    {
                        CommonMethod.SetControlText(control, textLanguageEntity.Text);
                        if (textLanguageEntity.Id > 0) CommonMethod.SetControlTag(control, textLanguageEntity.Id);
                    }
                }

                #region 工具栏

                // ToolStrip items are not in Controls, so they are matched here by name only, with
                // no id-based lookup.
                if (control is ToolStrip)
                {
                    ToolStrip ts = control as ToolStrip;
                    foreach (var t in ts.Items)
                    {
                        ToolStripItem item = (ToolStripItem)t;
                        if (item == null) continue;
                        var textLanguageEntity =
                           ControlLanguagePack.Find(l => l.ControlName.Replace(atForm.Name + ".", "") == item.Name);
                        if (textLanguageEntity != null)
                        {
                            item.Text = textLanguageEntity.Text;
                            if (textLanguageEntity.Id > 0) item.Tag = textLanguageEntity.Id;
                        }
                    }
                }

                #endregion


                // Child containers are translated by recursion before the batch objects of this
                // level are handled.
                if (control.HasChildren)
                {
                    LanguageShowToUi(atForm, control.Controls, false);
                }
            }

            #region 设置批量控件的语言

            if (batchObjects.Count > 0)
            {
                BacthObjectsGiveLanguage(atForm, batchObjects);
            }

            #endregion
        }


        delegate void BacthControlsGiveLanguageCallBack(Form atForm, List<object> loopControls);

        /// <summary>
        /// 批量控制装载语言
        /// 批量控件的语言规则描述语言时tag : xxx|N.  告诉程序 后面数字是几 给与几 如200|N =  200｜1,200｜2,200｜3 批量数据的语言
        /// </summary>
        /// <param name="atForm"></param>
        /// <param name="bacthObjects"></param>
        private static void BacthObjectsGiveLanguage(Form atForm, List<object> bacthObjects)
        {
            // From another thread the method re-enters itself on the form's thread through Invoke,
            // which blocks until it finishes.
            if (atForm.InvokeRequired)
            {
                BacthControlsGiveLanguageCallBack call = new BacthControlsGiveLanguageCallBack(BacthObjectsGiveLanguage);
                atForm.Invoke(call, atForm, bacthObjects);
            }
            else
            {
                // tag and languageEntity cache the last lookup, so consecutive objects that share
                // a key cost only one search.
                string tag = "";
                TextLanguageEntity languageEntity = new TextLanguageEntity();
                foreach (var con in bacthObjects)
                {
                    bool isColumn = con is DataGridViewColumn;
                    string conTag = isColumn ? ((DataGridViewColumn)con).Tag + "" : ((Control)con).Tag + "";
                    int index = conTag.LastIndexOf("|");
                    if (index < 0) continue;
                    // Example: tag "200|3" gives index 3 and key "200|N", and below it gives the
                    // number 3. An entry with ControlName "200|N" and text "Cell {0}" then yields
                    // "Cell 3".
                    string findTag = conTag.Substring(0, index + 1) + "N";
                    if (findTag != tag)
                    {
                        tag = findTag;
                        languageEntity = LanguagePack.GetLanguageEntityBySearchName(findTag);
                    }
                    // Objects whose key has no entry keep their current text.
                    if (languageEntity != null)
                    {
                        var lastStr = conTag.Substring(index + 1);
                        int lastNum;
                        // A non-numeric suffix leaves lastNum at 0, and 0 is then formatted into
                        // the text.
                        int.TryParse(lastStr, out lastNum);//序号
                        if (isColumn)
                        {
                            ((DataGridViewColumn)con).HeaderText = string.Format(languageEntity.Text, lastNum);
                        }
                        else
                        {
                            ((Control)con).Text = string.Format(languageEntity.Text, lastNum);
                        }
                    }
                }
            }
        }

        delegate String GetLanguageTextCallBack(double id, string chineseDescription = null, Control ctrl = null);

        /// <summary>
        /// 通过多语言的文本代码去获取对应的意思。
        /// 如果是控件 返回空字符串,存入控件text,否则返回语言字符串
        /// </summary>
        /// <param name="id">语言代码</param>
        /// <param name="chineseDescription">暂没实用</param>
        /// <param name="ctrl">控件</param>
        /// <returns></returns>
        public static string GetLanguageText(double id, string chineseDescription = null, Control ctrl = null)
        {
            // With a control owned by another thread, the call is replayed on that thread and its
            // result is returned.
            if (ctrl != null && CommonMethod.InvokeRequired(ctrl))
            {
                GetLanguageTextCallBack call = new GetLanguageTextCallBack(GetLanguageText);
                return (string)ctrl.Invoke(call, id, chineseDescription, ctrl);
            }
            else
            {
                try
                {
                    // A grid is translated column by column from the column Tags; for grids the
                    // method returns "".
                    if (ctrl is DataGridView)
                    {
                        var dataGridView = ctrl as DataGridView;
                        if (dataGridView.ColumnCount > 0)
                        {
                            int index = 0;
                            foreach (DataGridViewColumn col in dataGridView.Columns)
                            {
                                var triDouble = col.Tag + "";
                                if (CommonMethod.IsComma && triDouble.Contains(".")) triDouble = triDouble.Replace(".", ",");
                                double idValue;
                                double.TryParse(triDouble, out idValue);
                                if (idValue > 0)
                                {
                                    // Tags 8000 to 8999 become text 122 followed by the offset,
                                    // e.g. 8005 gives text 122 plus "5". Tags above 9000 use text
                                    // 123 the same way, and exactly 9000 is looked up as an
                                    // ordinary id. These inner calls pass no control, so they only
                                    // return text, and an id with no entry contributes just the
                                    // number.
                                    if (idValue >= 8000 && idValue < 9000)
                                    {
                                        col.HeaderText = GetLanguageText(122) + (idValue - 8000);
                                    }
                                    else if (idValue > 9000)
                                    {
                                        col.HeaderText = GetLanguageText(123) + (idValue - 9000);
                                    }
                                    else
                                    {
                                        col.HeaderText = GetLanguageText(idValue);
                                    }
                                }
                                index++;
                            }                          
                            return "";                         
                        }
                        else
                        {
                            #region 绑定的info 对象

                            var dc = dataGridView.ColumnCount;

                            #region 语言列头

                            for (int i = 0; i < dc; i++)
                            {
                                var tag = dataGridView.Columns[i].Tag + "";
                                if (CommonMethod.IsComma && tag.Contains(".")) tag = tag.Replace(".", ",");
                                double idValue;
                                double.TryParse(tag, out idValue);
                                if (idValue <= 0) continue;

                                TextLanguageEntity languageEntity = LanguagePack.GetLanguageEntityById(idValue);
                                if (languageEntity != null)
                                {
                                    var oldHeader = dataGridView.Columns[i].HeaderText ?? "";
                                    dataGridView.Columns[i].HeaderText = languageEntity.Text;
                                    //如果有数字，需要追加
                                    Regex reg = new Regex(@"\d+", RegexOptions.IgnoreCase);
                                    string aString = reg.Match(oldHeader).ToString();
                                    if (!string.IsNullOrEmpty(aString))
                                    {
                                        string numString = oldHeader.Substring(oldHeader.LastIndexOf(aString));
                                        dataGridView.Columns[i].HeaderText += numString;
                                    }


                                    dataGridView.Columns[i].Tag = languageEntity.Id;
                                }
                            }

                            #endregion

                            #region 格式化

                            var rc = dataGridView.RowCount;
                            for (int i = 0; i < rc; i++)
                            {
                                DataGridViewRow row = dataGridView.Rows[i];
                                for (int j = 0; j < dc; j++)
                                {
                                    if (row.Cells[j].ValueType == typeof(DateTime))
                                    {
                                        var dates = (row.Cells[j].Tag + "").Split('-');
                                        if (dates.Length == 6)
                                        {
                                            string dateStr = string.Format(
                                                GetLanguageText(503), //DateView_DateFormat
                                                                dates[0],
                                                                dates[1],
                                                                dates[2],
                                                                dates[3],
                                                                dates[4],
                                                                dates[5]);
                                            row.Cells[j].Value = dateStr;
                                        }
                                    }
                                }
                            }

                            #endregion

                            #endregion
                        }
                        return "";                        
                    }
                    else
                    {
                        // Non-grid case: the id is looked up among message entries first, then
                        // among control entries.
                        TextLanguageEntity textLanguageEntity = LanguagePack.GetLanguageEntityById(id);                    
                        if (textLanguageEntity != null)
                        {
                            if (ctrl != null)
                            {
                                // The entry's own id is written back into the Tag so later passes
                                // can find the control by id again.
                                ctrl.Tag = textLanguageEntity.Id;
                                ctrl.Text = textLanguageEntity.Text;
                                return textLanguageEntity.Text;
                            }
                            else
                            {
                                return textLanguageEntity.Text;
                            }
                        }
                        else
                        {
                            // An unknown id with a control clears both its Tag and its Text.
                            if (ctrl != null)
                            {
                                ctrl.Tag = null;
                                ctrl.Text = "";
                            }
                        }
                    }

                    return "";
                }
                catch
                {
                    // Any exception during lookup or assignment yields "" instead of propagating.
                    return "";
                }
            }
        }

        #endregion

        #region 语言方法

        /// <summary>
        /// 通过id获取文本对象
        /// </summary>
        /// <param name="id"></param>
        /// <param name="chineseDescription"></param>
        /// <returns></returns>
        public static TextLanguageEntity GetLanguageEntityById(double id, string chineseDescription = null)
        {
            // Returns the first message entry with that id, else the control entry whose id a
            // control was tagged with (ids above 0), or null. chineseDescription is not used.
            return MessageLanguagePack.Find(t => t.Id == id) ?? ControlLanguagePack.Find(t => t.Id > 0 && t.Id == id);
        }

        /// <summary>
        /// 通过搜索本文对象
        /// </summary>
        /// <param name="searchName"></param>
        /// <returns></returns>
        public static TextLanguageEntity GetLanguageEntityBySearchName(string searchName)
        {
            // Exact, case-sensitive match on the control-name column, returning the first match or
            // null. BacthObjectsGiveLanguage calls it with "xxx|N" keys.
            return ControlLanguagePack.Find(t => t.ControlName == searchName);
        }

        #endregion
    }
}
