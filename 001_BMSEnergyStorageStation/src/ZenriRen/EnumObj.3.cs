/*
 * Byte codes for the command protocol: CmdCode values are sent as the CID2 byte, and CommErroCode
 * values are matched against the reply's RTN byte. Both enums are byte-backed, so each value fits
 * in one frame byte and a received byte can be cast directly.
 */
namespace ZenriRen
{
    public partial class EnumObj
    {
        /// <summary>
        /// telreZo.FrmMain手动命令的CID2（参数组：读=写+1）
        /// </summary>
        public enum CmdCode : byte
        {
            /// <summary>
            /// Codes run without gaps from 0x01 to 0x20 and then jump to 0x25; a byte that falls in
            /// a gap casts to an unnamed CmdCode value.
            /// </summary>
            IVEK_MON_I_IP_ADDRESS = 0x01,
            IVEK_MON_I_BMS_ID_NUMBER = 0x02,
            IVEK_MON_I_BMS_MILEAGE = 0x03,
            IVEK_SET_J_BOOT = 0x04,
            IVEK_INQURY_J_VERSION = 0x05,
            IVEK_OPEN_UPDATE_PORT = 0x06,
            IVEK_TRANS_FILE_LENGTH = 0x07,
            IVEK_ERASE_SPECIFIED_AREA = 0x08,
            IVEK_RESTART_BOOT_MODE = 0x09,
            IVEK_INQURY_DEVICE_SATINFO = 0x0A,
            IVEK_INQURY_DOWNGUARD_CODE = 0x0B,
            IVEK_INQURY_SOCHAR_DATA = 0x0C,
            IVEK_INQURY_SOCHAR_DATA_1 = 0x0D,
            IVEK_INQURY_TEMPERATURE_ADJUST = 0x0E,
            IVEK_INQURY_VOLTAGE_ADJUST = 0x0F,
            IVEK_INQURY_CURRENT_ADJUST = 0x10,
            IVEK_INQURY_GMI_SET_PORT = 0x11,
            IVEK_STORE_DATA_CONTROL_REPORT = 0x12,
            /// <summary>
            /// These setters are not one above their inquiries: voltage is 0x0F/0x13, current
            /// 0x10/0x14, temperature 0x0E/0x15, port 0x11/0x16 and downguard 0x0B/0x17.
            /// </summary>
            IVEK_SET_VOLTAGE_ADJUST = 0x13,
            IVEK_SET_CURRENT_ADJUST = 0x14,
            IVEK_SET_TEMPERATURE_ADJUST = 0x15,
            IVEK_SET_GMI_SET_PORT = 0x16,
            IVEK_SET_DOWNGUARD_CODE = 0x17,
            IVEK_CLEAR_SCREEN_DATA = 0x18,
            IVEK_VOLTAGE_REFERENCE_CALIBRATION = 0x19,
            IVEK_CURRENT_CALIBRATION = 0x1A,
            IVEK_CLEAR_CURRENT_DEVIATION = 0x1B,
            IVEK_VOLTAGE_CVoltCalibration = 0x1C,
            IVEK_TEMPERATURE_MEASURE_CALIBRATION = 0x1D,
            IVEK_TEMPERATURE_SAMPLE_CALIBRATION = 0x1E,
            IVEK_BMSCANCALIBUSRATION = 0x1F,
            IVEK_SOCSET = 0x20,
            IVEK_SET_WAKEUP_VOLT = 0x25,
            IVEK_SET_BASEINFO = 0x26,
            IVEK_SET_CAPACITY_PARA = 0x27,
            /// <summary>
            /// Here the inquiry is 0x28 and the setter is 0x29, the reverse order of the 0xB1/0xB2
            /// and 0xD0–0xE5 pairs.
            /// </summary>
            IVEK_INQURY_BMS_ID_NUMBER = 0x28,
            IVEK_SET_BMS_ID_NUMBER = 0x29,
            IVEK_INQURY_BMS_CAPVOLTCURR = 0x2A,
            IVEK_INQURY_BATTERY_TYPE = 0x2B,
            IVEK_INQURY_DETAILED_ALARMHIS = 0x2C,
            IVEK_CLEAR_DETAILED_ALARMHIS = 0x2D,
            IVEK_READ_NET_INFO = 0x2E,
            IVEK_SETNETIP = 0x2F,
            IVEK_INQURY_ACCUR = 0x30,
            IVEK_SET_PASSWORD = 0x31,
            /// <summary>
            /// A 0x99 reply carries a NotificationInfo status byte; 0x9A and 0x9B replies carry
            /// LabelEnum flag bits.
            /// </summary>
            IVEK_INQURY_SWITCH_STATUS = 0x99,
            IVEK_INQURY_CHARGE_MOSTAG = 0x9A,
            IVEK_INQURY_DISCHARGE_MOSTAG = 0x9B,
            IVEK_INQURY_OPEN_ALGORITHM = 0x9C,
            IVEK_SET_BMS_TIME = 0xB1,
            IVEK_INQURY_BMS_TIME = 0xB2,
            /// <summary>
            /// An example of the read = write + 1 rule: set is 0xD0 and read is 0xD1; the same
            /// holds for D2/D3, D4/D5, D8/D9, DA/DB, E2/E3 and E4/E5.
            /// </summary>
            IVEK_SET_PRO_PARAMETER = 0xD0,
            IVEK_INQURY_PRO_PARAMETER = 0xD1,
            IVEK_SET_RETRIEVE_PARA = 0xD2,
            IVEK_INQURY_RETRIEVE_PARA = 0xD3,
            IVEK_SET_RISE_PARA = 0xD4,
            IVEK_INQURY_RISE_PARA = 0xD5,
            IVEK_SET_RELEASE_PARA = 0xD8,
            IVEK_INQURY_RELEASE_PARA = 0xD9,
            IVEK_SET_DIFFVOLT_PARA = 0xDA,
            IVEK_INQURY_DIFFVOLT_PARA = 0xDB,
            IVEK_SET_SOC_PARA = 0xDC,
            IVEK_INQURY_PASSWORD_OPEN = 0xDD,
            IVEK_INQURY_PASSWORD_ROOT = 0xDF,
            IVEK_SET_RCHARG_ENABLE = 0xE0,
            IVEK_INQURY_TEMPERATURE_PARA = 0xE1,
            IVEK_SET_SOCDIFFVOLT_PARA = 0xE2,
            IVEK_INQURY_SOCDIFFVOLT_PARA = 0xE3,
            IVEK_SET_SOCRISE_PARA = 0xE4,
            IVEK_INQURY_SOCRISE_PARA = 0xE5,
            IVEK_SET_BMSINDEX = 0xE6,
            IVEK_INQURY_CECSENSOR_TEMP_1 = 0xE7,
        }

        /// <summary>
        /// 回复的RTN
        /// </summary>
        public enum CommErroCode : byte
        {
            /// <summary>
            /// 0x00 is success; no RTN value other than 0x00 and 0x04 is named here.
            /// </summary>
            CCC_OK = 0x00,

            /// <summary>
            /// 该组数据不存在
            /// </summary>
            CCC_INVALID_DATA = 0x04
        }
    }
}
