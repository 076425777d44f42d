/*
 * Appends timestamped entries to two text files under Config\Log, an error log and a running log,
 * creating the directory when needed. Both methods lock the shared CommonMethod.WriteLogLock, so
 * entries written from different threads do not interleave with each other or with other holders
 * of that lock. Every failure is swallowed, so logging never throws to callers. Before writing,
 * the error log reads the whole existing file and skips an exception whose message and stack trace
 * both already appear in it.
 */
using System;
using System.IO;
using BMSEnergyStorageStation;

namespace BMS_CANBUS.Agreements
{
    public class LogHelper : ILog
    {
        private readonly string _errorLogPath = AppDomain.CurrentDomain.BaseDirectory +"Config\\Log\\"+ "eLog.txt";
        private readonly string _logPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\Log\\" + "log.txt";
        /// <summary>
        /// 错误日志
        /// </summary>
        public void WriteErrorLog(string title, Exception errorDetails)
        {
            lock (CommonMethod.WriteLogLock)
            {
                try
                {
                    string dir = Path.GetDirectoryName(_errorLogPath);
                    if (dir != null && !Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    if (File.Exists(_errorLogPath))
                    {
                        var sr = new StreamReader(_errorLogPath);
                        string str = sr.ReadToEnd();
                        sr.Dispose();
                        // The duplicate check applies only when both the file text and the message
                        // are non-empty.
                        if (!string.IsNullOrEmpty(str) &&(!string.IsNullOrEmpty(errorDetails.Message??"")))
                        {

                            // A null StackTrace becomes "", and Contains("") is always true. An
                            // exception that was never thrown therefore counts as a duplicate when
                            // its message alone is found.
                            if (str.Contains(errorDetails.Message??"")
                                && str.Contains(errorDetails.StackTrace??""))
                            {
                                return;
                            }
                        }
                    }
                    FileStream fileStream = !File.Exists(_errorLogPath)
                        ? new FileStream(_errorLogPath, FileMode.CreateNew)
                        : new FileStream(_errorLogPath, FileMode.Append);
                    var sw = new StreamWriter(fileStream);
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + title);
                    // Writing the exception object writes its ToString, which includes the type,
                    // message and stack trace.
                    sw.WriteLine(errorDetails);
                    sw.WriteLine("");
                    // Close flushes the writer and closes the underlying file stream.
                    sw.Close();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 日记记录
        /// </summary>
        public void WriteRunnigLog(string title, string details)
        {
            lock (CommonMethod.WriteLogLock)
            {
                try
                {
                    string dir = Path.GetDirectoryName(_logPath);
                    if (dir != null && !Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    FileStream fileStream = !File.Exists(_logPath)
                        ? new FileStream(_logPath, FileMode.CreateNew)
                        : new FileStream(_logPath, FileMode.Append);
                    var sw = new StreamWriter(fileStream);
                    // Unlike the error log, this timestamp adds milliseconds after a colon.
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + " " + title);
                    sw.WriteLine(details);
                    sw.WriteLine("");
                    sw.Close();
                }
                catch
                {
                }
            }
        }
    }
}
