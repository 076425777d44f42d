/*
 * Formats one battery pack's real-time readings into a row of log-grid cells and runs a
 * self-rescheduling background timer that drains queued entities for analysis. RealTimeDataFormat
 * builds the column list for a PackInfo, fills it by language id and stores it in
 * MonitorGridDataCache_Dic by pack index under MonitorGridDataCache_lock. AnalysisTimerStart arms
 * a one-shot timer. Its callback empties the real-time queue into Analysis_Monitor, takes one
 * non-real-time entity per pass and routes it by Cid2. It then re-arms itself 10 ms after each
 * pass, so passes never overlap.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MireRex;
using ZenriRen;

namespace VelsaVex
{
    public partial class Form1
    {
        /// <summary>
        /// Builds a fresh cell list for one pack and replaces that pack's cached row. Each value is
        /// written with SetLogCellValue, matched by LanguageId and, for repeated columns, by
        /// IndexInGroup.
        /// </summary>
        private void RealTimeDataFormat(PackInfo pi)
        {
            // Any exception, such as a missing cell or temperature entry, jumps to the empty catch
            // before the cache step, so the pack's previously cached row stays as it was.
            try
            {
                // The order of this list sets the column order: fixed columns first, then per-cell
                // voltages, per-sensor temperatures and the ambient temperature.
                var lccs = new List<LogColumnCell>
                {
                    new LogColumnCell{ LanguageId = 601},
                    new LogColumnCell{ LanguageId = 602},
                    new LogColumnCell{ LanguageId = 602.1},// 软件版本
                    new LogColumnCell{ LanguageId = 602.2},// BMS硬件编码
                    new LogColumnCell{ LanguageId = 602.3},// 电池箱体编码

                    new LogColumnCell{ LanguageId = 603},
                    new LogColumnCell{ LanguageId = 604},
                    new LogColumnCell{ LanguageId = 605},
                    new LogColumnCell{ LanguageId = 606},
                    new LogColumnCell{ LanguageId = 606.1},

                    new LogColumnCell{ LanguageId = 607},
                    new LogColumnCell{ LanguageId = 608},

                    new LogColumnCell{ LanguageId = 609},
                    new LogColumnCell{ LanguageId = 610},
                    new LogColumnCell{ LanguageId = 611},

                };

                // Every voltage column shares id 612 and is told apart by its 1-based
                // IndexInGroup; 16 cells give indexes 1 to 16.
                for (int i = 1; i <= pi.CellCount_analog; i++)
                    lccs.Add(new LogColumnCell { LanguageId = 612, IndexInGroup = i });

                for (int i = 1; i <= pi.TempCount_analog; i++)
                    lccs.Add(new LogColumnCell { LanguageId = 628, IndexInGroup = i });
                // Appended after the per-sensor temperature columns, so it always lands last.
                lccs.Add(new LogColumnCell { LanguageId = 647 });  // 环境温度

                #region 设置单元格值
                // Stamped when the row is formatted, not when the pack reported.
                SetLogCellValue(601, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ref lccs);
                SetLogCellValue(602, pi.PackIndex + "", ref lccs);
                SetLogCellValue(602.1, pi.Version_analog + "", ref lccs);
                SetLogCellValue(602.2, pi.BmsSn_analog + "", ref lccs);
                SetLogCellValue(602.3, pi.PackSn_analog + "", ref lccs);

                SetLogCellValue(603, pi.Current_analog.ToString("f2"), ref lccs);
                SetLogCellValue(604, pi.TotalVolt_analog.ToString("f2"), ref lccs);
                // Scales the raw capacity by 1000 to three decimals; a raw 52340 shows as
                // "52.340".
                SetLogCellValue(605, (pi.RemainingCapacity_analog / 1000.0).ToString("f3"), ref lccs);
                SetLogCellValue(606, (pi.FullyCapacity_analog / 1000.0).ToString("f3"), ref lccs);
                SetLogCellValue(606.1, pi.Soc_analog.ToString(), ref lccs);

                SetLogCellValue(607.1, pi.MaxCell_index + "", ref lccs);
                SetLogCellValue(607, pi.MaxCell_value + "", ref lccs);
                SetLogCellValue(608.1, pi.MinCell_index + "", ref lccs);
                SetLogCellValue(608, pi.MinCell_value + "", ref lccs);
                // The spread between the highest and lowest cell value; 3350 and 3310 give 40.
                SetLogCellValue(608.2, Math.Abs(pi.MaxCell_value - pi.MinCell_value) + "", ref lccs);

                // Passing i picks the voltage column whose IndexInGroup matches the dictionary
                // key.
                for (int i = 1; i <= pi.CellCount_analog; i++)
                    SetLogCellValue(612, pi.CellVoltDic_analog[i] + "", ref lccs, i);

                SetLogCellValue(652, pi.MaxT_value.ToString("f1"), ref lccs);
                SetLogCellValue(653, pi.MaxT_index.ToString(), ref lccs);
                SetLogCellValue(654, pi.MinT_value.ToString("f1"), ref lccs);
                SetLogCellValue(655, pi.MinT_index.ToString(), ref lccs);
                SetLogCellValue(656, pi.Diff_T.ToString("f1"), ref lccs);

                for (int i = 1; i <= pi.TempCount_analog; i++)
                    SetLogCellValue(628, pi.CellTempDic_analog[i].ToString("f1"), ref lccs, i);
                SetLogCellValue(647, pi.EnvT.ToString("f1"), ref lccs);

                // The localized "none" text replaces empty or null alarm, protection and failure
                // strings, so those cells are never blank.
                var NoneString = LanguagePack.GetLanguageText(74, "无");
                SetLogCellValue(609, string.IsNullOrEmpty(pi.AlarmState_alarm) ? NoneString : pi.AlarmState_alarm, ref lccs);
                SetLogCellValue(610, string.IsNullOrEmpty(pi.ProtectState_alarm) ? NoneString : pi.ProtectState_alarm, ref lccs);
                SetLogCellValue(611, string.IsNullOrEmpty(pi.FailureState_alarm) ? NoneString : pi.FailureState_alarm, ref lccs);

                // The protocol decides which pair of ids receives the insulation resistances; any
                // other protocol writes neither.
                if (BmsProtocolCode == SurportProtocol_XZ_V1_0 || BmsProtocolCode == SurportProtocol_SP_V1_0)
                {
                    SetLogCellValue(648, pi.Positive_Insulation_Resistance + "", ref lccs);//正绝缘阻值
                    SetLogCellValue(649, pi.Negative_Insulation_Resistance + "", ref lccs);//负绝缘阻值
                }
                else if (BmsProtocolCode == SurportProtocol_SP_V1_1)
                {
                    SetLogCellValue(650, pi.Positive_Insulation_Resistance + "", ref lccs);//正绝缘阻值
                    SetLogCellValue(651, pi.Negative_Insulation_Resistance + "", ref lccs);//负绝缘阻值
                }

                #endregion
                // The whole list is swapped in under the lock, so the cache holds only the latest
                // row per pack.
                lock (MonitorGridDataCache_lock)
                {
                    if (MonitorGridDataCache_Dic.ContainsKey(pi.PackIndex))
                        MonitorGridDataCache_Dic[pi.PackIndex] = lccs;
                    else
                    {
                        MonitorGridDataCache_Dic.Add(pi.PackIndex, lccs);
                    }
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 分析主线程开启
        /// </summary>
        private void AnalysisTimerStart()
        {
            // The due time of 1 ms and a period of -1 make the timer fire once. The callback
            // re-arms it, which keeps passes from running concurrently.
            TimerCallback tc = AnalysisTimerCallBack;
            _analysisTimer = new Timer(tc);
            _analysisTimer.Change(1, -1);
        }

        /// <summary>
        /// analysis定时回调
        /// </summary>
        /// <param name="obj"></param>
        private void AnalysisTimerCallBack(object obj)
        {
            try
            {
                #region
                //实时数据缓存
                if (_monitorQue.Count > 0)
                {
                    var entites = new List<Entity>();
                    // Draining under the lock into a local list keeps producers blocked only for
                    // the dequeues, not for the analysis.
                    lock (_monitorQue)
                    {
                        var n = 0;
                        // The count is read once, so items enqueued during the drain wait for the
                        // next pass.
                        n = _monitorQue.Count;
                        for (int i = 0; i < n; i++)
                        {
                            entites.Add(_monitorQue.Dequeue());
                        }
                    }
                    foreach (var entity in entites)
                    {
                        Analysis_Monitor(entity);
                    }
                }

                //非实时数据处理
                if (_listEntity.Count > 0)
                {
                    int i = 0;
                    #region
                    i = _listEntity.Count;
                    var entites = new List<Entity>();
                    lock (_listEntity)
                    {
                        // Only one non-real-time entity is taken per pass, so a backlog of ten
                        // needs at least ten passes.
                        entites.Add(_listEntity.Dequeue());
                    }
                    foreach (var entity in entites)
                    {
                        // Entities with Cid2 0xA1 go to storage analysis; every other Cid2 goes to
                        // Analysis_Manual_A.
                        if (entity.Cid2 == 0xA1)
                        {
                            Analysis_Storage(entity);
                        }
                        else
                        {
                            Analysis_Manual_A(entity);
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch
            {

            }
            finally
            {
                // Re-arming in finally runs even after an exception, so the loop keeps going. The
                // 10 ms delay counts from the end of each pass.
                _analysisTimer.Change(10, -1);
            }
        }
    }
}
