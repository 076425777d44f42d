/*
 * Writes timestamped text lines to daily log files under Config\log in the application directory,
 * with one file per log type. Callers add LogObject items through PutLogQueue, the two-argument
 * Print or Println. A background thread started by the constructor drains the queue, polling every
 * 100 ms, and passes each item to the three-argument Print. That Print opens the file, appends the
 * UTF-8 bytes and echoes the message to the console. Enqueue and Dequeue run under the queue's
 * SyncRoot lock, and Instance creates the shared object lazily with a double-checked lock on
 * lockobj.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.IO;
using System.Threading;
using Microsoft.VisualBasic;

namespace MireRex
{
    /// <summary>
    /// 日志类，采用单例模式实现
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Created once by Instance; the public constructor can still make further objects, each
        /// with its own queue and thread.
        /// </summary>
        private static Log instance = null;

       
        /// <summary>
        /// 日志类应用单例
        /// </summary>
        public static Log Instance
        {
            get
            {
                // The second null test inside the lock stops two threads that both saw null from
                // each creating a Log.
                if (instance == null)//如果实例不存在则重新创建
                {
                    lock (lockobj)//为了在多线程情况下安全使用
                    {
                        if (instance == null)
                        {
                            instance = new Log();
                        }
                    }
                }
                return instance;
            }
        }

       
        /// <summary>
        /// 日志目录
        /// </summary>
        public string Path = null;

        /// <summary>
        /// 日志文件名
        /// </summary>
        public string LogFilename = null;

        /// <summary>
        /// 日志队列
        /// </summary>
        public Queue LogQueue = null;

        /// <summary>
        /// 日志线程
        /// </summary>
        private readonly System.Threading.Thread LogThread = null;

        /// <summary>
        /// Selects the file name prefix, SYS or OPER, in Print.
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// 软件运行日志
            /// </summary>
            SYS = 0,

            /// <summary>
            /// 操作日志
            /// </summary>
            OPER
        }
       
        /// <summary>
        /// 构造函数
        /// </summary>
        public Log()
        {
            //初始化日志目录
            Path = AppDomain.CurrentDomain.BaseDirectory + @"\Config\log\";
            // Only the initial value: Print rebuilds the name on every write, so entries go to the
            // file for the current day.
            LogFilename = DateTime.Now.Date.ToString("yyyyMMdd") + ".log";

            //系统日志队列
            LogQueue = new Queue();

            //初始化日志线程
            LogThread = new Thread(new ThreadStart(LogThreadFun));

            //设置日志线程为后台线程
            LogThread.IsBackground = true;

            //设置日志线程名称
            LogThread.Name = "LogThread";

            //设置日志线程优先级
            LogThread.Priority = ThreadPriority.AboveNormal;

            //启动日志线程
            LogThread.Start();
        }
       

        /// <summary>
        /// 日志线程函数
        /// </summary>
        private void LogThreadFun()
        {
            // Runs for the life of the process. As a background thread it does not keep the
            // process alive, so items still queued at exit are not written.
            while (true)
            {
                // An empty queue is polled every 100 ms, so a queued line can reach the file up to
                // about that long after it was added.
                if (LogQueue.Count <= 0)
                {
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    // A failed dequeue or write is swallowed so the loop keeps running; that item
                    // is dropped.
                    try
                    {
                        //从系统日志队列取出一份数据写入系统日志
                        LogObject logobj = new LogObject();
                        lock (LogQueue.SyncRoot)
                        {
                            logobj = (LogObject)LogQueue.Dequeue();
                           
                        }
                        Print(logobj.logType, logobj.writeMode, logobj.logMsg);				 //写入系统日志
                    }
                    catch
                    {
                        ;
                    }
                }
            }
        }
       

        /// <summary>
        /// 将待写入日志放入日志队列
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="writeMode">写日志模式</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns>成功返回true, 失败返回false</returns>
        public bool PutLogQueue(LogType logType, EnumObj.WriteMode writeMode, string LogMsg)
        {
            try
            {
                // The LogObject constructor prefixes the message with the enqueue time in
                // brackets.
                LogObject log = new LogObject(logType, writeMode, LogMsg);
                lock (LogQueue.SyncRoot)
                {
                    LogQueue.Enqueue(log);
                }
            }
            catch
            {
                // Returns false only if building or enqueuing the item throws.
                return false;
            }

            return true;
        }
        /// <summary>
        /// 直接打印日志
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="writeMode">写日志模式</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns>成功返回true, 失败返回false</returns>
        public bool Print(LogType logType, EnumObj.WriteMode writeMode, string LogMsg)
        {
            FileStream fs = null;
            string Filename = null;

            // The name is rebuilt from today's date on each call: a SYS entry goes to "SYS" plus
            // yyyyMMdd plus ".log" for the current day.
            LogFilename = System.DateTime.Now.Date.ToString("yyyyMMdd") + ".log";
            switch (logType)
            {
                case LogType.SYS:
                    Filename = "SYS" + LogFilename;
                    break;
                case LogType.OPER:
                    Filename = "OPER" + LogFilename;
                    break;
                // Any value other than SYS and OPER writes nothing and returns false.
                default:
                    return false;
                   
            }

            if (CheckLogFilename(Path, Filename))
            {
                try
                {
                    // ASY opens the stream for asynchronous I/O and SYN for synchronous I/O. Both
                    // append with a buffer size of 1 and let other processes read and write the
                    // file meanwhile.
                    if (writeMode == EnumObj.WriteMode.ASY)
                    {
                        fs = new FileStream(Path + Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite, 1, true);
                    }
                    else
                    {
                        fs = new FileStream(Path + Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite, 1, false);
                    }
                }
                catch (ArgumentException ae)
                {
                    ErrorMsg("打开日志文件错误. 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + ae.Message);
                }
                catch (Exception e)
                {
                    ErrorMsg("打开日志文件错误.函数：CheckLogFilename(string Path, string Filename) 错误消息:" + e.Message);
                }

                // If opening failed, fs stays null and the entry is dropped with false; a failed
                // write also returns false and skips the console echo.
                if (fs != null)
                {
                    bool written = writeln(fs, LogMsg);
                    fs.Flush();
                    fs.Close();
                    if (!written)
                        return false;

                    Console.WriteLine(LogMsg);
                    return true;
                }
                else
                    return false;
                
            }
            else
                return false;
           
        }
        /// <summary>
        /// 日志内容添加换行符，写入日志队列
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="writeMode">写日志模式</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns>成功返回true, 失败返回false</returns>
        public bool Println(LogType logType, EnumObj.WriteMode writeMode, string LogMsg)
        {
            // The Println variants add "\r\n"; the Print variants write the text as given, so
            // successive Print calls share one line.
            if (PutLogQueue(logType, writeMode, LogMsg + "\r\n"))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 打印日志
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns>成功返回true, 失败返回false</returns>
        public bool Print(LogType logType, string LogMsg)
        {
            // Queued with SYN mode, so the writer thread later opens the file synchronously.
            if (PutLogQueue(logType, EnumObj.WriteMode.SYN, LogMsg))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 打印日志内容并追加换行符
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="LogMsg">日志内容</param>
        /// <returns>成功返回true, 失败返回false</returns>
        public bool Println(LogType logType, string LogMsg)
        {
            // Goes through the two-argument Print, so the line is also queued rather than written
            // at once.
            if (Print(logType, LogMsg + "\r\n"))
            {
                return true;
            }
            else
                return false;
        }      
        /// <summary>
        /// 检测日志文件，不存在则创建
        /// </summary>
        /// <param name="Path">日志目录</param>
        /// <param name="Filename">日志文件名</param>
        /// <returns>成功返回true, 失败返回false</returns>
        private bool CheckLogFilename(string Path, string Filename)
        {

            // bc turns false on any failure, but file creation is still attempted after a failed
            // directory creation.
            bool bc = true;

            //检测路径
            if (!Directory.Exists(Path))
            {
                try
                {
                    Directory.CreateDirectory(Path);
                }
                catch (ArgumentException ae)
                {
                    ErrorMsg("创建日志文件目录错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + ae.Message);
                    bc = false;
                }
                catch (Exception e)
                {
                    ErrorMsg("创建日志文件目录错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + e.Message);
                    bc = false;
                }
            }

            //检测日志文件
            if (!File.Exists(Path + Filename))
            {
                try
                {
                    FileStream fs = File.Create(Path + Filename);
                    fs.Close();
                }
                catch (DirectoryNotFoundException dnfe)
                {
                    ErrorMsg("创建日志文件错误 函数:CheckLogFilename(string Path, string Filename) 错误消息:" + dnfe.Message);
                    bc = false;
                }
                catch (ArgumentException ae)
                {
                    ErrorMsg("创建日志文件错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + ae.Message);
                    bc = false;
                }
                catch (Exception e)
                {
                    ErrorMsg("创建日志文件错误 函数：CheckLogFilename(string Path, string Filename) 错误消息:" + e.Message);
                    bc = false;
                }
            }

            if (bc)
            {
               // Resets the file attributes to Normal, e.g. clearing a read-only flag, before
               // Print opens the file for appending.
               FileSystem.SetAttr(Path + Filename, FileAttribute.Normal);
            }

            return bc;
        }

        /// <summary>
        /// 输出文件函数，输出字符串
        /// </summary>
        /// <param name="fs">文件流对象</param>
        /// <param name="value">内容字符串</param>
        private bool writeln(FileStream fs, string value)
        {
            // A null stream or null message counts as success, with nothing written.
            if (fs != null && value != null)
            {
                // Text is written as UTF-8 without a byte-order mark.
                Byte[] data = Encoding.UTF8.GetBytes(value);
                
                try
                {
                    fs.Write(data, 0, data.Length);
                }
                catch (Exception e)
                {
                    ErrorMsg("写入日志文件错误，错误消息：" + e.Message);
                    return false;
                }
            }
            return true;
        }

        private void ErrorMsg(string Msg)
        {
            VbStrConv enumEnCode = VbStrConv.SimplifiedChinese;
            try
            {
            }
            catch
            {
                enumEnCode = VbStrConv.SimplifiedChinese;
            }

            // Errors go only to the console, after StrConv converts the text to simplified Chinese
            // characters; they are never written to the log file.
            Msg = Strings.StrConv(Msg,enumEnCode, 0);

            Console.WriteLine("警告:"+Msg);
        }

        /// <summary>
        /// Guards singleton creation in Instance.
        /// </summary>
        public static Object lockobj = new object();

        /// <summary>
        /// 字符数组转化为十六进制字符串
        /// </summary>
        /// <param name="val">字符数组</param>
        /// <returns>字符串</returns>
        public string HexToString(Byte[] val)
        {
            // Each byte becomes two uppercase hex digits plus a space, e.g. {0x0A, 0xFF} gives "0A
            // FF " with a trailing space; null or empty input gives an empty string.
            if ((val == null) || (val.Length == 0))
            {
                return string.Empty;
            }
            else
            {
                StringBuilder result = new StringBuilder();
                foreach (byte b in val)
                {
                    result.Append(b.ToString("X2"));
					result.Append(" ");
                }

                return result.ToString();
            }
        }


    }


    /// <summary>
    /// 日志对象类
    /// </summary>
    public class LogObject
    {
        /// <summary>
        /// 日志时间
        /// </summary>
        public DateTime logTime;

        /// <summary>
        /// 日志类型   
        /// </summary>
        public Log.LogType logType;

        /// <summary>
        /// 写日志模式
        /// </summary>
        public EnumObj.WriteMode writeMode;

        /// <summary>
        /// 日志消息
        /// </summary>
        public string logMsg;

        /// <summary>
        /// 日志对象构造函数
        /// </summary>
        public LogObject()
        {
            // This constructor adds no timestamp prefix; the writer thread uses it only as a
            // placeholder before Dequeue.
            logTime = System.DateTime.Now;
            logType = Log.LogType.SYS;
            writeMode = EnumObj.WriteMode.SYN;
            logMsg = string.Empty;
        }

        /// <summary>
        /// 指定参数的日志对象构造函数
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="writeMode">写日志模式</param>
        /// <param name="logMsg">日志消息</param>
        public LogObject(Log.LogType logType,EnumObj.WriteMode writeMode,string logMsg)
        {
            logTime = System.DateTime.Now;
            this.logType = logType;
            this.writeMode = writeMode;
            // logTime is taken when the object is built, i.e. at enqueue time, not when the line
            // is written.
            this.logMsg = "[" + logTime.ToString() + "]" + logMsg;
        }
    }
}
