using System;
using System.Windows.Forms;
namespace BMS_CANBUS.Agreements
{
    /// <summary>
    /// 日志
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// 记录异常信息
        /// </summary>
        /// <param name="title"></param>
        /// <param name="errorDetails"></param>
        void WriteErrorLog(string title, Exception errorDetails);
 
        /// <summary>
        /// 记录运行中的信息
        /// </summary>
        /// <param name="title"></param>
        /// <param name="details"></param>
        void WriteRunnigLog(string title, string details);
    }
}
