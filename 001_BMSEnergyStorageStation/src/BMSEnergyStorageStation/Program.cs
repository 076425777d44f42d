/*
 * Starts the Windows Forms application on VelsaVex.Form1 and shows the message of any unhandled
 * UI-thread exception in a message box. A test routine also builds an ASCII command frame using
 * Form1's checksum and conversion helpers.
 */
using VelsaVex;
using System;
using System.Text;
using System.Windows.Forms;

namespace BMSEnergyStorageStation
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exceptions on the UI thread are only shown, so the message loop keeps running
            // afterwards.
            Application.ThreadException += (s, e) =>
            {
                MessageBox.Show(e.Exception.Message);
            };
            Application.Run(new VelsaVex.Form1());
        }
        #region
        /// <summary>
        /// 溯源测试
        /// </summary>
        public static void TestMethod1()
        {
            VelsaVex.Form1 pp = new VelsaVex.Form1();

            string cmd = "0401469000";
            byte[] data1 = System.Text.ASCIIEncoding.ASCII.GetBytes(cmd);
            string data4 = System.Text.ASCIIEncoding.ASCII.GetString(pp.ChkSum(data1, 0, data1.Length));

            // The frame is "~", the command, its ASCII checksum text, then a carriage return.
            string data = "~" + cmd + data4 + "\r";
            byte[] sendbuf = System.Text.ASCIIEncoding.ASCII.GetBytes(data);
            // The result is kept only in a local variable.
            byte[] cmdbuffer = pp.Ascii2Hex(sendbuf);
        }
        #endregion
    }
}
