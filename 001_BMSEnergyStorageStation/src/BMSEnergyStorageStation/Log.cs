/*
 * Writes timestamped log lines to daily files through one background thread. Callers normally go
 * through Log.Instance and call Println, the two-argument Print or PutLogQueue, which only wrap
 * the text in a LogObject and enqueue it. The writer thread started by the constructor dequeues
 * entries one at a time and passes them to the three-argument Print. That Print picks a SYS or
 * OPER file for the current day, has CheckLogFilename create the folder and file if needed,
 * appends the UTF-8 bytes and echoes the text to the console. The queue, locked through its
 * SyncRoot, is the state shared between callers and the writer thread.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;

using Microsoft.VisualBasic;
using System.Windows.Forms;


namespace BMSEnergyStorageStation
{
    public class Log
    {
        /// <summary>
        /// Log folder built from the application base directory; Print and CheckLogFilename join it
        /// directly to the file name, so it must keep its trailing backslash.
        /// </summary>
        public string Path = null;
        /// <summary>
        /// Recomputed from the current date on every Print, so writes move to a new file when the
        /// day changes; the SYS or OPER prefix is added separately.
        /// </summary>
        public string LogFilename = null;
        /// <summary>
        /// Unbounded queue shared with the writer thread; anything added here must be a LogObject
        /// and must be enqueued under SyncRoot, otherwise the cast in LogThreadFun throws and that
        /// item is dropped.
        /// </summary>
        public Queue LogQueue = null;
        private Thread LogThread = null; //日志写线程

        public Log()
        {
            Path = AppDomain.CurrentDomain.BaseDirectory + @"\log\";

            LogFilename = DateTime.Now.Date.ToString("yyyyMMdd") + ".log";//获取日志文件名

            LogQueue = new Queue();
            LogThread = new Thread(LogThreadFun);
            // A background thread does not keep the process alive, so entries still queued when
            // the application exits are never written.
            LogThread.IsBackground = true;
            LogThread.Name = "LogThread";
            LogThread.Priority = ThreadPriority.AboveNormal;
            LogThread.Start();
        }

        public static Log Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each building a Log
                // and starting a second writer thread.
                if (instance == null)
                    lock (lockobj)
                        if (instance == null)
                            instance = new Log();
                return instance;
            }
        }

        private static Log instance = null;
        public static object lockobj = new object();

        /// <summary>
        /// 记录线程执行函数
        /// </summary>
        private void LogThreadFun()
        {
            // Runs for the life of the process; when the queue is empty it sleeps 100 ms before
            // checking again, so a new entry can wait up to about that long before it is written.
            while (true)
            {
                if (LogQueue.Count <= 0)
                {
                    Thread.Sleep(100);
                    continue;
                }

                try
                {
                    LogObject logobject = new LogObject();
                    // Only the dequeue is locked; the file write below happens outside the lock so
                    // producers are not held up by disk I/O.
                    lock (LogQueue.SyncRoot)
                    {
                        logobject = (LogObject)LogQueue.Dequeue();
                    }
                    Print(logobject.logType, logobject.writeMode, logobject.logMsg);
                }
                catch
                {
                    // Any exception from the dequeue, the cast or Print drops the current entry
                    // and the loop moves on to the next; Print's false result is ignored as well.
                    continue;
                }
            }
        }

        /// <summary>
        /// 将日志内容加入队列
        /// </summary>
        /// <param name="logType">日志类型：系统日志，操作日志</param>
        /// <param name="writeMode">写入模式：同步，异步</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns>成功：true，失败：false</returns>
        public bool PutLogQueue(LogType logType, WriteMode writeMode, string LogMsg)
        {
            try
            {
                // The LogObject constructor puts its creation time in front of the message, so the
                // timestamp shows when the entry was queued, not when it reached the file.
                LogObject logObject = new LogObject(logType, writeMode, LogMsg);
                lock (LogQueue.SyncRoot)
                {
                    LogQueue.Enqueue(logObject); 
                }
            }
            catch
            {
                // False only when building or enqueuing the entry throws; true says nothing about
                // whether the entry later reaches the file.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 写日志文件，成功：true，失败：false
        /// </summary>
        /// <param name="logType">日志类型，SYS：系统日志，OPER：操作日志</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns></returns>
        public bool Print(LogType logType, WriteMode writeMode, string LogMsg)
        {
            // Unlike the two-argument overload, this one writes on the calling thread; the writer
            // thread uses it for every queued entry.
            FileStream fs_Log=null;
       
            string strLogName=null;

            // Example: a SYS entry goes to Path + "SYS" + the current date as yyyyMMdd + ".log",
            // and an OPER entry goes to the matching file with the OPER prefix.
            LogFilename = DateTime.Now.Date.ToString("yyyyMMdd") + ".log";

            //日志文件开头标识（sys:系统日志，oper:操作日志）
            switch (logType)
            {
                case LogType.SYS:  
                    strLogName = "SYS" + LogFilename;
                    break;
                case LogType.OPER:
                    strLogName = "OPER" + LogFilename;
                    break;
                // Any other LogType value, such as an out-of-range cast, is rejected before any
                // file is touched.
                default:
                    return false;
            }

            if (CheckLogFilename(this.Path, strLogName)) //检查日志文件夹，文件是否存在
            {
                try
                {
                    if (writeMode == WriteMode.SYN)
                    {
                        // Append mode with FileShare.ReadWrite lets other readers and writers keep
                        // the file open, and the one-byte buffer means each write is not held in a
                        // stream buffer.
                        fs_Log = new FileStream(Path + strLogName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite, 1, false); //同步写
                    }
                    else
                    {
                        // ASYN only sets the useAsync flag when opening; the bytes are still
                        // written by the same blocking Write call in writeln.
                        fs_Log = new FileStream(Path + strLogName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite, 1, true); //异步写
                    }
                }
                catch (ArgumentException ex)
                {
                    ErrorMsg("打开日志文件错误. 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + ex.Message);
                }
                catch (Exception ex)
                {
                    ErrorMsg("打开日志文件错误.函数：CheckLogFilename(string Path, string Filename) 错误消息:" + ex.Message);
                }

                // If opening failed, fs_Log is still null and the entry is dropped with a false
                // result.
                if (fs_Log != null)
                {
                    bool written = writeln(fs_Log, LogMsg);

                    // Flush and Close run even after a failed write, so the file handle is
                    // released before false is returned.
                    fs_Log.Flush();
                    fs_Log.Close();
                    if (!written)
                        return false;

                    Console.WriteLine(LogMsg);//调试专用，用来打印要写入的日志内容

                    return true;
                }
                else
                    return false;
            }
            else
                return false;

        }

        /// <summary>
        /// 将日志内容加入队列，写日志至文件之前会加入时间标记，成功：true，失败：false
        /// </summary>
        /// <param name="logType">日志类型：系统日志，操作日志</param>
        /// <param name="writeMode">写入模式：同步，异步</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns></returns>
        public bool Println(LogType logType, WriteMode writeMode, string LogMsg)
        {
            // Appends CRLF so each entry ends its own line, then only queues it; true means
            // queued, not written.
            if (PutLogQueue(logType, writeMode, LogMsg + "\r\n"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 写日志文件 ，成功：true，失败：false
        /// </summary>
        /// <param name="logType">日志类型，SYS：系统日志，OPER：操作日志</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns></returns>
        public bool Print(LogType logType, string LogMsg)
        {
            // Despite its name, this overload does not write: it queues the message with
            // WriteMode.SYN for the writer thread.
            if (PutLogQueue(logType, WriteMode.SYN, LogMsg)) //写日志加入队列
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 写日志文件（含时间前缀） ，成功：true，失败：false
        /// </summary>
        /// <param name="logType">日志类型，SYS：系统日志，OPER：操作日志</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns></returns>
        public bool Println(LogType logType, string LogMsg)
        {
            // Goes through the two-argument Print, so the line is queued with WriteMode.SYN rather
            // than written here.
            if (Print(logType, LogMsg + "\r\n"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 检查日志文件夹是否存在，不存在:建立文件夹，检查日志文件是否存在，不存在：建立日志文件,存在：可正常写入
        /// </summary>
        /// <param name="Path">日志文件夹路径</param>
        /// <param name="Filename">日志文件名称</param>
        /// <returns>为true是正常写入，false不正常</returns>
        private bool CheckLogFilename(string Path, string Filename)
        {
            // Starts true and is cleared by any failure; a failure creating the folder does not
            // skip the file step, which still runs.
            bool iRet = true;

            if (!Directory.Exists(Path))//日志文件夹不存在
            {
                try
                {
                    Directory.CreateDirectory(Path);//创建文件夹
                }
                catch (ArgumentException msg)
                {
                    ErrorMsg("创建日志文件目录错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + msg.Message);
                    iRet = false;
                }
                catch (Exception msg)
                {
                    ErrorMsg("创建日志文件目录错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + msg.Message);
                    iRet = false;
                }
            }

            if (!File.Exists(Path + Filename))//日志文件不存在
            {
                try
                {
                    // File.Create returns an open stream; closing it at once frees the handle so
                    // Print can reopen the file in Append mode.
                    FileStream fs = File.Create(Path + Filename);//创建文件并关闭
                    fs.Close();
                }
                catch (DirectoryNotFoundException msg)
                {
                    ErrorMsg("创建日志文件错误 函数:CheckLogFilename(string Path, string Filename) 错误消息:" + msg.Message);
                    iRet = false;
                }
                catch (ArgumentException msg)
                {
                    ErrorMsg("创建日志文件错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + msg.Message);
                    iRet = false;
                }
                catch (Exception msg)
                {
                    ErrorMsg("创建日志文件错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + msg.Message);
                    iRet = false;
                }
            }

            if (iRet)
            {
                // Resets the file's attributes, for example clearing read-only so the append can
                // succeed. Exceptions here are not caught in this method; on the writer thread
                // they reach LogThreadFun's catch and the entry is dropped.
                FileSystem.SetAttr(Path + Filename, FileAttribute.Normal);//更改文件属性为normal
            }

            return iRet;
        }

        /// <summary>
        /// log写入函数
        /// </summary>
        /// <param name="fs">文件标识符</param>
        /// <param name="value">具体信息</param>
        private bool writeln(FileStream fs, string value)
        {
            // A null stream or a null value writes nothing and still returns true; only an
            // exception from Write gives false.
            if (fs != null)
            {
                if (value != null)
                {
                    //需要写入文件的数据必须先转换为UTF8格式
                    byte[] b = Encoding.UTF8.GetBytes(value);
                    try
                    {
                        fs.Write(b, 0, b.Length);
                    }
                    catch (Exception msg)
                    {
                        ErrorMsg("写入日志文件错误，错误消息：" + msg.Message);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 在控制台窗口显示错误消息
        /// </summary>
        /// <param name="Msg">错误消息</param>
        private void ErrorMsg(string Msg)
        {
            VbStrConv MsgFmt;
            try
            {
                MsgFmt = VbStrConv.SimplifiedChinese;
            }
            catch
            {
                MsgFmt = VbStrConv.SimplifiedChinese;
            }

            // Converts the text with the VB StrConv SimplifiedChinese option and locale 0, then
            // prints it to the console; nothing goes to the log files, so the logger's own errors
            // never re-enter the queue.
            Msg = Strings.StrConv(Msg, MsgFmt, 0);
            Console.WriteLine("警告:" + Msg);
        }


        /// <summary>
        /// 日志类型:SYS：系统 OPER：操作
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// Print turns these into file-name prefixes and rejects any other value.
            /// </summary>
            SYS = 0,
            OPER = 1
        }

        /// <summary>
        /// Null or empty input gives an empty string; otherwise each byte becomes two uppercase hex
        /// digits plus a space, e.g. {0x0A, 0xFF} gives "0A FF " with a trailing space.
        /// </summary>
        public string HexToString(byte[] val)
        {
            if (val == null || val.Length == 0)
            {
                return string.Empty;
            }
            StringBuilder sr = new StringBuilder();
            foreach (byte b in val)
            {
                sr.Append(b.ToString("X2"));
                sr.Append(" ");
            }
            return sr.ToString();
        }
    }
}
