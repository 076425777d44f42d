/*
 * Holds one localized text entry: a numeric Id, its text type, control name, description, text and
 * language name.
 */
namespace ZenriRen
{
    public class TextLanguageEntity
    {
        /// <summary>
        /// A double, matching ids such as 651.17 that GpsData passes to GetLanguageText.
        /// </summary>
        public double Id { set; get; }

        public string TextType { set; get; }

        public string ControlName { set; get; }

        public string Description { set; get; }

        public string Text { set; get; }

        public string LanguageName { set; get; }
    }
}
