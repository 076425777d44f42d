/*
 * Pairs one Windows Forms Label with one TextBox, held in ComboBox.
 */
namespace ZenriRen
{
    public class SystemParams
    {
        public System.Windows.Forms.Label Label { get; set; }
        public System.Windows.Forms.TextBox ComboBox { get; set; }
    }
}
