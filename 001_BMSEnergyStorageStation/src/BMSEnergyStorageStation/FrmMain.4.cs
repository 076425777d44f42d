/*
 * Decodes a device's response frames and shows the values in the form. Each frame in entity.Datas
 * holds a slave address, a function code, a byte count, and then 16-bit registers (high byte
 * first) that begin at entity.RegisterStartAddress. AnalysisManual sends parameter registers to
 * their combo boxes through SetComboBox. It also gathers multi-register groups (clock, serial
 * numbers, a log record) and formats them into labels, text boxes or StoreFormat. AnalysisMonitor
 * builds a CollectedInfo of live readings, merges it into the shared _collectedInfoDic under a
 * lock, and passes it to RealDataFormat. Both methods signal completion to the rest of the form
 * through _finishReceived and _lastRecieveTime, and report slave error codes through
 * _manuallyResponseErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using BMSEnergyStorageStation.Model;
using DevComponents.DotNetBar.Controls;
using System.Linq;
using System.Text;

namespace BMSEnergyStorageStation
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// 手动解析应答数据
        /// </summary>
        /// <param name="entity"></param>
        private void AnalysisManual(ReEntity entity)
        {
            // j is the read cursor into Datas. After the address, function code and byte count
            // have been read, j is 3, which is where the first register's high byte sits.
            int j = 0; 
            //从机地址
            byte addr = entity.Datas[j++];
            //功能码
            byte func = entity.Datas[j++];
            //返回数据长度
            if (func == (byte)EnumObj.FunctionCode.读保持寄存器)
            {
                //解析
                byte count = entity.Datas[j++];
                // The byte count is halved to get the number of registers, and integer division
                // drops an odd trailing byte. For example, a count of 6 gives 3 registers.
                byte len = (byte)(count / 2);
                int left = 0;
                int right = 0;
                Dictionary<string, List<byte>> tempDic = new Dictionary<string, List<byte>>();
                // i is the register address and j moves two bytes per register. With a start of 60
                // and a len of 3, the loop visits registers 60, 61 and 62, reading byte pairs 3/4,
                // 5/6 and 7/8.
                for (ushort i = entity.RegisterStartAddress; i < (entity.RegisterStartAddress + len); j += 2, i++)
                {
                    left = j;
                    right = j + 1;
                    // Registers 56–58 (clock), 160–169 (SN), 170–179 (PKSN) and 200–233 (log
                    // record) span several registers, so their raw bytes are collected and decoded
                    // after the loop. Every other address is handled one register at a time in the
                    // switch below.
                    if (i >= 56 && i <= 58)
                    {
                        //BMS时间
                        if(!tempDic.ContainsKey("readBmsTime"))
                        {
                            // The group list is created on first use. Bytes are appended in
                            // register order with the high byte first, so the list matches the
                            // device's byte order.
                            tempDic.Add("readBmsTime", new List<byte>());
                        }
                        tempDic["readBmsTime"].Add(entity.Datas[left]);
                        tempDic["readBmsTime"].Add(entity.Datas[right]);
                    }
                    else if (i >= 160 && i <= 169)
                    {
                        //SN
                        if (!tempDic.ContainsKey("SN"))
                        {
                            // SN collects up to 20 bytes (10 registers), which are decoded later
                            // as ASCII text.
                            tempDic.Add("SN", new List<byte>());
                        }
                        tempDic["SN"].Add(entity.Datas[left]);
                        tempDic["SN"].Add(entity.Datas[right]);
                    }
                    else if (i >= 170 && i <= 179)
                    {
                        //pkSN
                        if (!tempDic.ContainsKey("PKSN"))
                        {
                            // PKSN is collected the same way as SN, covering the next 10
                            // registers.
                            tempDic.Add("PKSN", new List<byte>());
                        }
                        tempDic["PKSN"].Add(entity.Datas[left]);
                        tempDic["PKSN"].Add(entity.Datas[right]);
                    }
                    else if (i >= 200 && i <= 233)
                    {
                        //查询
                        if (!tempDic.ContainsKey("LOG"))
                        {
                            // The log record spans 34 registers, which is 68 bytes. The decoding
                            // after the loop reads exactly that many, so the request must cover
                            // the whole range.
                            tempDic.Add("LOG", new List<byte>());
                        }
                        tempDic["LOG"].Add(entity.Datas[left]);
                        tempDic["LOG"].Add(entity.Datas[right]);
                    }
                    else
                    {
                        // Each single-register parameter is rebuilt as (high << 8) + low and
                        // written to its own combo box. Addresses that match no case are skipped
                        // without any effect.
                        switch (i)
                        {
                            case 60:
                                //充电限制电压          
                                ushort CHARGE_LIMIT_CURR = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // The raw value is scaled by 0.001 and shown with two decimals.
                                // For example, raw 3650 shows as "3.65".
                                SetComboBox(parameterText_5, (CHARGE_LIMIT_CURR * 0.001).ToString("f2"));
                                break;
                            case 61:
                                //均衡充电启动压差
                                ushort BALANCE_ENABLED_VOLT = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_6, (BALANCE_ENABLED_VOLT * 0.001).ToString("f2"));
                                break;
                            case 62:
                                //均衡充电停止压差
                                ushort BALANCE_STOP_VOLT = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_7, (BALANCE_STOP_VOLT * 0.001).ToString("f2"));
                                break;
                            case 63:
                                //均衡启动SOC
                                ushort BALANCE_START_SOC = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // This value is multiplied by 100 rather than divided, so raw 5 is
                                // shown as "500".
                                SetComboBox(parameterText_8, (BALANCE_START_SOC * 100).ToString());
                                break;
                            case 64:
                                //放电保护-单体过压告警电压
                                ushort CELL_OVER_VOLT_WARNING = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_1, (CELL_OVER_VOLT_WARNING * 0.001).ToString("f2"));
                                break;
                            case 65:
                                //放电保护-单体过压保护电压
                                ushort CELL_OVER_VOLT_FAULT = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_2, (CELL_OVER_VOLT_FAULT * 0.001).ToString("f2"));
                                break;
                            case 66:
                                //放电保护-单体过压恢复电压
                                ushort CELL_OVER_VOLT_RECOVERY = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_3, (CELL_OVER_VOLT_RECOVERY * 0.001).ToString("f2"));
                                break;
                            case 67:
                                //均衡充电启动SOC
                                ushort BALANCE_RECOVERY_SOC = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_4, (BALANCE_RECOVERY_SOC * 100).ToString());
                                break;
                            case 68:
                                //充电保护-单体过压告警电压
                                ushort CELL_OVER_VOLT_WARNING_SIX = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_13, (CELL_OVER_VOLT_WARNING_SIX * 0.001).ToString("f2"));
                                break;
                            case 69:
                                //充电保护-单体过压保护电压
                                ushort CELL_OVER_VOLT_FAULT_SIX = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_14, (CELL_OVER_VOLT_FAULT_SIX * 0.001).ToString("f2"));
                                break;
                            case 70:
                                //充电保护-单体过压恢复电压
                                ushort CELL_OVER_VOLT_RECOVERY_SIX = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_15, (CELL_OVER_VOLT_RECOVERY_SIX * 0.001).ToString("f2"));
                                break;
                            case 71:
                                //充电保护-容量告警SOC
                                ushort CAPACITY_WARNING_RECOVERY_SOC = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_16, (CAPACITY_WARNING_RECOVERY_SOC * 100).ToString());
                                break;
                            case 72:
                                //放电保护-单体欠压告警电压                                                     
                                ushort CELL_UNDER_VOLT_WARNING = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]); ;
                                SetComboBox(parameterText_9, (CELL_UNDER_VOLT_WARNING * 0.001).ToString("f2"));
                                break;
                            case 73:
                                //放电保护-单体欠压保护电压                              
                                ushort CELL_UNDER_VOLT_FAULT = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_10, (CELL_UNDER_VOLT_FAULT * 0.001).ToString("f2"));
                                break;
                            case 74:
                                //放电保护-单体欠压恢复电压                                                                         
                                ushort CELL_UNDER_VOLT_RECOVERY = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_11, (CELL_UNDER_VOLT_RECOVERY * 0.001).ToString("f2"));
                                break;
                            case 75:
                                //放电保护-容量告警SOC
                                ushort CAPACITY_WARNING_RECOVERY_F = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_12, (CAPACITY_WARNING_RECOVERY_F * 100).ToString());
                                break;
                            case 76:
                                //放电保护-总压过压告警电压                                 
                                ushort TOTAL_OVER_VOLT_WARNING = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // The raw register value is shown unscaled.
                                SetComboBox(parameterText_17, TOTAL_OVER_VOLT_WARNING.ToString());
                                break;
                            case 77:
                                //放电保护-总压过压保护电压                                 
                                ushort TOTAL_OVER_VOLT_FAULT = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_18, TOTAL_OVER_VOLT_FAULT.ToString());
                                break;
                            case 78:
                                //放电保护-总压过压恢复Soc                             
                                ushort TOTAL_OVER_VOLT_RECOVERY = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_19, (TOTAL_OVER_VOLT_RECOVERY * 100).ToString());
                                break;
                            case 79:
                                //充电保护-总压过压告警电压
                                ushort TOTAL_OVER_VOLT_WARNING_S = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_20, TOTAL_OVER_VOLT_WARNING_S.ToString());
                                break;
                            case 80:
                                //充电保护-总压过压保护电压
                                ushort TOTAL_OVER_VOLT_FAULT_S = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_21, TOTAL_OVER_VOLT_FAULT_S.ToString());
                                break;
                            case 81:
                                //放电保护-总压过压恢复Soc
                                ushort TOTAL_OVER_VOLT_RECOVERY_S = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_22, (TOTAL_OVER_VOLT_RECOVERY_S * 100).ToString());
                                break;
                            case 82:
                                //放电保护-总压欠压告警电压
                                ushort TOTAL_UNDER_VOLT_WARNING_S = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_23, TOTAL_UNDER_VOLT_WARNING_S.ToString());
                                break;
                            case 83:
                                //放电保护-总压欠压保护电压
                                ushort TOT_U_V_F_S = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // The raw value is multiplied by 25. For example, raw 2 shows as
                                // "50".
                                SetComboBox(parameterText_24, (TOT_U_V_F_S * 25).ToString());
                                break;
                            case 84:
                                //放电保护-充电过温告警温度
                                short CHARGE_OT_WARNING = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_32, (CHARGE_OT_WARNING * 0.1).ToString());
                                break;
                            case 85:
                                //放电保护-充电过温保护温度
                                short CHARGE_OT_FAULT = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_33, (CHARGE_OT_FAULT * 0.1).ToString());
                                break;
                            case 86:
                                //放电保护-充电过温恢复温度
                                short CHARGE_OT_RECOVERY = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_34, (CHARGE_OT_RECOVERY * 0.1).ToString());
                                break;
                            case 87:
                                //放电保护-放电过温告警温度
                                short DISCHARGE_OT_WARNING_F = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_35, (DISCHARGE_OT_WARNING_F * 0.1).ToString());
                                break;
                            case 88:
                                //放电保护-放电过温保护温度
                                short DISCHARGE_OT_FAULT_F = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_36, (DISCHARGE_OT_FAULT_F * 0.1).ToString());
                                break;
                            case 89:
                                //放电保护-放电过温恢复温度
                                short DISCHARGE_OT_RECOVERY_F = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_37, (DISCHARGE_OT_RECOVERY_F * 0.1).ToString());
                                break;
                            case 90:
                                //放电保护-充电低温告警温度
                                short CHARGE_UT_WARNING = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_38, (CHARGE_UT_WARNING * 0.1).ToString());
                                break;
                            case 91:
                                //放电保护-充电低温保护温度
                                short CHARGE_UT_FAULT = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_39, (CHARGE_UT_FAULT * 0.1).ToString());
                                break;
                            case 92:
                                //放电保护-充电低温恢复温度
                                short CHARGE_UT_RECOVERY = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_40, (CHARGE_UT_RECOVERY * 0.1).ToString());
                                break;
                            case 93:
                                //放电保护-放电低温告警温度
                                short DISCHARGE_UT_WARNING = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_41, (DISCHARGE_UT_WARNING * 0.1).ToString());
                                break;
                            case 94:
                                //放电保护-放电低温保护温度                              
                                short DISCHARGE_UT_FAULT = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_42, (DISCHARGE_UT_FAULT * 0.1).ToString());
                                break;

                            case 95:
                                //放电保护-放电低温恢复温度
                                short DISCHARGE_UT_RECOVERY = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_43, (DISCHARGE_UT_RECOVERY * 0.1).ToString());
                                break;
                            case 96:
                                //放电保护-温差告警温度
                                short TEMPERATURE_DIFFERENTIAL_WARNING = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_44, (TEMPERATURE_DIFFERENTIAL_WARNING * 0.1).ToString());
                                break;
                            case 97:
                                //放电保护-温差保护温度                              
                                short TEMPERATURE_DIFFERENTIAL_FAULT = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_45, (TEMPERATURE_DIFFERENTIAL_FAULT * 0.1).ToString());
                                break;
                            case 98:
                                //放电保护-温差放电告警温度
                                short TEMPERATURE_DIFFERENTIAL_RECOVERY = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_46, (TEMPERATURE_DIFFERENTIAL_RECOVERY * 0.1).ToString());
                                break;
                            case 99:
                                //放电保护-充电电流过流告警电流
                                short DIS_OC_WARNING = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // Current thresholds use the same signed 0.1 scaling as the
                                // temperatures above.
                                SetComboBox(parameterText_50, (DIS_OC_WARNING * 0.1).ToString());
                                break;
                            case 100:
                                //放电保护-充电电流过流保护电流                              
                                short DIS_OC_FAULT = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_51, (DIS_OC_FAULT * 0.1).ToString());
                                break;
                            case 101:
                                //充电保护-充电电流过流告警电流
                                short CHARGE_OC_WARNING = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_52, (CHARGE_OC_WARNING * 0.1).ToString());
                                break;
                            case 102:
                                //充电保护-放电电流过流保护电流                              
                                short CHARGE_OC_FAULT = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_47, (CHARGE_OC_FAULT * 0.1).ToString());
                                break;
                            case 103:
                                //充电保护-放电电流过流恢复电流
                                short CHARGE_OC_RECOVERY = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_48, (CHARGE_OC_RECOVERY * 0.1).ToString());
                                break;
                            case 104:
                                //电流保护-峰值电流                                    
                                short PEAK_CURR = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_49, (PEAK_CURR * 0.1).ToString());
                                break;
                            case 105:
                                //MOS保护-单体过压保护电压
                                ushort mos_pro_v_fault = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // The MOS voltage thresholds use the 0.001, two-decimal scaling.
                                // The matching delay registers are shown raw.
                                SetComboBox(parameterText_26, (mos_pro_v_fault * 0.001).ToString("f2"));
                                break;
                            case 106:
                                //MOS保护-单体过压保护延时
                                ushort mos_pro_v_f_t = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_27, mos_pro_v_f_t.ToString());
                                break;
                            case 107:
                                //MOS保护-单体欠压保护电压
                                ushort mos_pro_u_v_f = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_30, (mos_pro_u_v_f * 0.001).ToString("f2"));
                                break;
                            case 108:
                                //MOS保护-单体欠压保护延时
                                ushort mos_p_u_v_f_t = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_31, mos_p_u_v_f_t.ToString());
                                break;
                            case 109:
                                //MOS保护-总压过压保护电压
                                ushort mos_pro_t_v_fault = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_28, (mos_pro_t_v_fault * 0.001).ToString("f2"));
                                break;
                            case 110:
                                //MOS保护-总压过压保护延时
                                ushort mos_p_t_v_f_t = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_29, mos_p_t_v_f_t.ToString());
                                break;
                            case 111:
                                //MOS保护-总压欠压保护电压
                                ushort T_U_V_F = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // This uses the same ×25 scaling as register 83.
                                SetComboBox(parameterText_25, (T_U_V_F * 25).ToString());
                                break;
                            case 112:
                                //电压保护-单体过压保护延时
                                ushort C_O_V_F_T = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // The delay registers are passed through as raw counts.
                                SetComboBox(parameterText_53, C_O_V_F_T.ToString());
                                break;
                            case 113:
                                //电压保护-单体欠压保护延时
                                ushort C_U_V_F_T = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_54, C_U_V_F_T.ToString());
                                break;
                            case 114:
                                //放电保护-总压欠压恢复电压
                                ushort T_U_V_R = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                SetComboBox(parameterText_55, (T_U_V_R * 25).ToString());
                                break;
                        }
                    }
                }
                //数据重新格式化
                if (tempDic.Count > 0)
                {
                    // Only one group is formatted per response, chosen in this order: clock, SN,
                    // PKSN, log. If a request spans several groups, only the first one present in
                    // this order is shown.
                    if (tempDic.ContainsKey("readBmsTime"))
                    {
                        int nLeft = 0;
                        List<byte> values = tempDic["readBmsTime"];
                        // The clock bytes are read in the order year offset, month, day, hour,
                        // minute, second. The year is stored as an offset from 2000. Six bytes are
                        // required, so the request must include all of registers 56–58.
                        int nY = values[nLeft++] + 2000;
                        byte nM = values[nLeft++];
                        byte nD = values[nLeft++];
                        byte nH = values[nLeft++];
                        byte nMi = values[nLeft++];
                        byte nS = values[nLeft++];
                        // Each part below 10 is zero-padded by hand. For example, month 3 becomes
                        // "03", while 12 stays "12".
                        var bmsTime = $"{nY}-{(nM > 9 ? $"{nM}" : $"0{nM}")}-{(nD > 9 ? $"{nD}" : $"0{nD}")} {(nH > 9 ? $"{nH}" : $"0{nH}")}:{(nMi > 9 ? $"{nMi}" : $"0{nMi}")}:{(nS > 9 ? $"{nS}" : $"0{nS}")}";
                        SetControlText(lblBmsTime, bmsTime);
                    }
                    else if (tempDic.ContainsKey("SN"))
                    {
                        //SN
                        var sn = System.Text.Encoding.ASCII.GetString(tempDic["SN"].ToArray()); ;
                        // The bytes are decoded as ASCII without trimming, so any padding bytes in
                        // the registers stay in the text.
                        SetControlText(txtSN,sn);
                    }
                    else if (tempDic.ContainsKey("PKSN"))
                    {
                        //pkSN
                        var sn = System.Text.Encoding.ASCII.GetString(tempDic["PKSN"].ToArray());
                        SetControlText(txtPkSn, sn);
                    }
                    else if (tempDic.ContainsKey("LOG"))
                    {
                        // The 68-byte record layout is: index(2), time(6), current(2), voltage(2),
                        // remaining(2), full(2), 16 cell voltages(32), 4 temperatures(8), MOS(2),
                        // environment(2), cycles(2), warning(2), protection(2), status(1),
                        // fault(1).
                        int nleft = 0;
                        List<byte> values = tempDic["LOG"];
                        var model = new Store();
                        // C# evaluates operands left to right, so the first nleft++ reads the high
                        // byte and the second reads the low byte.
                        model.Index = (ushort)((values[nleft++] << 8) + values[nleft++]);
                        model.Year = values[nleft++] + 2000;
                        model.Month = values[nleft++];
                        model.Day = values[nleft++];
                        model.Hour = values[nleft++];
                        model.Minute = values[nleft++];
                        model.Second = values[nleft++];
                        // Current is signed and voltage/capacity values are unsigned, all scaled
                        // by 0.01. For example, current bytes 0xFF, 0x9C give -100, which becomes
                        // -1.0.
                        model.PackCurrent = (short)((values[nleft++] << 8) + values[nleft++]) * 0.01;
                        model.PackVotage = (ushort)((values[nleft++] << 8) + values[nleft++]) * 0.01;
                        model.RemainCapacity = (ushort)((values[nleft++] << 8) + values[nleft++]) * 0.01;
                        model.FullCapacity = (ushort)((values[nleft++] << 8) + values[nleft++]) * 0.01;
                        // The parsed record index is saved in _responseInfo, which is field state
                        // shared outside this method.
                        _responseInfo = model.Index;
                        // Cell voltages are stored raw, without scaling, under keys 1–16.
                        for (int i = 1; i <= 16; i++)
                        {
                            if(!model.CellVoltDic.ContainsKey(i))
                            {
                                model.CellVoltDic.Add(i, default(double?));
                            }
                            ushort cellVol = (ushort)((values[nleft++] << 8) + values[nleft++]);
                            // 65535 marks a missing reading and is stored as null. Any other value
                            // is stored as the raw number.
                            model.CellVoltDic[i] = cellVol >= 65535 ? default(double?) : cellVol;
                        }
                        // Four signed temperatures are stored under keys 1–4 and scaled by 0.1.
                        for (int i = 1; i <= 4; i++)
                        {
                            if (!model.CellTempDic.ContainsKey(i))
                            {
                                model.CellTempDic.Add(i, default(double?));
                            }
                            short cellTemp = (short)((values[nleft++] << 8) + values[nleft++]);
                            model.CellTempDic[i] = cellTemp * 0.1;
                        }
                        short mos = (short)((values[nleft++] << 8) + values[nleft++]);
                        model.Mos = mos * 0.1;
                        short envTemp = (short)((values[nleft++] << 8) + values[nleft++]);
                        model.EnvTemp = envTemp * 0.1;
                        model.cycleCount = (ushort)((values[nleft++] << 8) + values[nleft++]);
                        // The warning and protection flags are two bytes each, high then low, and
                        // are turned into text by ShowWarningFlag and ShowProtectionFlag.
                        model.Warning = ShowWarningFlag(values[nleft++], values[nleft++]);
                        model.Protect = ShowProtectionFlag(values[nleft++], values[nleft++]);
                        model.StausByte = values[nleft++];
                        // When the status byte has bit value 64 set, the text that LanguagePack
                        // returns for these arguments is appended to the protection text.
                        if ((model.StausByte & 64) == 64)
                        {
                            if ((model.StausByte & 64) == 64)
                            {
                                model.Protect = $"{model.Protect},{LanguagePack.GetLanguageText(158.2, "反接")}";
                            }
                            else
                            {
                                model.Protect = $"{model.Protect},{LanguagePack.GetLanguageText(158, "短路")}";
                            }
                            // The appended text starts with a comma, so the comma is trimmed from
                            // both ends. For example, an empty protection text becomes ",text",
                            // which is then trimmed to "text".
                            model.Protect = model.Protect.TrimEnd(',').TrimStart(',');
                        }
                        // The last byte of the record is the fault byte, and the finished record
                        // is handed to StoreFormat for display.
                        model.Fault = ShowFaultFlag(values[nleft++]);
                        StoreFormat(model);
                    }
                }

                // These flags are set only after the whole frame has been decoded, so code waiting
                // on them sees the controls already updated.
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = DateTime.Now;
            }
            else if (func == (byte)(EnumObj.FunctionCode.读保持寄存器 | EnumObj.FunctionCode.ErrorFlag))
            {
                //从机返回等状态返回码                            
                byte returnStatus = entity.Datas[2];
                // An error response carries its status code in byte 2, directly after the function
                // code, with no byte count. It is turned into a message for the manual-operation
                // caller.
                _manuallyResponseErrorMsg = GetMsgByErrorCode(returnStatus);
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = DateTime.Now;
            }
            else if (func == (byte)EnumObj.FunctionCode.预置多个寄存器)
            {
                // A write acknowledgement carries no values, so it only marks the exchange as
                // finished. Function codes that match none of these branches leave all flags
                // untouched.
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = DateTime.Now;
            }
            else if (func == (byte)(EnumObj.FunctionCode.预置多个寄存器 | EnumObj.FunctionCode.ErrorFlag))
            {
                byte returnStatus = entity.Datas[2];
                _manuallyResponseErrorMsg = GetMsgByErrorCode(returnStatus);
                _finishReceived = true;
                _isManuallyAnalysisFinshed = true;
                _lastRecieveTime = DateTime.Now;
            }
        }
        /// <summary>
        /// 实时监控解析
        /// </summary>
        /// <param name="entity"></param>
        private void AnalysisMonitor(ReEntity entity)
        {
            // The frame layout and cursor are the same as in AnalysisManual, with the first
            // register at byte 3.
            int j = 0;
            //从机地址
            byte addr = entity.Datas[j++];
            //功能码
            byte func = entity.Datas[j++];

            //返回数据长度
            if (func == (byte)EnumObj.FunctionCode.读保持寄存器)
            {
                //解析
                byte count = entity.Datas[j++];
                // As in AnalysisManual, the number of registers is the byte count halved.
                byte len = (byte)(count / 2);
                int left = 0, right = 0;
                // A fresh model is built for each response. A successful decode therefore resets
                // FailuresNum to 0 and the status to Normal for this address.
                var model = new CollectedInfo() { Address = addr, FailuresNum = 0, CommStatus = EnumObj.CommunicationStatus.Normal };
                // This is a shared buffer for values spanning several registers. Each group clears
                // it at its own first register, so a group decodes correctly only when the request
                // starts at or before that register.
                List<byte> strDatas = new List<byte>();
                for (ushort i = entity.RegisterStartAddress; i < (entity.RegisterStartAddress + len); j += 2, i++)
                {
                    left = j;
                    right = j + 1;
                    // Registers 15–30 are the cell voltages and 31–34 are the cell temperatures.
                    // The other ranges are multi-register values, and single registers are handled
                    // in the switch.
                    if (i >= 15 && i <= 30)
                    {
                        //电池电压
                        var cellno = i - 14;
                        // The cell number is register minus 14, so register 15 is cell 1 and
                        // register 30 is cell 16.
                        if (!model.CellsVoltDic.ContainsKey(cellno))
                        {
                            model.CellsVoltDic.Add(cellno, default(double?));
                        }
                        ushort cellVol = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                        // 65535 is stored as null, meaning no reading. Other values are kept raw
                        // without scaling.
                        model.CellsVoltDic[cellno] = cellVol >= 65535 ? default(double?) : cellVol;
                    }
                    else if (i >= 31 && i <= 34)
                    {
                        //单体温度1~4
                        var cellno = i - 30;
                        // Register 31 maps to temperature 1 and register 34 to temperature 4, each
                        // stored as a signed value scaled by 0.1.
                        if (!model.CellsTemperatureDic.ContainsKey(cellno))
                        {
                            model.CellsTemperatureDic.Add(cellno, default(double?));
                        }
                        short cellTemp = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                        model.CellsTemperatureDic[cellno] = cellTemp * 0.1;
                    }
                    else if (i >= 40 && i <= 41)
                    {
                        //Pack放电累积安时计
                        if (i == 40)
                        {
                            strDatas.Clear();
                        }
                        strDatas.Add(entity.Datas[left]);
                        strDatas.Add(entity.Datas[right]);
                        if (i == 41)
                        {
                            // The 4 buffered bytes form a big-endian 32-bit value. For example, 00
                            // 00 01 00 gives 256, which is then multiplied by 10 to give 2560.
                            // Register 40 must be in the request, or the buffer holds fewer than 4
                            // bytes.
                            var packdisAh = (UInt32)(strDatas[0] << 24) + (UInt32)(strDatas[1] << 16) + (UInt32)(strDatas[2] << 8) + strDatas[3];
                            model.DischargeAh = packdisAh * 10;
                        }
                    }
                    else if (i >= 42 && i <= 43)
                    {
                        //Pack放电累积瓦时计
                        if (i == 42)
                        {
                            strDatas.Clear();
                        }
                        strDatas.Add(entity.Datas[left]);
                        strDatas.Add(entity.Datas[right]);
                        if (i == 43)
                        {
                            // Registers 42–43 use the same 4-byte assembly, but the value is
                            // stored unscaled.
                            var packdisAh = (UInt32)(strDatas[0] << 24) + (UInt32)(strDatas[1] << 16) + (UInt32)(strDatas[2] << 8) + strDatas[3];
                            model.DischargeKwh = packdisAh;
                        }
                    }
                    else if (i >= 150 && i <= 159)
                    {
                        if (i == 150)
                        {
                            strDatas.Clear();
                        }
                        strDatas.Add(entity.Datas[left]);
                        strDatas.Add(entity.Datas[right]);
                        if (i == 159)
                        {
                            // Registers 150–159 hold 20 bytes of ASCII version text. Reading this
                            // group marks the response as an identity-only read.
                            var ver = System.Text.Encoding.ASCII.GetString(strDatas.ToArray());
                            model.Ver = ver;
                            model.IsOnlyGetVerAndSn = true;
                        }
                    }
                    else if (i >= 160 && i <= 169)
                    {
                        //SN
                        if(i==160)
                        {
                            strDatas.Clear();
                        }
                        strDatas.Add(entity.Datas[left]);
                        strDatas.Add(entity.Datas[right]);
                        if (i == 169)
                        {
                            // SN is read from registers 160–169 and PKSN from 170–179. Each is 20
                            // ASCII bytes, and each clears the buffer once it has been decoded.
                            var sn = System.Text.Encoding.ASCII.GetString(strDatas.ToArray());
                            model.Sn = sn;
                            model.IsOnlyGetVerAndSn = true;
                            strDatas.Clear();
                        }
                    }
                    else if (i >= 170 && i <= 179)
                    {
                        //PkSN
                        if (i == 170)
                        {
                            strDatas.Clear();
                        }
                        strDatas.Add(entity.Datas[left]);
                        strDatas.Add(entity.Datas[right]);
                        if (i == 179)
                        {
                            var sn = System.Text.Encoding.ASCII.GetString(strDatas.ToArray());
                            model.PackSn = sn;
                            model.IsOnlyGetVerAndSn = true;
                            strDatas.Clear();                           
                        }
                    }
                    else
                    {
                        // Single-register live values are rebuilt as (high << 8) + low. Addresses
                        // that match no case are skipped.
                        switch (i)
                        {
                            case 8:
                                //剩余容量Ah
                                break;
                            case 0:
                                //电流
                                short current = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // Current is signed and scaled by 0.01. For example, raw bytes
                                // 0xFE, 0x0C give -500, which becomes -5.0. Voltage and capacities
                                // are unsigned with the same scaling.
                                model.Current = current * 0.01;
                                break;
                            case 1:
                                //电压
                                ushort voltage = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                model.Voltage = voltage * 0.01;
                                break;
                            case 2:
                                //SOC
                                ushort soc = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // SOC, SOH and the cycle count are stored as raw integers.
                                model.Soc = soc;
                                break;
                            case 3:
                                //SOH
                                ushort soh = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                model.Soh = soh;
                                break;
                            case 4:
                                //剩余容量2
                                ushort remainingCapacity2 = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                model.RemainingCapacity = remainingCapacity2 * 0.01;
                                break;
                            case 5:
                                //满充容量
                                ushort fullChargedCapacity = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                model.FullChargedCapacity = fullChargedCapacity * 0.01;
                                break;
                            case 6:
                                //设计容量
                                ushort designCapacity = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                model.DesignCapacity = designCapacity * 0.01;
                                break;
                            case 7:
                                //循环次数
                                ushort cycleCount = (ushort)((entity.Datas[left] << 8) + entity.Datas[right]);
                                model.CycleCount = cycleCount;
                                break;
                            case 9:
                                //报警标志
                                model.WarningFlag = ShowWarningFlag(entity.Datas[left], entity.Datas[right]);
                                break;
                            case 10:
                                //保护标志字
                                model.ProtectionByte_Hig = entity.Datas[left];
                                model.ProtectionByte_Low = entity.Datas[right];
                                model.ProtectionFlag = ShowProtectionFlag(entity.Datas[left], entity.Datas[right]);
                                break;
                            case 11:
                                //系统状态标志字
                                model.SystemStatusByte = entity.Datas[left];
                                if ((model.SystemStatusByte & 64) == 64 || (model.SystemStatusByte & 64) == 64)
                                {
                                    if ((model.SystemStatusByte & 64) == 64)
                                    {
                                        // When bit value 64 of the status byte is set, the text
                                        // that LanguagePack returns for these arguments is
                                        // appended to the protection text.
                                        model.ProtectionFlag = $"{model.ProtectionFlag},{LanguagePack.GetLanguageText(158.2, "反接")}";
                                    }
                                    else
                                    {
                                        model.ProtectionFlag = $"{model.ProtectionFlag},{LanguagePack.GetLanguageText(158, "短路")}";
                                    }
                                    // The commas are trimmed so that an empty protection text does
                                    // not leave a leading comma. For example, "" becomes ",text",
                                    // which becomes "text".
                                    model.ProtectionFlag = model.ProtectionFlag.TrimEnd(',').TrimStart(',');
                                }
                                model.FaultFlag = ShowFaultFlag(entity.Datas[right]);
                                break;
                            case 12:
                                //均衡状态字
                                model.Balance_Hig = entity.Datas[left];
                                model.Balance_Low = entity.Datas[right];
                                break;
                            case 35:
                                //MOS温度
                                short mosTemp = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                // MOS and environment temperatures are signed values scaled by
                                // 0.1.
                                model.MosTemperature = mosTemp * 0.1;
                                break;
                            case 36:
                                //环境温度
                                short envTemp = (short)((entity.Datas[left] << 8) + entity.Datas[right]);
                                model.EnvironmentTemperature = envTemp * 0.1;
                                break;
                        }
                    }
                }

                // An identity read (version, SN or PKSN) updates only those fields on the stored
                // entry, so the live readings from earlier polls are kept.
                if (model.IsOnlyGetVerAndSn)
                {
                    lock (_collectedInfoDic)
                    {
                        // The merge relies on an entry for this address already being present in
                        // _collectedInfoDic.
                        _collectedInfoDic[model.Address].IsOnlyGetVerAndSn = true;
                        _collectedInfoDic[model.Address].Sn = model.Sn;
                        _collectedInfoDic[model.Address].PackSn = model.PackSn;
                        _collectedInfoDic[model.Address].Ver = model.Ver;
                        _collectedInfoDic[model.Address].RecTime = DateTime.Now;
                    }            
                }
                else
                {
                    lock (_collectedInfoDic)
                    {
                        //当执行读取sn、pksn仅需要该字段
                        model.Sn = _collectedInfoDic[model.Address].Sn;
                        model.PackSn = _collectedInfoDic[model.Address].PackSn;
                        model.Ver = _collectedInfoDic[model.Address].Ver;
                        _collectedInfoDic[model.Address] = model;
                    }
                }
                
                // Only live reads are forwarded for display. Identity reads are stored in the
                // shared dictionary only.
                if (!model.IsOnlyGetVerAndSn)
                {
                    RealDataFormat(model);
                }
                // The receive time is updated only for frames that were decoded or reported an
                // error.
                _lastRecieveTime = DateTime.Now;
            }
            else if (func == (byte)(EnumObj.FunctionCode.读保持寄存器 | EnumObj.FunctionCode.ErrorFlag))
            {
                //从机返回等状态返回码                            
                byte returnStatus = entity.Datas[2];
                // An error response's status code sits at byte 2 and is reported through the same
                // message field the manual path uses.
                _manuallyResponseErrorMsg = GetMsgByErrorCode(returnStatus);
                _lastRecieveTime = DateTime.Now;
            }
            // _finishReceived is set for every frame, including unrecognised function codes, so
            // the waiting sender never stalls on an unknown reply.
            _finishReceived = true;
        }
    }
}
