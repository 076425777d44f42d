/*
 * Turns one ASCII-hex response frame from the device into screen updates and a result message for
 * the request that is waiting on it. The two-character status code at offset 7 and the hex payload
 * that starts at offset 13 are decoded first. A switch on entity.Cmd then picks a handler for each
 * command: it fills text boxes, combo boxes, check boxes and button images through UiMethod, or
 * advances the _paramsFinishedCount progress counter during batch parameter reads and writes. A
 * final block under CommonMethod.RecStatusLock hands the message and a Success or Failed status to
 * _serialPortFrmInfo, but only while a manual request is still pending. Any parse or index error
 * is logged, and the request status is then left as it was.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using ZenriRen;
using LorroRix;
using LanguagePack = MireRex.LanguagePack;
using System.Data;

namespace telreZo
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Called once per received frame. The method gets everything it needs from entity.Data and
		/// entity.Cmd, plus the form's fields _serialPortFrmInfo, HasMonitorStart and the _params
		/// counters. It returns nothing: the caller only sees the effect through the controls and
		/// _serialPortFrmInfo. The try block covers every branch, so a malformed frame is logged
		/// rather than thrown.
		/// </summary>
		private void AnalysisManual(ZenriRen.Entity entity)
		{
			try
			{
				byte commErroCode = 255;
				// Characters 7 and 8 of the frame are a two-digit hex status code, so "00" parses
				// to 0 and "0A" parses to 10. A non-hex pair throws FormatException, which jumps
				// straight to the catch at the end. In that case no message and no request status
				// are written.
				commErroCode = byte.Parse(Encoding.ASCII.GetString(entity.Data, 7, 2), System.Globalization.NumberStyles.HexNumber);
				// Starts as an empty array, so any branch that reads buff after a non-OK status
				// sees zero bytes. Every branch that indexes buff guards itself with its own
				// CCC_OK check.
				byte[] buff = new byte[] { };
				if (commErroCode == (byte)ZenriRen.EnumObj.CommErroCode.CCC_OK)
				{
					// The payload is the frame without its first 13 and last 5 characters. For
					// example, a 30-character frame gives 12 payload characters, which become 6
					// bytes. A frame shorter than 18 characters makes the length negative, and
					// GetString then throws into the catch.
					string dataAscii = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
					// Each pair of hex characters becomes one byte. Integer division drops a
					// trailing odd character, so 7 characters yield 3 bytes.
					buff = new byte[dataAscii.Length / 2];
					for (int i = 0; i < dataAscii.Length / 2; i++)
					{
						buff[i] = byte.Parse(dataAscii.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
					}
				}
				// Stays empty for commands that match no case. The final block still writes that
				// empty string to _serialPortFrmInfo.Msg when a manual request is pending.
				string msg = "";
				// Every case follows the same pattern. On CCC_OK it decodes its fields from buff
				// (or decodes the payload again from entity.Data) and shows them. On any other
				// code, GetMsgByRtn turns the status code into the message.
				switch (entity.Cmd)
				{
					// Both command codes share this handler, so their payloads must share one
					// layout: a 40-byte IP field followed by a 6-byte mask field.
					case (byte)EnumObj.CmdCode.IVEK_MON_I_IP_ADDRESS:
					case (byte)Constant.Get_DAP_ConfParam_CmdCode:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// NUL padding is stripped from both fields. A buff shorter than 46
							// bytes makes GetString throw ArgumentException, which is logged by
							// the outer catch.
							string sip_ipaddr = System.Text.Encoding.ASCII.GetString(buff, 0, 40).Replace("\0","");
							string sip_subnetMask = System.Text.Encoding.ASCII.GetString(buff, 40, 6).Replace("\0","");
							// The mask is appended only when an IP is present. An empty IP field
							// therefore clears txtIpText instead of showing a lone ":mask".
							if (!string.IsNullOrEmpty(sip_ipaddr))
							{
								sip_ipaddr = sip_ipaddr + ":"+sip_subnetMask;
							}
							UiMethod.SetControlText(this.txtIpText, sip_ipaddr);
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_MON_I_BMS_ID_NUMBER:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// All NUL and space characters are removed, including those inside the
							// text, so "AB 12\0\0" is shown as "AB12".
							string sip_BmsIDNumber = Encoding.ASCII.GetString(buff).Replace("\0", "").Replace(" ", "");
							UiMethod.SetControlText(this.textBox7, sip_BmsIDNumber);
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_MON_I_BMS_MILEAGE:								//累计放电里程				
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							int index = 0;
							// Two payload bytes form a big-endian 16-bit value: the first byte is
							// the high-order one. For example, 0x01 0x2C gives 256 + 44 = 300.
							// Because the post-increments run left to right, the first byte is
							// read before the second.
							int v = ((buff[index++] << 8) + buff[index++]);
							UiMethod.SetControlText(this.txtLiCheng, v + "");
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					#region 程序升级模式
					// These commands return no data worth showing. Only the status code decides
					// between the operation-success text and the GetMsgByRtn message.
					case (byte)EnumObj.CmdCode.IVEK_SET_J_BOOT: 
					case (byte)EnumObj.CmdCode.IVEK_INQURY_J_VERSION: 
					case (byte)EnumObj.CmdCode.IVEK_OPEN_UPDATE_PORT: 
					case (byte)EnumObj.CmdCode.IVEK_TRANS_FILE_LENGTH: 
					case (byte)EnumObj.CmdCode.IVEK_ERASE_SPECIFIED_AREA: 
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							msg = LanguagePack.GetLanguageText((double)59, "操作成功", null);	
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_RESTART_BOOT_MODE: 
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// The payload holds three big-endian 16-bit values in a row, 6 bytes
							// in total. In each pair the variable with the Low suffix is the byte
							// that gets shifted left by 8.
							int dataIndex = 0;
							byte sport_HZLow = buff[dataIndex++];
							byte sport_HZHigh = buff[dataIndex++];
							// For example, bytes 0x00 0x64 produce 100 for sport_HZ. The ushort
							// cast keeps the result within 0 to 65535.
							ushort sport_HZ = (ushort)((sport_HZLow << 8) + sport_HZHigh);
							byte static_HZLow = buff[dataIndex++];
							byte static_HZHigh = buff[dataIndex++];
							ushort static_HZ = (ushort)((static_HZLow << 8) + static_HZHigh);
							byte idle_HZLow = buff[dataIndex++];
							byte idle_HZHigh = buff[dataIndex++];
							ushort idle_HZ = (ushort)((idle_HZLow << 8) + idle_HZHigh);
							UiMethod.SetControlText(this.txtSport_HZ, sport_HZ + "");
							UiMethod.SetControlText(this.txtStatic_HZ, static_HZ + "");
							UiMethod.SetControlText(this.txtIdle_HZ, idle_HZ + "");
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_DEVICE_SATINFO: 
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							int index = 0;
							// A 2-byte big-endian count comes first, then one status byte at
							// offset 2, so this handler needs at least 3 payload bytes.
							int svalueNum = (buff[index++] << 8) + buff[index++];
							UiMethod.SetControlText(this.txtSatellitesNum, svalueNum + "");
							byte stateNum = buff[index++];
							UiMethod.SetControlText(this.txtSatellitesNumStatus, stateNum+"");
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					#endregion

					#region 通讯模式
					case (byte)EnumObj.CmdCode.IVEK_INQURY_DOWNGUARD_CODE:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							string snStr = "";
							string stageStr = "";
							// Payloads longer than 20 bytes are split: the last 10 bytes go to
							// textBox5 and everything before them goes to textBox4. For example,
							// 30 bytes give a 20-byte first field. Payloads of 20 bytes or fewer
							// fill textBox4 only, and stageStr stays empty, which blanks textBox5.
							if (buff.Length > 20)
							{
								int snLength = buff.Length - 10;
								snStr = Encoding.ASCII.GetString(buff, 0, snLength).Replace("\0", "").Replace(" ", "");
								stageStr= Encoding.ASCII.GetString(buff, snLength, 10).Replace("\0", "").Replace(" ", "");
							}
							else
							{
								snStr = Encoding.ASCII.GetString(buff).Replace("\0", "").Replace(" ", "");
							}
							UiMethod.SetControlText(this.textBox4, snStr);
							UiMethod.SetControlText(this.textBox5, stageStr);
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					#endregion

					#region 校准模式
					case (byte)EnumObj.CmdCode.IVEK_INQURY_SOCHAR_DATA:	
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							int index = 0;
							int ssoc = (buff[index++] << 8) + buff[index++];
							// The 16-bit value is scaled by 0.1 and shown with one decimal place.
							// For example, 0x03 0xE8 is 1000 and is shown as "100.0".
							UiMethod.SetControlText(this.textBox6,((double)(ssoc*0.1)).ToString("f1"));
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_SOCHAR_DATA_1:	
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							int index = 0;
							// The layout is 2 + 1 + 1 + 2 + 1 = 7 bytes: two big-endian words and
							// three single bytes, shown without scaling.
							int v1 = (buff[index++] << 8) + buff[index++];
							byte v2 = buff[index++];
							byte v3 = buff[index++];
							int v4 = (buff[index++] << 8) + buff[index++];
							byte v5 = buff[index++];
							UiMethod.SetControlText(this.TxtSOC_Set_1, v1+"");
							UiMethod.SetControlText(this.TxtSOC_Set_2, v2 + "");
							UiMethod.SetControlText(this.TxtSOC_Set_3, v3 + "");
							UiMethod.SetControlText(this.TxtSOC_Set_4, v4 + "");
							UiMethod.SetControlText(this.TxtSOC_Set_5, v5 + "");
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_TEMPERATURE_ADJUST:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							int index = 0;
							int result = (int)buff[index++];
							// The payload byte is mapped to a combo box index. A value of 1
							// selects index 1, a value of 0 selects index 2, and any other value
							// selects index 0.
							UiMethod.SetComboxSelectedIndex(this.comboBox1, result == 1 ? 1 : result == 0 ? 2 : 0);
							msg =LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_VOLTAGE_ADJUST:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							int index = 0;
							int rv = (int)buff[index++];
							UiMethod.SetControlText(this.textBox1, rv + "");
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_CURRENT_ADJUST:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							int index = 0;
							int rc = (int)buff[index++];
							UiMethod.SetControlText(this.textBox2, rc + "");
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_GMI_SET_PORT: //通讯口CAN
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							int index = 0;
							// Three single bytes in order: CAN protocol value, RS485 protocol
							// value, then the type index.
							byte canVal = buff[index++];
							byte rs485Val = buff[index++];
							byte inverterType = buff[index++];
							// The protocol lists are searched by Value. When no entry matches, the
							// combo box keeps its current selection and the message shows an empty
							// field for that port.
							ZenriRen.InverterProtocol can_item = Can_ProtocolList.Find(P => P.Value == canVal);
							if (can_item != null) UiMethod.SetComboBoxSelectedItem(this.CmbxInterCan, can_item);
							ZenriRen.InverterProtocol Rs485_item = RS485_ProtocolList.Find(P => P.Value == rs485Val);
							if (Rs485_item != null) UiMethod.SetComboBoxSelectedItem(this.CmbxInterRS485, Rs485_item);
							// The raw type byte is used directly as the selected index, so its
							// value must lie inside CmbxInterType's item range.
							UiMethod.SetComboxSelectedIndex(this.CmbxInterType, inverterType);

							// The message reports the values that were actually found. For
							// example, CAN 3 with no RS485 match and type 5 produces "
							// CAN=3,RS485=,Type=0x05" after the success text.
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null)+string.Format(" CAN={0},RS485={1},Type=0x{2}", can_item == null ? "" : can_item.Value.ToString(), Rs485_item == null ? "" : Rs485_item.Value.ToString(),inverterType.ToString("X2"));
						}
						else
						{
							msg = this.GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_SWITCH_STATUS:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							// The first payload byte is parsed again straight from the frame at
							// offset 13. When the status is OK this gives the same value as
							// buff[0]. That byte selects the sub-result below.
							byte s = byte.Parse(System.Text.Encoding.ASCII.GetString(entity.Data, 13, 2), System.Globalization.NumberStyles.HexNumber);
							switch (s)
							{
								// Values 12 and 13 set the audio-alarm button's tag and image to
								// OFF and ON respectively. Values 10 and 11 do the same for
								// btnLimit, with ON and OFF. While HasMonitorStart is true, the
								// buttons are left untouched and only the message is set.
								case 12:
						        	if(!HasMonitorStart)
								    {
								    	UiMethod.SetControlTag(btnAudioAlarm, "OFF");
								        UiMethod.SetControlBackImg(this.btnAudioAlarm, global::Properties.Resources.OFF);
								    }
								    msg=LanguagePack.GetLanguageText((double)59, null, null);
						        	break;
								case 13:	
								    if(!HasMonitorStart)
								    {
								    	UiMethod.SetControlTag(btnAudioAlarm, "ON");
								        UiMethod.SetControlBackImg(this.btnAudioAlarm, global::Properties.Resources.ON);
								    }
						        	msg=LanguagePack.GetLanguageText((double)59, null, null);
						        	break;
						        // These values only pick a message: no control is changed for
						        // them.
						        case 4:
								case 5:	
						        	msg=LanguagePack.GetLanguageText((double)178, "设置成功", null);
						        	break;
								case 6:	
						        	msg=LanguagePack.GetLanguageText((double)59, null, null);
						        	break;
								case 7:		
						        	msg=LanguagePack.GetLanguageText((double)59, null, null);
						        	break;
								case 8:	
						        	msg=LanguagePack.GetLanguageText((double)178, "充电限流设置成功", null);
						        	break;
						        case 9:	
						        	msg=LanguagePack.GetLanguageText((double)178, "设置成功", null);
						        	break;
						        case 10:	
						        	if(!HasMonitorStart)
								    {
								    	UiMethod.SetControlTag(btnLimit, "ON");
								        UiMethod.SetControlBackImg(this.btnLimit, global::Properties.Resources.ON);
								    }
						        	msg=LanguagePack.GetLanguageText((double)59, null, null);
						        	break;
						        case 11:	
						        	if(!HasMonitorStart)
								    {
								    	UiMethod.SetControlTag(btnLimit, "OFF");
								        UiMethod.SetControlBackImg(this.btnLimit, global::Properties.Resources.OFF);
								    } 
						        	msg=LanguagePack.GetLanguageText((double)59, null, null);
						        	break;
						        // Any value not listed above still counts as a successful
						        // operation.
						        default:	msg=LanguagePack.GetLanguageText((double)59, "操作成功", null);	
						        	break;
							}	
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_CHARGE_MOSTAG:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							// The first payload byte is a flag byte, and only bit 1 (mask 0x02) is
							// tested here. For example, 0x06 has bit 1 set, so the charge-MOS
							// button is switched to ON.
							byte cmosTag = byte.Parse(System.Text.Encoding.ASCII.GetString(entity.Data, 13, 2), System.Globalization.NumberStyles.HexNumber);
							if ((cmosTag & (1 << 1)) == (1 << 1)) //通讯查询充放电MOS受控标志
							{
								if(!HasMonitorStart)
							    {
							    	UiMethod.SetControlTag(btnCharMos, "ON");
							        UiMethod.SetControlBackImg(this.btnCharMos, global::Properties.Resources.ON);
							    }
							    msg=LanguagePack.GetLanguageText((double)59, null, null);
							}
							else
							{
								if(!HasMonitorStart)
							    {
							    	UiMethod.SetControlTag(btnCharMos, "OFF");
							        UiMethod.SetControlBackImg(this.btnCharMos, global::Properties.Resources.OFF);
							    }
							    msg=LanguagePack.GetLanguageText((double)59, null, null);
							}
							
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_DISCHARGE_MOSTAG:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							// This handler tests bit 2 (mask 0x04) of the same kind of flag byte.
							// A value of 0x02 therefore shows the discharge-MOS button as OFF.
							byte dischargeMostag = byte.Parse(System.Text.Encoding.ASCII.GetString(entity.Data, 13, 2), System.Globalization.NumberStyles.HexNumber);
							if ((dischargeMostag & (1 << 2)) == (1 << 2))
							{
								if(!HasMonitorStart)
							    {
							        UiMethod.SetControlBackImg(btnDisCharMos, global::Properties.Resources.ON);
							        UiMethod.SetControlTag(btnDisCharMos,"ON");
							    }
							    msg=LanguagePack.GetLanguageText((double)59, null, null);
							}
							else
							{
							    if(!HasMonitorStart)
							    {
							        UiMethod.SetControlBackImg(btnDisCharMos, global::Properties.Resources.OFF);
							        UiMethod.SetControlTag(btnDisCharMos,"OFF");
							    }
							    msg=LanguagePack.GetLanguageText((double)59, null, null);
							}
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_OPEN_ALGORITHM:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// While monitoring is running, OpenOrClosePort(false, true) is queued
							// on the thread pool. The handler therefore returns without waiting
							// for the port change.
							if(HasMonitorStart)
							{
								ThreadPool.QueueUserWorkItem(new WaitCallback(e=>{OpenOrClosePort(false,true);}));
							}
							// The message text is set whether or not monitoring was active. A
							// successful response is always reported as an operation success.
							Thread.Sleep(1);
							msg = LanguagePack.GetLanguageText((double)59, null, null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					#endregion

					#region 设置
					case (byte)EnumObj.CmdCode.IVEK_STORE_DATA_CONTROL_REPORT:		
					case (byte)EnumObj.CmdCode.IVEK_SET_VOLTAGE_ADJUST:			
					case (byte)EnumObj.CmdCode.IVEK_SET_CURRENT_ADJUST:
					case (byte)EnumObj.CmdCode.IVEK_SET_TEMPERATURE_ADJUST:
					case (byte)EnumObj.CmdCode.IVEK_SET_GMI_SET_PORT: //通讯口CAN
					case (byte)EnumObj.CmdCode.IVEK_SET_DOWNGUARD_CODE:
						// The write commands in this group return no payload. The result rests
						// only on the status code.
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)178, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_CLEAR_SCREEN_DATA:   //清屏
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)59, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;
					#endregion

					#region 调试
					case (byte)EnumObj.CmdCode.IVEK_VOLTAGE_REFERENCE_CALIBRATION:   //电压基准校准
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)41, "电压基准校准成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_CURRENT_CALIBRATION:   //电流校准
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)41, "校准成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_CLEAR_CURRENT_DEVIATION:			//清除电流偏置
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)59, "操作成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_VOLTAGE_CVoltCalibration:   //电压校准
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)41, "校准成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_TEMPERATURE_MEASURE_CALIBRATION:	//温度采样值校准
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)59, "操作成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_TEMPERATURE_SAMPLE_CALIBRATION:   //温度校准
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)41, "校准成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_BMSCANCALIBUSRATION:   //can总线校准
					case (byte)EnumObj.CmdCode.IVEK_SOCSET:   //SOC校准
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)59, "操作成功", null) : GetMsgByRtn(commErroCode);
						break;
					#endregion

					#region 信息设置
					case (byte)EnumObj.CmdCode.IVEK_SET_BMS_TIME:    //校准时间
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// The time payload is decoded again from the frame, using the same
							// offsets as buff. It must hold at least 6 bytes, or timeBuff[5]
							// throws into the catch.
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] timeBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								timeBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							// The first byte is added to 2000 to form the year. The other five
							// bytes are padded to two digits, so 7 becomes "07". The result is in
							// the form yyyy-MM-dd HH:mm:ss.
							string BmsTimestr=((timeBuff[0] + 2000) + "-" + timeBuff[1].ToString().PadLeft(2, '0') + "-" + timeBuff[2].ToString().PadLeft(2, '0') + " " + timeBuff[3].ToString().PadLeft(2, '0') + ":" + timeBuff[4].ToString().PadLeft(2, '0') + ":" + timeBuff[5].ToString().PadLeft(2, '0'));
							UiMethod.SetControlText(this.label182, BmsTimestr);
							// The formatted string is also kept in BmsTimeStr, so other parts of
							// the form can read the last device time without parsing the label.
							this.BmsTimeStr=BmsTimestr;
							msg = LanguagePack.GetLanguageText((double)541, "", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_BMS_TIME:    //校准时间 (4字节)
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							// The label shows CmdTime from _serialPortFrmInfo, not a value decoded
							// from this response. The payload is not read here at all.
							UiMethod.SetControlText(this.label182, _serialPortFrmInfo.CmdTime.ToString("yyyy-MM-dd HH:mm:ss"));
						}
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)178, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;        
					case (byte)EnumObj.CmdCode.IVEK_SET_WAKEUP_VOLT:    //设置唤醒启动电压
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)178, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_BASEINFO:   //写BMS基本信息参数 (7个参数)
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							// Each successful write in a multi-step parameter batch advances the
							// shared counter. The message then shows progress as finished/total,
							// for example "3/12". A failure does not advance the counter.
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_CAPACITY_PARA:						//设置标称容量
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							this._paramsFinishedCount++;
							msg = LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case 189:
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)178, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_BMS_ID_NUMBER:   //读取BMS编号
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// When IsAutoClearInput is set, the scan input box is emptied as soon
							// as the device acknowledges the write.
							if (this.IsAutoClearInput)
							{
								UiMethod.SetControlText(this.txtBarcode, "");
							}
							// The barcode comes from _serialPortFrmInfo.Msg as it stood before
							// this response. The final block later overwrites Msg with msg, so it
							// has to be read here, before that happens.
							string snBarcode = this._serialPortFrmInfo.Msg;
							if (!string.IsNullOrEmpty(snBarcode))
							{
								AllaZo db = new AllaZo(null);
								string versionStr = UiMethod.GetControlText(this.lblVersion);
								// A non-empty barcode is stored through a new AllaZo instance,
								// together with the text currently in lblVersion and the BMS
								// serial-number type. An empty Msg stores nothing.
								db.AddSn(snBarcode, versionStr, ZenriRen.EnumObj.SN_Type.BMS);
							}
							msg = LanguagePack.GetLanguageText((double)59, "操作成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_BMS_ID_NUMBER:   //工作编号设置 
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							if (this.IsAutoClearInput)
							{
								UiMethod.SetControlText(this.txtPksn, "");
							}
							// Same flow as the BMS number above. The difference is that txtPksn is
							// cleared and the record is stored with the PACK serial-number type.
							string snPackBarcode = this._serialPortFrmInfo.Msg;
							if (!string.IsNullOrEmpty(snPackBarcode))
							{
								AllaZo db = new AllaZo(null);
								string versionStr = UiMethod.GetControlText(this.lblVersion);
								db.AddSn(snPackBarcode, versionStr, ZenriRen.EnumObj.SN_Type.PACK);
							}
							msg = LanguagePack.GetLanguageText((double)59, "操作成功", null); 
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_BMS_CAPVOLTCURR:   //读取电池总电压，总电流 (4字节)
						// A successful response here only produces a text message. The payload
						// values are not shown by this method.
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)553, null, null) : GetMsgByRtn(commErroCode);
						break;

					case (byte)EnumObj.CmdCode.IVEK_INQURY_BATTERY_TYPE:   //读取电池类型
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)178, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_DETAILED_ALARMHIS:   //读取各详细报警历史次数
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] hisBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								hisBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_CLEAR_DETAILED_ALARMHIS:   //清空详细历史报警次数
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)178, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;
					case 186:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] sampleBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								sampleBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case 187:
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)178, "设置成功", null) : GetMsgByRtn(commErroCode);
						break;
					case 188:   //查询累积信息
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] sampleBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								sampleBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							msg = LanguagePack.GetLanguageText((double)541, "读取成功", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
							LanguagePack.GetLanguageText((double)566, "", lblVoltCell8);
						}
						break;
					case 255:
						msg = commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)59, "操作成功", null) : GetMsgByRtn(commErroCode);
						break;
					#endregion

					#region 参数设置
					// Handles a write step of a parameter batch by command code alone. It follows
					// the same counting rule as the named write cases.
					case 181:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_PRO_PARAMETER:						//设备保护参数
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_PRO_PARAMETER:					//查询设备保护参数
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// The payload is decoded again from the frame, giving the same bytes
							// as buff. The fields read below need 8 bytes: 1 + 2 + 2 + 2 + 1.
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// Any non-zero first byte counts as enabled and ticks the matching
							// check box.
							bool a1=curBuff[index++]!=0;
							UiMethod.SetCheckBoxChecked(this.checkBox1, a1);
							ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							// Each 16-bit value is divided by 1000 and shown with two decimals.
							// For example, 0x0E 0x42 is 3650, which is shown as "3.65".
							SetParamComboBox(this.parameterText_1, ((double)a2 / 1000).ToString("f2"));
							ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_2, ((double)a3 / 1000).ToString("f2"));
							ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_3, ((double)a4 / 1000).ToString("f2"));
							byte a5 = curBuff[index++];
							// The last byte is multiplied by 100, so 5 is shown as "500".
							SetParamComboBox(this.parameterText_4, (a5 * 100).ToString());
							this._paramsFinishedCount++;
							// Read responses in a batch count toward the same finished/total
							// progress as writes, but they use text 586 instead of 584.
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_RETRIEVE_PARA:    						//设置从保
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_RETRIEVE_PARA:					//查询从保
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// Same 8-byte layout and scaling as the protection-parameter read, but
							// the values go to the second block of check box and parameter fields.
							bool a1 = curBuff[index++] != 0;
							UiMethod.SetCheckBoxChecked(this.checkBox3, a1);
							ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_9, ((double)a2 / 1000).ToString("f2"));
							ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_10, ((double)a3 / 1000).ToString("f2"));
							ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_11, ((double)a4 / 1000).ToString("f2"));
							byte a5 = curBuff[index++];
							SetParamComboBox(this.parameterText_12, (a5 * 100).ToString());
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_RISE_PARA:							//设置回升
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_RISE_PARA:						//查询回升
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// Same 8-byte layout again, here filling checkBox2 and parameterText_5
							// to parameterText_8.
							bool a1 = curBuff[index++] != 0;
							UiMethod.SetCheckBoxChecked(this.checkBox2, a1);
							ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_5, ((double)a2 / 1000).ToString("f2"));
							ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_6, ((double)a3 / 1000).ToString("f2"));
							ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_7, ((double)a4 / 1000).ToString("f2"));
							byte a5 = curBuff[index++];
							SetParamComboBox(this.parameterText_8, (a5 * 100).ToString());
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case 214:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case 215:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// Same layout once more, filling checkBox4 and parameterText_13 to
							// parameterText_16.
							bool a1 = curBuff[index++] != 0;
							UiMethod.SetCheckBoxChecked(this.checkBox4, a1);
							ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_13, ((double)a2 / 1000).ToString("f2"));
							ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_14, ((double)a3 / 1000).ToString("f2"));
							ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_15, ((double)a4 / 1000).ToString("f2"));
							byte a5 = curBuff[index++];
							SetParamComboBox(this.parameterText_16, (a5 * 100).ToString());
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_RELEASE_PARA:						//设置解除
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_RELEASE_PARA:					//查询解除
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							bool a1 = curBuff[index++] != 0;
							UiMethod.SetCheckBoxChecked(this.checkBox8, a1);
							// The two 16-bit values here are shown unscaled, as plain integers.
							// msg is borrowed to hold each string and is then replaced by the
							// progress text a few lines below. The layout is 1 + 2 + 2 + 1 = 6
							// bytes.
							msg = ((ushort)((curBuff[index++] << 8) + curBuff[index++])).ToString();
							SetParamComboBox(this.parameterText_17, msg);
							msg = ((ushort)((curBuff[index++] << 8) + curBuff[index++])).ToString();
							SetParamComboBox(this.parameterText_18, msg);
							byte a5 = curBuff[index++];
							SetParamComboBox(this.parameterText_19, (a5 * 100).ToString());
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_DIFFVOLT_PARA:						//设置压差
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_DIFFVOLT_PARA:					//查询压差
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							bool a1 = curBuff[index++] != 0;
							UiMethod.SetCheckBoxChecked(this.checkBox7, a1);
							// The value is cast to short, so words of 0x8000 and above come out
							// negative. Math.Abs then shows only the magnitude: 0xFF38 gives -200,
							// which is shown as "200". A value of exactly 0x8000 makes Math.Abs
							// throw OverflowException, which goes to the outer catch.
							short a2 = (short)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_20, Math.Abs(a2) + "");
							short a3 = (short)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_21, Math.Abs(a3) + "");
							byte a5 = curBuff[index++];
							SetParamComboBox(this.parameterText_22, (a5 * 100).ToString());
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_SOC_PARA:							//设置SOC参数
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case 222:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_RCHARG_ENABLE:						//设置可充电标志参数
						// The invalid-data status is counted as a finished step just like CCC_OK,
						// so the batch progress keeps moving past it.
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK || commErroCode == (byte)EnumObj.CommErroCode.CCC_INVALID_DATA) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
							// commErroCode is replaced with 0 before the final block compares it
							// with CCC_OK to choose the reported status.
							commErroCode = 0;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_TEMPERATURE_PARA:
						// This handler switches on the status code rather than testing only for
						// OK, so that the invalid-data reply can take its own path.
						switch (commErroCode)
						{
							case (byte)EnumObj.CommErroCode.CCC_OK:
								{
									string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
									byte[] curBuff = new byte[buffStr.Length / 2];
									for (int i = 0; i < buffStr.Length / 2; i++)
									{
										curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
									}
									int index = 0;
									bool a1 = curBuff[index++] != 0;
									UiMethod.SetCheckBoxChecked(this.checkBox9, a1);
									ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
									// Integer division drops the last digit before 273 is
									// subtracted. For example, 2981 becomes 298 and then 25. A raw
									// value below 2730 gives a negative result.
									SetParamComboBox(this.parameterText_44, ((a2 / 10) - 273) + "");
									ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
									SetParamComboBox(this.parameterText_45, ((a3 / 10) - 273) + "");
						
									ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
									SetParamComboBox(this.parameterText_46, ((a4 / 10) - 273) + "");
									this._paramsFinishedCount++;
									msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
								}
								break;
							// An invalid-data reply counts as a completed step and shows the skip
							// text in the progress message. commErroCode is then reset to 0, as in
							// the charge-enable case.
							case (byte)EnumObj.CommErroCode.CCC_INVALID_DATA:
								this._paramsFinishedCount++;
								msg =LanguagePack.GetLanguageText((double)587.1, "MOS及环境参数 该组数据不存在，跳过", null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
								commErroCode = 0;
								break;
							default:
								msg = GetMsgByRtn(commErroCode);
								break;
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_SOCDIFFVOLT_PARA:						//设置回升
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_SOCDIFFVOLT_PARA:						//查询回升
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// One signed word comes first, shown as its magnitude, followed by one
							// byte multiplied by 25, so 4 is shown as "100". This payload is 3
							// bytes long.
							short a2 = (short)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_23, Math.Abs(a2) + "");
							byte a5 = curBuff[index++];
							SetParamComboBox(this.parameterText_24, (a5 * 25).ToString());
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_SOCRISE_PARA:						//设置SOC回升
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_SOCRISE_PARA:					//查询SOC回升
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							byte a5 = curBuff[index++];
							// Only one byte is read, multiplied by 25 as above.
							SetParamComboBox(this.parameterText_25, (a5 * 25).ToString());
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_BMSINDEX:							//设置BMS DI/DO保存
						// Invalid-data is counted toward progress here as well. Unlike the
						// charge-enable case, the code is not reset to 0.
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK || commErroCode == (byte)EnumObj.CommErroCode.CCC_INVALID_DATA) 
						{ 
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)584, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_CECSENSOR_TEMP_1:
						// The cases below belong to this inner switch on commErroCode, even though
						// their indentation matches the outer cases.
						switch (commErroCode)
						{
							case (byte)EnumObj.CommErroCode.CCC_OK:
							{
								// The payload has one flag byte and then six 16-bit temperature
								// words, 13 bytes in total. Each word uses the same divide-by-10,
								// minus-273 conversion.
								string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
								byte[] curBuff = new byte[buffStr.Length / 2];
								for (int i = 0; i < buffStr.Length / 2; i++)
								{
									curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
								}
								int index = 0;
								bool a1 = curBuff[index++] != 0;
								UiMethod.SetCheckBoxChecked(this.checkBox10, a1);
								ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
								SetParamComboBox(this.parameterText_47, ((a2 / 10) - 273) + "");
								ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
								SetParamComboBox(this.parameterText_48, ((a3 / 10) - 273) + "");
								ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
								SetParamComboBox(this.parameterText_49, ((a4 / 10) - 273) + "");
								ushort a5 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
								SetParamComboBox(this.parameterText_50, ((a5 / 10) - 273) + "");
								ushort a6 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
								SetParamComboBox(this.parameterText_51, ((a6 / 10) - 273) + "");
								ushort a7 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
								SetParamComboBox(this.parameterText_52, ((a7 / 10) - 273) + "");
								this._paramsFinishedCount++;
								msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
							}
						break;
					// This is the inner case for an invalid-data status: the step is counted and
					// the skip text is shown.
					case (byte)EnumObj.CommErroCode.CCC_INVALID_DATA:
						this._paramsFinishedCount++;
						msg =LanguagePack.GetLanguageText((double)587.3, "环境温度参数 该组数据不存在，跳过", null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						// Blocks the thread that is handling this response for one second before
						// the method goes on to its final block.
						Thread.Sleep(1000);
						break;
					// For any other status, the GetMsgByRtn text is set and WaitingShow is also
					// called with the Ok image and text 587.2.
					default:
						msg = GetMsgByRtn(commErroCode);
						this.WaitingShow(EnumObj.ImgType.Ok, LanguagePack.GetLanguageText((double)587.2, null, null));
						break;
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SET_PASSWORD:							//设置密码保存
						// The status is set to Success before the lock block runs. The final block
						// then finds it no longer Reqesting, so it neither writes Msg nor
						// recomputes the status. The outcome is shown only in the message box.
						_serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							// The dialog is kept in frmDialog, and the form is reactivated
							// afterwards so that keyboard focus returns to it.
							frmDialog = UiMethod.MessageBox(this, LanguagePack.GetLanguageText((double)59, "操作成功", null));
							this.Activate();
						}
						else
						{
							frmDialog = UiMethod.MessageBox(this, LanguagePack.GetLanguageText((double)202, "操作失败", null));
							this.Activate();
						}
						break;
					case 233:
						// Same early Success marking as the password case. The dialog shows text
						// 586 on OK and text 187 otherwise.
						_serialPortFrmInfo.ReqestStatus = ZenriRen.EnumObj.RequestResult.Success;
						// The empty catch swallows any failure to show the dialog. The request has
						// already been marked Success either way.
						try
						{
							frmDialog = UiMethod.MessageBox(this, commErroCode == (byte)EnumObj.CommErroCode.CCC_OK ? LanguagePack.GetLanguageText((double)586, null, null) : LanguagePack.GetLanguageText((double)187, null, null));
							this.Activate();
						}
						catch
						{
						}
						break;
					case 182:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// The payload is two 16-bit words: the first is divided by 1000 and
							// shown with two decimals, the second is shown unscaled. Cases 160 and
							// 175 use the same layout for other fields.
							ushort a1 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_26, ((double)a1 / 1000).ToString("f2"));
							string a2 = ((ushort)((curBuff[index++] << 8) + curBuff[index++])).ToString();
							SetParamComboBox(this.parameterText_27, a2);
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case 160:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							ushort a1 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_28, ((double)a1 / 1000).ToString("f2"));
							string a2 = ((ushort)((curBuff[index++] << 8) + curBuff[index++])).ToString();
							SetParamComboBox(this.parameterText_29, a2);
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case 175:
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							ushort a1 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_30, ((double)a1 / 1000).ToString("f2"));
							string a2 = ((ushort)((curBuff[index++] << 8) + curBuff[index++])).ToString();
							SetParamComboBox(this.parameterText_31, a2);
							// An optional fifth byte is read only when the payload is longer than
							// 4 bytes. A 4-byte reply therefore leaves parameterText_53 unchanged.
							if (index < curBuff.Length)
							{
								byte a3 = curBuff[index++];
								SetParamComboBox(this.parameterText_53, a3.ToString());
							}
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_PASSWORD_OPEN:							//查询密码启动标志
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// One flag byte followed by six 16-bit temperature words, using the
							// same conversion as the sensor-temperature read above.
							bool a1 = curBuff[index++] != 0;
							UiMethod.SetCheckBoxChecked(this.checkBox5, a1);
							ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_32, ((a2 / 10) - 273) + "");
							ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_33, ((a3 / 10) - 273) + "");
							ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_34, ((a4 / 10) - 273) + "");
							ushort a5 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_35, ((a5 / 10) - 273) + "");
							ushort a6 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_36, ((a6 / 10) - 273) + "");
							ushort a7 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_37, ((a7 / 10) - 273) + "");
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_INQURY_PASSWORD_ROOT:							//查询密码ROOT密码
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							string buffStr = Encoding.ASCII.GetString(entity.Data, 13, entity.Data.Length - 18);
							byte[] curBuff = new byte[buffStr.Length / 2];
							for (int i = 0; i < buffStr.Length / 2; i++)
							{
								curBuff[i] = byte.Parse(buffStr.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
							}
							int index = 0;
							// Same 13-byte temperature layout, filling checkBox6 and
							// parameterText_38 to parameterText_43.
							bool a1 = curBuff[index++] != 0;
							UiMethod.SetCheckBoxChecked(this.checkBox6, a1);
							ushort a2 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_38, ((a2 / 10) - 273) + "");
							ushort a3 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_39, ((a3 / 10) - 273) + "");
							ushort a4 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_40, ((a4 / 10) - 273) + "");
							ushort a5 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_41, ((a5 / 10) - 273) + "");
							ushort a6 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_42, ((a6 / 10) - 273) + "");
							ushort a7 = (ushort)((curBuff[index++] << 8) + curBuff[index++]);
							SetParamComboBox(this.parameterText_43, ((a7 / 10) - 273) + "");
							this._paramsFinishedCount++;
							msg =LanguagePack.GetLanguageText((double)586, null, null) + this._paramsFinishedCount + "/" + this._paramsTotalCount;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_READ_NET_INFO:   //读取网口参数
						byte[] buffRead = null;
						// This handler does not use buff. It converts the whole frame with
						// Ascii2Hex and starts reading at index 7 of that result.
						buffRead = this.Ascii2Hex(entity.Data);
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK) 
						{ 
							int index = 7;
							int svalue = (buffRead[index++] << 8) + buffRead[index++]; //充电效率低报警
							// Each word is multiplied by 10 for display, so a word of 25 is shown
							// as "250".
							UiMethod.SetControlText(this.textBox71,(svalue*10) + "");
							svalue = (buffRead[index++] << 8) + buffRead[index++]; //充电效率低恢复
							UiMethod.SetControlText(this.textBox70,(svalue * 10) + "");
							svalue = (buffRead[index++] << 8) + buffRead[index++]; //放电效率低报警
							UiMethod.SetControlText(this.textBox8, (svalue * 10) + "");
							msg = LanguagePack.GetLanguageText((double)586, "读取参数完成。", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					case (byte)EnumObj.CmdCode.IVEK_SETNETIP:   //设置网口参数
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							int index = 0;
							// The first four payload bytes go into the four IP boxes in order. The
							// next two form the big-endian port number: 0x1F 0x90 gives 8080.
							UiMethod.SetControlText(this.txtip1,""+buff[index++]);
							UiMethod.SetControlText(this.txtip2,""+buff[index++]);
							UiMethod.SetControlText(this.txtip3,""+buff[index++]);
							UiMethod.SetControlText(this.txtip4,""+buff[index++]);
							int svalue = (buff[index++] << 8) + buff[index++];
							UiMethod.SetControlText(this.txtPort,""+svalue);
							msg = LanguagePack.GetLanguageText((double)586, "读取参数完成。", null);
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					#endregion
					#region Version
					case (byte)EnumObj.CmdCode.IVEK_INQURY_ACCUR:   //蓄电池充电电流率
						byte[] buffAccur = null;
						// Like the network-info read, this handler works on Ascii2Hex of the whole
						// frame and reads one big-endian word at index 7. It also appends the raw
						// value to the message, for example "Value=120".
						buffAccur = this.Ascii2Hex(entity.Data);
						if (commErroCode == (byte)EnumObj.CommErroCode.CCC_OK)
						{
							int index = 7;
							int value = (buffAccur[index++] << 8) + buffAccur[index++]; //充电效率低报警
							SetParamComboBox(this.cmbxStartCurrent, value + "");
							msg = LanguagePack.GetLanguageText((double)586, "读取参数完成。", null)+"Value="+value;
						}
						else
						{
							msg = GetMsgByRtn(commErroCode);
						}
						break;
					#endregion
					// Unknown commands change no control, and msg stays empty.
					default:
						break;
				}
				// Msg and ReqestStatus are checked and written together under RecStatusLock, so the
				// waiting side never reads one without the other.
				lock (ZenriRen.CommonMethod.RecStatusLock)
				{
					// Only a request that is still waiting and was started manually gets its
					// result written. Requests already resolved, such as the early Success of the
					// password cases, are left alone.
					if (_serialPortFrmInfo.OperationType == ZenriRen.EnumObj.OperationType.Manual && _serialPortFrmInfo.ReqestStatus == ZenriRen.EnumObj.RequestResult.Reqesting)
					{
						_serialPortFrmInfo.Msg = msg;
						// The status is derived from commErroCode as it stands after the switch,
						// so the branches above that reset it to 0 change the reported outcome.
						_serialPortFrmInfo.ReqestStatus = commErroCode == (int)ZenriRen.EnumObj.CommErroCode.CCC_OK ? ZenriRen.EnumObj.RequestResult.Success : ZenriRen.EnumObj.RequestResult.Failed;
					}
				}
			}
			catch (Exception ex)
			{
				// After an exception only the log is written. Msg and ReqestStatus keep their
				// previous values, so a pending request stays in Reqesting.
				_log.WriteErrorLog(ex.Message, ex);
			}

		}
    }
}
