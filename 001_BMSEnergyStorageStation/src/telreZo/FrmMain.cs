/*
 * Turns a batch of battery-pack readings into rows of display strings keyed by numeric column ids,
 * then shows such rows in a grid. RealDataFormat builds one row per pack and appends every row to
 * two locked queues, one used for the grid and one for the database. RealTimeDataToListView takes
 * a list of rows and appends them to a grid. The first time it runs on an empty grid, it builds
 * the columns from the first row's keys. Columns follow key order and cells follow value order, so
 * the order in which RealDataFormat adds keys decides which column each value appears under.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenriRen;
using System.Threading;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Data.SQLite;
using Timer = System.Windows.Forms.Timer;
using static ZenriRen.EnumObj;
using LanguagePack = MireRex.LanguagePack;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Concurrent;
using System.Net.Sockets;
using NPOI.SS.Formula.Functions;

namespace telreZo
{
    public partial class FrmMain : Form
    {
        #region 列表及数据格式处理
        /// <summary>
        /// 处理实时数据的格式
        /// </summary>
        /// <param name="monitorInfoList">接收的电池信息</param>
        private void RealDataFormat(List<PackInfo> monitorInfoList)
        {
            // Nothing is produced for an empty batch or while auto-save is off.
            if (monitorInfoList.Count < 1 || !_isAutoSave)
            {
                return;
            }
            // Only the first pack is compared with the stored layout. A pending re-save request,
            // or a change in port type, protocol code, cell count or temperature-probe count,
            // starts a new table, and this whole batch is dropped instead of being written.
            if (UiDataInfo.IsReSaveRealtimeTable || UiDataInfo.Com_Type != MyComType ||
                UiDataInfo.ProtocolCode != monitorInfoList[0].ProtocolCode || UiDataInfo.CellsCount != monitorInfoList[0].AnalogPackNinfo.CellCount ||
                UiDataInfo.TempsCount != monitorInfoList[0].AnalogPackNinfo.Cell_TempCount)
            {
                CreateNewTableToSave(monitorInfoList[0].ProtocolCode, monitorInfoList[0].AnalogPackNinfo.CellCount, monitorInfoList[0].AnalogPackNinfo.Cell_TempCount);
                return;
            }
            #region 实时数据格式
            List<Dictionary<double, string>> realDataRows = new List<Dictionary<double, string>>();
            foreach (PackInfo pack in monitorInfoList)
            {
                // Each key is a column id that is also used as the language-text id for that
                // column's header. The pack key goes under 602 on RS232 and under 602.3 otherwise,
                // so the port types get separate columns.
                Dictionary<double, string> curDataRow = new Dictionary<double, string>
                {
                    {601d, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    {MyComType==ComType.RS232?602d: 602.3, pack.Pack_Key+""}
                };
                // Serial numbers are stored only when the setting is positive, and under different
                // ids for RS485 and for the other port types.
                if (CurrentSetting.HasBmsSn > 0)
                {
                    if (MyComType == ComType.RS485)
                    {
                        curDataRow[602.1] = pack.BmsSn;
                    }
                    else
                    {
                        curDataRow[602.6] = pack.BmsSn;
                    }
                }
                if (CurrentSetting.HasPackSn > 0)
                {
                    if (MyComType == ComType.RS485)
                    {
                        curDataRow[602.2] = pack.PackSn;
                    }
                    else
                    {
                        curDataRow[602.7] = pack.PackSn;
                    }
                }
                // The version column id also depends on the port type: 602.4 for RS485, 602.5
                // otherwise.
                if (MyComType == ComType.RS485)
                {
                    curDataRow.Add(602.4, pack.Version);
                }
                else
                {
                    curDataRow.Add(602.5, pack.Version);
                }
                // Current is divided by 100 and total voltage by 1000 before formatting, with two
                // and three decimals respectively.
                curDataRow.Add(603d, ((pack.AnalogPackNinfo.Current / 100).Value.ToString("f2")));
                curDataRow.Add(604d, ((pack.AnalogPackNinfo.TotalVolt / 1000).Value.ToString("f3")));
                // Capacities use floating-point division, so a remaining capacity of 20500 is
                // shown as "20.500".
                curDataRow.Add(605d, (pack.AnalogPackNinfo.RemainingCapacity.Value / 1000.0).ToString("f3"));
                curDataRow.Add(606d, (pack.AnalogPackNinfo.FullyCapacity.Value / 1000.0).ToString("f3"));
                curDataRow.Add(606.2, pack.AnalogPackNinfo.Cycle + "");
                curDataRow.Add(606.1, pack.AnalogPackNinfo.Soc + "");
                curDataRow.Add(606.3, pack.AnalogPackNinfo.Soh + "");
                // Empty placeholders reserve the alarm, protection and fault slots ahead of the
                // cell columns; they are filled further down by assigning to these existing keys.
                curDataRow.Add(609d, "");
                curDataRow.Add(610d, "");
                curDataRow.Add(611d, "");
                curDataRow.Add(607d, pack.AnalogPackNinfo.Max_cell_value + "");
                curDataRow.Add(608d, pack.AnalogPackNinfo.Min_cell_value + "");
                // The spread between the highest and lowest cell value, appended as text.
                curDataRow.Add(608.1, pack.AnalogPackNinfo.Max_cell_value - pack.AnalogPackNinfo.Min_cell_value + "");
                // Cell voltages get id 10000 plus the channel, so channel 3 becomes 10003; VoltDic
                // must hold every key from 1 to its count.
                for (int ch = 1; ch <= pack.AnalogPackNinfo.VoltDic.Count; ch++)
                {
                    double ci = 10000 + ch;
                    curDataRow.Add(ci, pack.AnalogPackNinfo.VoltDic[ch] + "");
                }
                // Temperatures use 20000 plus the probe number, so probe 2 becomes 20002, and
                // TempDic must contain keys 1 to Cell_TempCount.
                for (int th = 1; th <= pack.AnalogPackNinfo.Cell_TempCount; th++)
                {
                    double ti = 20000 + th;
                    curDataRow.Add(ti, (pack.AnalogPackNinfo.TempDic[th]).ToString("f1"));
                }
                // MOS and environment temperatures are added only when the pack reports them, so
                // those columns appear only for such packs.
                if (pack.AnalogPackNinfo.HasMosT)
                {
                    curDataRow.Add(646d, ((double)pack.AnalogPackNinfo.Mos_T).ToString("f1"));
                }
                if (pack.AnalogPackNinfo.HasEnvT)
                {
                    curDataRow.Add(647d, ((double)pack.AnalogPackNinfo.Env_T).ToString("f1"));
                }
                // Language text 74, with "无" as fallback, replaces an empty or null alarm,
                // protection or fault string.
                string noneTxt = LanguagePack.GetLanguageText(74, "无", null);
                curDataRow[609d] = string.IsNullOrEmpty(pack.AlarmPackNinfo.AlarmState)
                    ? noneTxt
                    : pack.AlarmPackNinfo.AlarmState;
                curDataRow[610d] = string.IsNullOrEmpty(pack.AlarmPackNinfo.ProtectStr)
                    ? noneTxt
                    : pack.AlarmPackNinfo.ProtectStr;
                curDataRow[611d] = string.IsNullOrEmpty(pack.AlarmPackNinfo.FaultStr)
                    ? noneTxt
                    : pack.AlarmPackNinfo.FaultStr;
                // The check uses the form's BmsProtocolCode rather than each pack's own code; when
                // it matches, eight GPS and network status columns are added.
                if (this.BmsProtocolCode == ProtocolCode_3)
                {
                    curDataRow[647.1] = pack.GpsData_monitoring.GpsStatus_Str;
                    curDataRow[647.2] = pack.GpsData_monitoring.QOS + "";
                    curDataRow[647.3] = pack.GpsData_monitoring.SimCarStatus_Str;
                    curDataRow[647.4] = pack.GpsData_monitoring.NetworkActive_Str;
                    curDataRow[647.5] = pack.GpsData_monitoring.TCPconnected_Str;
                    curDataRow[647.6] = pack.GpsData_monitoring.ServerConnectTimeout_Str;
                    curDataRow[647.7] = pack.GpsData_monitoring.PackSN_Abnormal_Str;
                    curDataRow[647.8] = pack.GpsData_monitoring.NetworkSatus_Str;
                }

                // Protocols 6 and 7 also get the individually reported total voltage and total
                // current.
                if (this.BmsProtocolCode == ProtocolCode_6 || this.BmsProtocolCode == ProtocolCode_7)
                {
                    curDataRow[602.8] = pack.AnalogPackNinfo.TotalVolt_Individual+"";
                    curDataRow[602.9] = pack.AnalogPackNinfo.TotalCurr_Individual+"";
                }

                // The tool name goes into every row under id 611.1, as the last key added.
                curDataRow[611.1] = ToolName;
                realDataRows.Add(curDataRow);
            }
            #endregion
            if (_isAutoSave)
            {
                // Each queue is locked separately, and the same row dictionary objects are
                // enqueued to both queues.
                lock (_realRowsToListViewQue)
                {
                    foreach (Dictionary<double, string> row in realDataRows)
                    {
                        _realRowsToListViewQue.Enqueue(row);
                    }
                }

                lock (_realRowsToDataBaseQue)
                {
                    foreach (Dictionary<double, string> row in realDataRows)
                    {
                        _realRowsToDataBaseQue.Enqueue(row);
                    }
                }
            }
        }

        /// <summary>
        /// 实时数据展示至列表
        /// </summary>
        /// <param name="rows">实时数据数据</param>
        private void RealTimeDataToListView(DataGridView gridvw, List<Dictionary<double, string>> rows)
        {
            // An empty list leaves the grid untouched.
            if (rows.Count < 1)
            {
                return;
            }
            #region 构建列表
            // When called from a non-UI thread, the method calls itself again on the grid's thread
            // through Invoke, which waits for that call to finish.
            if (gridvw.InvokeRequired)
            {
                RealTimeDataToListViewCallBack cb = RealTimeDataToListView;
                gridvw.Invoke(cb, gridvw, rows);
                return;
            }
            try
            {
                #region 生成实时数据表头
                // Only the first row's keys are read, because the loop breaks after one pass, so
                // every later row is assumed to have the same keys in the same order.
                List<double> headerIds = new List<double>();
                foreach (Dictionary<double, string> row in rows)
                {
                    if (headerIds.Count < 1)
                    {
                        headerIds.AddRange(row.Keys);
                    }
                    break;
                }

                // Columns are built only when the grid has none. Each column's Tag and Name carry
                // its id, and only the first column is frozen.
                if (gridvw.Columns.Count < 1)
                {
                    int i = -1;
                    foreach (double hi in headerIds)
                    {
                        i++;

                        string name = LanguagePack.GetLanguageText(hi);
                        gridvw.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
                        {
                            Font = new Font("微软雅黑", 11f, FontStyle.Bold)
                        };
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn
                        {
                            Tag = hi,
                            HeaderText = name,
                            Name = hi + "",
                            ReadOnly = true,
                            Width = 50,
                            Frozen = i == 0,
                            SortMode = DataGridViewColumnSortMode.NotSortable,
                            DefaultCellStyle=new DataGridViewCellStyle { Font=new Font("微软雅黑", 11f), ForeColor=Color.Black},
                            AutoSizeMode= DataGridViewAutoSizeColumnMode.AllCells
                        };
                        gridvw.Columns.Add(col);
                        // DoEvents lets the UI process pending messages between column additions.
                        Application.DoEvents();
                    }
                    gridvw.RowsDefaultCellStyle = _realDataGvwContentCellStyle;
                    // If fewer columns exist than header ids, the columns are cleared and this
                    // batch is not shown, so the next batch builds them again. Otherwise the first
                    // column, which holds id 601, the timestamp in rows from RealDataFormat, is
                    // widened to 186.
                    if (gridvw.ColumnCount >= headerIds.Count)
                    {
                        gridvw.Columns[0].Width = 186;
                    }
                    else
                    {
                        gridvw.Columns.Clear();
                        return;
                    }
                }
                #endregion

                // Once the grid holds more than 5000 rows, it is emptied before the new batch is
                // added.
                if (gridvw.Rows.Count > 5000)
                {
                    gridvw.Rows.Clear();
                }

                foreach (Dictionary<double, string> row in rows)
                {
                    // Values are copied in the dictionary's enumeration order and passed as an
                    // object array, one cell per column.
                    string[] cs = new string[row.Values.Count];
                    row.Values.CopyTo(cs, 0);
                    object[] os;
                    os = cs;
                    gridvw.Rows.Add(os);
                }
                // When follow-bottom is on, the view scrolls to the newest row and selects it.
                if (_isRealDataToBottom)
                {
                    if (gridvw.RowCount > 0)
                    {
                        gridvw.FirstDisplayedScrollingRowIndex = gridvw.RowCount - 1;
                        gridvw.Rows[gridvw.RowCount - 1].Selected = true;
                    }
                }
            }
            catch
            {
                //ignored
            }
            #endregion
        }
        #endregion
    }
}
