using System.Windows.Forms;

namespace BMS_CANBUS
{
    /// <summary>
    /// 不闪烁的ListView：双缓冲绘制
    /// </summary>
    public class ListViewNf : ListView
    {
        public ListViewNf()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
    }
}
