/*
 * Holds one localized text entry: a numeric id, a text type, a control name, a description, the
 * text itself and its language name.
 */
namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 多语言实体类
    /// </summary>
    public class TextLanguageEntity
    {
        public double Id { get; set; }
        public string TextType { get; set; }
        public string ControlName { get; set; }
        public string Description { get; set; }
        public string Text { get; set; }
        public string LanguageName { get; set; }
    }
}
