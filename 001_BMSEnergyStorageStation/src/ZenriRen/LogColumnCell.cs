/*
 * Describes one log grid column by its language id, and for ids 612 and 628, whose columns repeat
 * within a group, adds IndexInGroup to tell the columns apart. ColumnName, Tag and HeaderText each
 * build their value from the current LanguageId and IndexInGroup, so they stay consistent with
 * each other. Header text comes from MireRex.LanguagePack.
 */
namespace ZenriRen
{
    public class LogColumnCell
    {
        public double LanguageId { get; set; }
        public string CellValue { get; set; }
        public int IndexInGroup { get; set; }

        public string ColumnName
        {
            get
            {
                // For example, id 612 with index 3 gives "612|3", while any other id gives just
                // the id text.
                if (this.LanguageId == 612 || this.LanguageId == 628)
                {
                    return this.LanguageId + "|" + this.IndexInGroup;
                }
                return this.LanguageId.ToString();
            }
        }

        public object Tag
        {
            get
            {
                string _tag = this.LanguageId.ToString();
                // A double holding 612 prints as "612", so only the two grouped ids match. Every
                // other id keeps its plain text form.
                switch (this.LanguageId.ToString())
                {
                    case "612":
                        _tag = "Form1.GridColunmVolt|" + this.IndexInGroup;
                        break;
                    case "628":
                        _tag = "Form1.GridColunmTemp|" + this.IndexInGroup;
                        break;
                }
                return _tag;
            }
        }

        /// <summary>
        /// 根据语言包设置datagridview列标题
        /// </summary>
        public string HeaderText
        {
            get
            {
                //温度、电压，只需设定为电压1-n，温度1-n，n为可调的电压数量和温度数量，但实际上只需要显示已存在的列即可
                if (this.LanguageId == 612 || this.LanguageId == 628)
                {
                    var tag = this.Tag.ToString();
                    // For example, "Form1.GridColunmVolt|3" becomes "Form1.GridColunmVolt|N", the
                    // search name of the group's shared title template.
                    string tag2 = tag.Substring(0, tag.LastIndexOf("|") + 1) + "N";
                    var entity = MireRex.LanguagePack.GetLanguageEntityBySearchName(tag2); //电压、温度两个分组用的不同标题
                    // IndexInGroup is passed as format argument 0 of the template.
                    return string.Format(entity.Text, this.IndexInGroup);
                }
                return MireRex.LanguagePack.GetLanguageText(this.LanguageId, null, null);
            }
        }
    }
}
