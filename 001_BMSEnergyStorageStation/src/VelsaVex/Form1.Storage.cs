/*
 * Reads stored records from the BMS one by one with command 0xA1 and moves monitored rows into the
 * real-time grid. A background thread, held back by StoragePause_Event and IsStorageReadPaused,
 * sends the current record index, waits for the reply and advances the index on success.
 * Analysis_Storage turns each reply into a dictionary keyed by language ID and hands it to
 * SetDataGridView. A one-second timer callback drains MonitorGridDataCache_Dic into the real-time
 * grid and, when auto-save is on, writes the grid to an Excel file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MireRex;
using ZenriRen;
using EnumObj = MireRex.EnumObj;

namespace VelsaVex
{
    /// <summary>
    /// 存储记录（0xA1）读取与实时数据表格
    /// </summary>
    public partial class Form1
    {
        /// <summary>
        /// 下一条要读取的存储记录序号
        /// </summary>
        private int _storageIndex;

        /// <summary>
        /// The file being auto-saved and the grid row count at its last save; a drop in that count
        /// starts a new file.
        /// </summary>
        private string _autoSaveFile;
        private int _autoSavedRows;

        #region 实时数据表格

        /// <summary>
        /// 每秒把各PACK最新的一行送到实时数据表格
        /// </summary>
        private void PickupGridData_TimerCallback(object obj)
        {
            try
            {
                if (IsRealtimeDataToView)
                {
                    List<List<LogColumnCell>> rows;
                    lock (MonitorGridDataCache_lock)
                    {
                        // The cache is copied in ascending key order and emptied under the lock,
                        // so each cached row reaches the grid once, and the grid work below runs
                        // without holding the lock.
                        rows = MonitorGridDataCache_Dic.OrderBy(d => d.Key).Select(d => d.Value).ToList();
                        MonitorGridDataCache_Dic.Clear();
                    }
                    foreach (var row in rows)
                    {
                        ReadDataToGridview(row);
                    }
                    if (IsSaveToExcel && rows.Count > 0)
                    {
                        // Saving only happens on ticks that added rows, and it runs on the UI
                        // thread because it reads the grid.
                        Invoke(new Action(AutoSaveGrid));
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Re-armed as a one-shot for one second even after an exception, so ticks never
                // overlap.
                _saveToExcelTimer.Change(1000, -1);
            }
        }

        /// <summary>
        /// 自动保存：表格内容写入RealTimeData文件夹下的Excel文件；表格被清空后换一个新文件
        /// </summary>
        private void AutoSaveGrid()
        {
            // Example: 40 rows were saved, then the grid is cleared and 3 new rows arrive; 3 < 40,
            // so a new timestamped file is started instead of reusing the old one.
            if (_autoSaveFile == null || dgv_RealTimeData.RowCount < _autoSavedRows)
            {
                _autoSaveFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RealTimeData", DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xls");
            }
            _autoSavedRows = dgv_RealTimeData.RowCount;
            MireRex.CommonMethod.SaveGridToExcel(dgv_RealTimeData, _autoSaveFile);
        }

        #endregion

        #region 存储记录

        /// <summary>
        /// 后台读取存储记录：未暂停时逐条发送0xA1，读完或出错后自动暂停
        /// </summary>
        private void StorageReadThreadStart()
        {
            // Background thread, so it does not keep the process alive; its loop never returns.
            var th = new Thread(_ =>
            {
                while (true)
                {
                    try
                    {
                        // Blocks while StoragePause_Event is unset; once it is set, the loop polls
                        // every 100 ms and requests records only when not paused and the port is
                        // open.
                        StoragePause_Event.WaitOne();
                        if (!IsStorageReadPaused && Bms_SerialPort.IsOpen)
                        {
                            // The index goes out as two bytes, high byte first: 300 becomes 0x01,
                            // 0x2C; bits above 16 are dropped.
                            byte[] info = { (byte)(_storageIndex >> 8), (byte)_storageIndex };
                            if (PortWrite(GetData(info, 0, 0xA1), 0xA1))
                            {
                                var result = RequestingUntillTimeOut(3000);
                                if (result.ResponseResult == EnumObj.RequestResult.Success)
                                {
                                    _storageIndex++;
                                    // On success the next index is requested at once, skipping the
                                    // 100 ms sleep.
                                    continue;
                                }
                                // A reply that is not Success ends the run; Analysis_Storage gives
                                // return code 0x06 a completion text rather than an error text.
                                WaitingShowThenClose(EnumObj.ImgType.Ok, result.Msg, 2000);
                            }
                            // A failed write or an unsuccessful reply resets the index, so the
                            // next run starts from record 0.
                            _storageIndex = 0;
                            StoredRecordPauseOrContinue();
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        Thread.Sleep(100);
                    }
                }
            }) { IsBackground = true };
            th.Start();
        }

        /// <summary>
        /// 解析一条存储记录：时间6字节、串数+单体电压(mV)、温度数+温度(0.1K)、电流(10mA,有符号)、
        /// 总压(10mV)、剩余容量(10mAH)、满容量(10mAH)、SOC(%)、保护/故障/告警状态字节
        /// </summary>
        private void Analysis_Storage(Entity entity)
        {
            // Works on the bytes from Ascii2Hex: byte 4 is the return code and the record begins
            // at byte 7.
            byte[] frame = Ascii2Hex(entity.Data);
            byte rtn = frame[4];
            if (rtn != 0)
            {
                Response.Msg = rtn == 0x06 ? LanguagePack.GetLanguageText(593.0, "完成。") : GetMsgByRTN(rtn);
                Response.ResponseResult = EnumObj.RequestResult.Fail;
                return;
            }
            int i = 7;
            var row = new Dictionary<double, string>();
            row[601] = $"{frame[i] + 2000}-{frame[i + 1]:D2}-{frame[i + 2]:D2} {frame[i + 3]:D2}:{frame[i + 4]:D2}:{frame[i + 5]:D2}";
            i += 6;
            // Cell and temperature counts come from the record itself, so i advances two bytes per
            // value and the later fields sit after these variable-length lists.
            int cellCount = frame[i++];
            for (int c = 1; c <= cellCount; c++, i += 2)
                row[8000 + c] = ((frame[i] << 8) + frame[i + 1]).ToString();
            int tempCount = frame[i++];
            for (int t = 1; t <= tempCount; t++, i += 2)
                row[9000 + t] = (((frame[i] << 8) + frame[i + 1] - 2730) * 0.1).ToString("f1");
            // Current is read as signed 16-bit: 0xFF38 is -200, shown as -2.00.
            row[603] = ((short)((frame[i] << 8) + frame[i + 1]) * 0.01).ToString("f2");
            row[604] = (((frame[i + 2] << 8) + frame[i + 3]) * 0.01).ToString("f2");
            row[605] = (((frame[i + 4] << 8) + frame[i + 5]) * 0.01).ToString("f2");
            row[606] = (((frame[i + 6] << 8) + frame[i + 7]) * 0.01).ToString("f2");
            row[606.1] = frame[i + 8].ToString();
            row[610] = frame[i + 9].ToString("X2");
            row[611] = frame[i + 10].ToString("X2");
            row[609] = frame[i + 11].ToString("X2");
            SetDataGridView(row);
            Response.Msg = LanguagePack.GetLanguageText(586, "读取成功");
            Response.ResponseResult = EnumObj.RequestResult.Success;
        }

        /// <summary>
        /// 按数据的键（语言ID）建列
        /// </summary>
        private void DataGridViewAddColumn(Dictionary<double, string> rowCellValues)
        {
            // Rebuilding clears all existing rows and columns first.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            // Column order follows the dictionary's key order, which is the same order
            // DataGridViewAddRow reads the values in.
            foreach (var id in rowCellValues.Keys)
            {
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = id.ToString(),
                    Tag = id,
                    HeaderText = id >= 9000 ? LanguagePack.GetLanguageText(123, "温度") + (id - 9000)
                        : id >= 8000 ? LanguagePack.GetLanguageText(122, "单体") + (id - 8000)
                        : LanguagePack.GetLanguageText(id),
                    SortMode = DataGridViewColumnSortMode.NotSortable
                });
            }
        }

        private void DataGridViewAddRow(Dictionary<double, string> rowCellValues)
        {
            // Values come in the same order as the keys that built the columns, so each value
            // lands in its own column.
            dataGridView1.Rows.Add(rowCellValues.Values.Cast<object>().ToArray());
        }

        #endregion
    }
}
