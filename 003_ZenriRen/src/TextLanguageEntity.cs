/*
 * Holds one text entry: a numeric id, a text type, a control name, a description, the text itself
 * and its language name. Each value sits in a private field and is read or replaced through its
 * matching property without checks, so any value, null included, is stored as given.
 */
namespace ZenriRen
{
    public class TextLanguageEntity

    {
        private double _id;

        private string _textType;

        private string _controlName;

        private string _description;

        private string _text;

        private string _languageName;

        public double Id
        {
            get => _id;
            set => _id = value;
        }

        public string TextType
        {
            get => _textType;
            set => _textType = value;
        }

        public string ControlName
        {
            get => _controlName;
            set => _controlName = value;
        }

        public string Description
        {
            get => _description;
            set => _description = value;
        }

        public string Text
        {
            get => _text;
            set => _text = value;
        }

        public string LanguageName
        {
            get => _languageName;
            set => _languageName = value;
        }
    }
}
