/*
 * Declares shared state and delegate types for FrmMain. MonitorPauseEvent is static and starts
 * signaled, so any WaitOne on it returns at once until Reset is called, and then blocks until Set
 * is called again. _runTime holds run-time text and starts empty. The delegate types describe
 * callback signatures whose parameters are controls, colors, list items and strings. Two of them
 * return an int, and the rest return nothing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BMSEnergyStorageStation.Model;
using BMS_CANBUS;
using System.Media;
using BMS_CANBUS.Agreements;
using DevComponents.DotNetBar;

namespace BMSEnergyStorageStation
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// 监听暂停控制分工
        /// </summary>
        public static ManualResetEvent MonitorPauseEvent = new ManualResetEvent(true);

        /// <summary>
        /// 设定或获取记录的运行时间
        /// </summary>
        private static string _runTime = "";

        private delegate void CmbxAddEventCallBack(ComboBox cmbx, int type = 1);

        private delegate void ComboBoxCallback(ComboBox comboBox, string value);

        private delegate void DgvRealTimeDataCallBack(ListViewNf listViewNf, List<double> columnsLanguageIdList, List<ListViewItem> lviLst);

        private delegate void LabelColorCallback(Control ctrl, Color color);

        private delegate void LoadTableNameListCallBack();

        private delegate void OpenOrClosePortCallBack();

        private delegate void SelectTabPageCallBack();

        private delegate void SetControllerAddressDefultCb();

        private delegate int SetcmbxControllerAddressSelectedIndexAddCb();

        private delegate int ShowPortsCallBack();

        private delegate void StartOrStopListenCallBack();

        private delegate void ToolStripProgressBarCallback();
    }
}
