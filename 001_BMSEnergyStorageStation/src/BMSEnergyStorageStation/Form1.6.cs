/*
 * Holds shared state and delegate types for cross-thread form access. The static pause event
 * starts signaled, so threads waiting on it run until it is reset. The delegates give signatures
 * for calls onto the UI thread, covering combo boxes, labels, ports, the real-time grid, the
 * progress bar and tab selection.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Media;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using DevComponents.DotNetBar;

namespace BMSEnergyStorageStation
{
    public partial class Form1 : FrmBase
    {
        #region 全局变量        
        /// <summary>
        /// 监控线程的暂停线程信号
        /// </summary>
        public static ManualResetEvent MonitorPauseEvent = new ManualResetEvent(true);

        private static string _runTime = "";
        #endregion

        #region 跨线程访问需要

        /// <summary>
        /// The optional type argument defaults to 1 when the caller leaves it out.
        /// </summary>
        private delegate void CmbxAddEventCallBack(ComboBox cmbx, int type = 1);

        private delegate void SetControllerAddressDefultCb();

        /// <summary>
        /// The int return lets a marshalled call pass its result back to the calling thread.
        /// </summary>
        private delegate int SetcmbxControllerAddressSelectedIndexAddCb();

        private delegate void ComboBoxCallback(ComboBox comboBox, string value);

        private delegate void LabelColorCallback(Control ctrl, Color color);

        private delegate int ShowPortsCallBack();

        private delegate void DgvRealTimeDataCallBack(List<double> columnsLanguageIdList, List<ListViewItem> lviLst);

        private delegate void OpenOrClosePortCallBack();

        private delegate void StartOrStopListenCallBack();

        private delegate void ToolStripProgressBarCallback();

        private delegate void SelectTabPageCallBack();

        #endregion
    }
}
