/*
 * Pairs a Windows Forms label and combo box with a value that says which parameter source the pair
 * belongs to.
 */
using System.Windows.Forms;

namespace BMSEnergyStorageStation.Model
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SystemParams
    {
        public Label Label { get; set; }
        public ComboBox ComboBox { get; set; }

        /// <summary>
        /// 来自参数设置页还是系统参数（导出XML时只取参数设置页的）
        /// </summary>
        public ZenriRen.EnumObj.ParamsType ControlFrom { get; set; }
    }
}
