using System.Windows.Forms;

namespace BMSEnergyStorageStation.Model
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SystemParams
    {
        /// <summary>
        /// Pairs a label with its combo box so that one system parameter can be shown and chosen
        /// together.
        /// </summary>
        public Label Label { get; set; }
        public ComboBox ComboBox { get; set; }
    }
}
