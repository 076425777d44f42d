/*
 * Appends timestamped entries to two text files under Config\Log beneath the application base
 * directory: exceptions go to eLog.txt and running messages to log.txt. Both writers hold
 * CommonMethods.WriteLogLock for the whole write, so calls from different threads in this process
 * never interleave. Both swallow every exception, so logging never fails the caller. The error
 * writer skips an exception that is already recorded.
 */
using System;
using System.IO;

namespace MireRex
{
    public class LogHelper : ILog
    {
        #region 变量
        readonly string _errorLogPath = AppDomain.CurrentDomain.BaseDirectory + @"Config\Log\eLog.txt";
        readonly string _logPath = AppDomain.CurrentDomain.BaseDirectory + @"Config\Log\log.txt";

        #endregion
        #region 将错误写入日志文件
        /// <summary>
        /// 将错误写入日志文件
        /// </summary>
        /// <param name="title">日志标题</param>
        /// <param name="errorDetails">错误信息</param>
        public void WriteErrorLog(string title, Exception errorDetails)
        {
            lock (CommonMethods.WriteLogLock)//获取锁定对象
            {
                try
                {
                    var directoryName = Path.GetDirectoryName(_errorLogPath);
                    // The directory is created on demand, so the first log call works even when
                    // Config\Log does not exist yet.
                    if ((directoryName != null) && !Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    // The whole file is read on every call to test for duplicates, so the cost
                    // grows with the log size.
                    if (File.Exists(_errorLogPath))
                    {
                        var reader = new StreamReader(_errorLogPath);
                        var fileContent = reader.ReadToEnd();
                        reader.Dispose();
                        if (!string.IsNullOrEmpty(fileContent))
                        {
                            if (!string.IsNullOrEmpty(errorDetails.Message ?? ""))
                            {
                                // An entry is skipped only when the message is non-empty and both
                                // the message and the stack trace text occur somewhere in the
                                // file, not necessarily in the same entry. A null StackTrace
                                // becomes "", which every string contains.
                                if (fileContent.Contains(errorDetails.Message ?? "") && fileContent.Contains(errorDetails.StackTrace ?? ""))
                                {
                                    return;
                                }
                            }
                        }
                    }
                    var file = File.Exists(_errorLogPath) ? new FileStream(_errorLogPath, FileMode.Append) : new FileStream(_errorLogPath, FileMode.CreateNew);
                    var sw = new StreamWriter(file);
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + title);
                    // Writes the exception's ToString, which carries the type, message, inner
                    // exceptions and stack trace.
                    sw.WriteLine(errorDetails);
                    sw.WriteLine("");
                    sw.Close();
                }
                catch
                {
                    // ignored
                }
            }
        }
        #endregion
        #region 写运行日志
        /// <summary>
        /// 写运行日志
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="details">详情</param>
        public void WriteRunnigLog(string title, string details)
        {
            lock (CommonMethods.WriteLogLock)
            {
                try
                {
                    var directoryName = Path.GetDirectoryName(_logPath);
                    if ((directoryName != null) && !Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    var file = File.Exists(_logPath) ? new FileStream(_logPath, FileMode.Append) : new FileStream(_logPath, FileMode.CreateNew);
                    var sw = new StreamWriter(file);
                    // This log uses millisecond timestamps, while the error log uses whole
                    // seconds.
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + " " + title);
                    sw.WriteLine(details);
                    sw.WriteLine("");
                    sw.Close();
                }
                catch
                {
                    // ignored
                }
            }
        }
        #endregion
    }
    public interface ILog
    {
        void WriteErrorLog(string title, Exception errorDetails);
        void WriteRunnigLog(string title, string details);
    }
}
