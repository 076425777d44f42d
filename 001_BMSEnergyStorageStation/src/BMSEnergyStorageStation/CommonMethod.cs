/*
 * Static helpers for WinForms screens and Modbus framing. The only state they hold is a hidden
 * form used for measuring text and a public lock object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VelsaVex;

namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 公用方法类
    /// </summary>
    public static class CommonMethod
    {
        /// <summary>
        /// This form is never shown. It only supplies a Graphics for MeasureString, so measurements
        /// follow that form's display settings.
        /// </summary>
        private static readonly Form fm = new Form();

        /// <summary>
        /// 获取字体宽度
        /// </summary>
        public static int GetWordWidth(string str, Font ft)
        {
            try
            {
                Graphics theGraphics = fm.CreateGraphics();
                SizeF theSizeF = theGraphics.MeasureString(str, ft);
                // Pads the measured width by half and truncates it, so 100.4 px becomes 150. Any
                // exception in this block returns the fixed 150 instead.
                int theLength = (int)(theSizeF.Width * 1.5);
                theGraphics.Dispose();
                return theLength;
            }
            catch (Exception){return 150;}
        }

        /// <summary>
        /// 控件画边框方法
        /// </summary>
        public static void Panel_Paint(object sender, PaintEventArgs e)
        {
            var ctl = sender as Control;
            if (ctl==null) return;
            // DrawBorder takes the sides in left, top, right, bottom order, and each is drawn 1 px
            // solid silver around the client area.
            ControlPaint.DrawBorder(e.Graphics, ctl.ClientRectangle,Color.Silver,1, ButtonBorderStyle.Solid,Color.Silver,
                1,ButtonBorderStyle.Solid,Color.Silver,1,
                ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 控件画边框方法,去掉底边
        /// </summary>
        public static void Panel_Paint_Nobuttom(object sender, PaintEventArgs e)
        {
            var ctl = sender as Control;
            if (ctl == null) return;
            // The fourth (bottom) side uses ButtonBorderStyle.None, so only the left, top and
            // right edges are drawn.
            ControlPaint.DrawBorder(e.Graphics, ctl.ClientRectangle, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver,
                1, ButtonBorderStyle.Solid, Color.Silver, 1,
                ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.None);
        }

        /// <summary>
        /// 弹出提示框
        /// </summary>
        public static DialogResult MessageBox(Form parentFrm, string msg, string title = null)
        {
            try
            {
                using var msgBoxFrm = new FrmMsg { Owner = parentFrm, Title = title, Msg = msg };
                // The owner is activated first so the modal dialog opens over it. The using
                // declaration disposes the dialog once ShowDialog returns.
                parentFrm.Activate();
                return msgBoxFrm.ShowDialog();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 写日志锁
        /// </summary>
        public static Object WriteLogLock=new object();

        /// <summary>
        /// modbus计算crc
        /// </summary>
        public static uint GetCRC16_Calc(byte[] ptr, ushort count)
        {
            byte crc16_temp = 0;
            uint crc16 = 0xFFFF;
            ushort[] crc16_table =
            {
                0, 0xCC01,0xD801,0x1400,0xF001,0x3C00,0x2800,0xE401,
                0xA001,0x6C00,0x7800,0xB401,0x5000,0x9C01,0x8801,0x4400,
            };

            // count must not exceed ptr.Length. A count of 0 returns the initial 0xFFFF.
            for (int i = 0; i < count; i++)
            {
                crc16_temp = (ptr[i]);
                // Each byte is folded in as two 4-bit table steps, low nibble then high nibble.
                crc16 = (uint)(crc16_table[((crc16_temp) ^ crc16) & 0x0f] ^ (crc16 >> 4));
                crc16 = (uint)(crc16_table[((crc16_temp >> 4) ^ crc16) & 0x0f] ^ (crc16 >> 4));
            }

            // No final inversion or byte swap is applied.
            return crc16;
        }
    }
}
