/*
 * Byte constants for decoding reply status bytes: one enum is matched by whole value, the other is
 * tested by flag bits.
 */
namespace PaceCommand
{
    /// <summary>
    /// 0x99 回复中的状态字节
    /// </summary>
    public enum NotificationInfo : byte
    {
        ZD__GY_JZSXTL_QH_XX = 0x05,
        ZD__GY_JZSXTL_QH_LOCK = 0x06,
        ZD_CC_SET_A = 0x08,
        ZD_CC_SET_B = 0x09,
        ZD_FYSET_5A = 0x0A,
        ZD_FYSET_10A = 0x0B,
        ZD_HDKQ_ON = 0x0C,
        ZD_HDKQ_OFF = 0x0D,
        BMSSWITCHOFF = 0x0E,
        BMSSWITCHON = 0x0F
    }

    public class LabelCommand
    {
        /// <summary>
        /// 0x9A/0x9B 回复状态字节中的标志位
        /// </summary>
        public enum LabelEnum : byte
        {
            /// <summary>
            /// 0x02 and 0x04 are distinct bits, so both can be set in one status byte.
            /// </summary>
            反馈一 = 0x02,
            反馈三 = 0x04
        }
    }
}
