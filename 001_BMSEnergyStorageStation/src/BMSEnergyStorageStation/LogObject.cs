/*
 * Carries one log entry from Log.PutLogQueue to the writer thread and defines the SYN and ASYN
 * modes that Print uses when opening the file.
 */
using System;

namespace BMSEnergyStorageStation
{
    public class LogObject
    {
        public DateTime logTime; //日志时间
        public Log.LogType logType;//操作类型：系统日志、操作日志
        public WriteMode writeMode;//写类型：同步、异步
        public string logMsg;//日志信息

        /// <summary>
        /// Placeholder with SYS, SYN and an empty message.
        /// </summary>
        public LogObject()
        {
            this.logTime = DateTime.Now;
            this.logType = Log.LogType.SYS;//默认系统日志
            this.writeMode = WriteMode.SYN;//默认同步写
            this.logMsg = string.Empty;
        }

        public LogObject(Log.LogType logType, WriteMode writeMode, string logMsg)
        {
            this.logTime = DateTime.Now;

            this.logType = logType;
            this.writeMode = writeMode;
            // The time is fixed into the message text here in the current culture's default
            // format, as "[time]text".
            this.logMsg = "[" + logTime.ToString() + "]" + logMsg;
        }
    }

    /// <summary>
    /// 写入日志的写类型
    /// </summary>
    public enum WriteMode 
    { 
        SYN = 0,
        ASYN = 1
    }
}
