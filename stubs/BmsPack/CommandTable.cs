// Command table of the stand-in battery-pack BMS (for trying the program without hardware): the ONE
// place that says which CID2 byte does which job, and which 0x99 control code does what, with the
// bytes of the program's enums (ControlCode, DataItemType, BmsCommandId, NotificationInfo,
// RequestCmdNo). The handlers are in Handlers.cs.
using System;
using System.Collections.Generic;

namespace BmsPack
{
    public sealed class Command
    {
        public readonly string Job;
        public readonly Func<Ctx, Reply> Run;
        public Command(string job, Func<Ctx, Reply> run) { Job = job; Run = run; }
    }

    public sealed class Control
    {
        public readonly string Job;
        public readonly Action<Pack> Apply;
        public Control(string job, Action<Pack> apply) { Job = job; Apply = apply; }
    }

    public static class CommandTable
    {
        /// <summary>0x99 code base for "select CAN protocol bit n" (code = 0x20 + n): Analysis_Manual_A
        /// counts 0x99 codes 33..42 (0x21..0x2A) as success, and the 0x21 reply of protocols
        /// without masks carries 0x20 + index.</summary>
        public const byte CanControlBase = 0x20;

        /// <summary>INFO[0] of 0x23 (BmsCommandId.SetCanProtocol) is DataItemType.CanInverter_SetProtocol
        /// + BitIndex (Form1.6.cs Button8_Click_1).</summary>
        public const byte CanSetBase = 0x00;

        static Command Read(ParamGroup g, string enumName) =>
            new Command("read " + g.Title + " (" + enumName + ")", c => Handlers.ReadGroup(c, g));

        static Command Write(ParamGroup g, string enumName) =>
            new Command("write " + g.Title + " (" + enumName + ")", c => Handlers.WriteGroup(c, g));

        public static readonly Dictionary<byte, Command> Commands = new Dictionary<byte, Command>
        {
            // ---- monitoring (Form1.4.cs MonitorSend, parsed by Form1.2.cs Analysis_Monitor) ----
            [0x00] = new Command("protocol code, ASCII (RequestCmdNo.GetProtocolVersion; MonitorSend case 0x00)", Handlers.ProtocolCode),
            [0x4F] = new Command("protocol code, same as 0x00 (the usual ~-protocol byte for it)", Handlers.ProtocolCode),
            [0x90] = new Command("pack count + pack addresses (RequestCmdNo.GetPackTotalCount; manual: DataItemType.PowerManage_SupportGet = ControlCode_Read_CellCount -> textBox16)", Handlers.PackCount),
            [0x91] = new Command("set the count 0x90 reports, 1 byte 1..15 (DataItemType.PowerManage_Set; ack read as ControlCode_Chargdischarg)", Handlers.SetPackCount),
            [0xC1] = new Command("software version, ASCII (RequestCmdNo.GetSoftwareVersion)", Handlers.SoftwareVersion),
            [0xC2] = new Command("BMS serial (20 bytes) + pack serial (RequestCmdNo.GetSN)", Handlers.SerialNumbers),
            [0x42] = new Command("analog values of the pack in INFO[0] (RequestCmdNo.GetPackAnalog)", Handlers.Analog),
            [0x44] = new Command("alarms/status of the pack in INFO[0] (RequestCmdNo.GetPackAlarm)", Handlers.Alarm),

            // ---- switches (Form1.5.cs/Form1.6.cs, parsed by Form1.3.cs Analysis_Manual_A) ----
            [0x99] = new Command("control code in INFO[0], see Controls; reply echoes the code (read as NotificationInfo)", Handlers.ControlCode),
            [0x9A] = new Command("charge MOS: INFO[0] 0 = on, 1 = off; reply [status3] (反馈一 = bit 0x02)", c => Handlers.Mos(c, charge: true)),
            [0x9B] = new Command("discharge MOS: INFO[0] 0 = on, 1 = off; reply [status3] (反馈三 = bit 0x04)", c => Handlers.Mos(c, charge: false)),
            [0x9C] = new Command("VER 25 (VelsaVex): restore factory settings; VER 00 (telreZo BtnSleep): sleep, both MOS off", Handlers.RestoreOrSleep),
            [0x9F] = new Command("test mode: INFO[0] stored, echoed", Handlers.TestMode),
            [0xA5] = new Command("balance switch: INFO[0] stored, echoed (0 = balancing off)", Handlers.BalanceSwitch),
            [0xFF] = new Command("INFO [1]/[0]: address coding done/undone (status3 bit0); INFO of 20..40 bytes: write BMS + pack serials", Handlers.Serial),

            // ---- clock, log times, cell count, capacity (Form1.5.cs, parsed by Analysis_Manual_B) ----
            [0xB1] = new Command("read BMS clock, 6 bytes YY MM DD hh mm ss (ControlCode_SetandGet_Time)", c => Handlers.ReadTime(c, p => p.Now)),
            [0xB2] = new Command("set BMS clock, 6 bytes (ControlCode_SetandGet_Time_Revise)", c => Handlers.WriteTime(c, (p, t) => p.ClockOffset = t - DateTime.Now)),
            [0xB4] = new Command("set cell count, 2 bytes big-endian (VelsaVex Button10, read with the set texts 551/552) or 1 byte (telreZo Button10), 1..32; reply echoes the count", Handlers.SetCellCount),
            [0xB7] = new Command("set record interval, 1 byte minutes (numericUpDown1)", Handlers.WriteInterval),
            [0xB8] = new Command("read record interval, 1 byte (ControlCode_SetandGet_SOC reads numericUpDown1)", Handlers.ReadInterval),
            [0xB9] = new Command("set log-with-clock time, 6 bytes (textBox11)", c => Handlers.WriteTime(c, (p, t) => p.LogClockTime = t)),
            [0xBA] = new Command("read log-with-clock time, 6 bytes (ControlCode_Logwiteclock -> textBox11)", c => Handlers.ReadTime(c, p => p.LogClockTime)),
            [0xBB] = new Command("set last-log time, 6 bytes (textBox12)", c => Handlers.WriteTime(c, (p, t) => p.LastLogTime = t)),
            [0xBC] = new Command("read last-log time, 6 bytes (ControlCode_Get_LastLog -> textBox12)", c => Handlers.ReadTime(c, p => p.LastLogTime)),
            [0xBD] = new Command("clear the accumulated counts (cycles); no INFO (telreZo's literal case 189 acks it)", Handlers.ClearCounts),
            [0xCF] = new Command("GPS status: QOS, status bits (0 fix, 1 SIM, 2 network, 3 TCP), info byte (telreZo, protocol TZ_V3.0)", Handlers.Gps),
            [0xA6] = new Command("read capacities: design, full, remaining, u16 each in 10 mAh (shown x10)", Handlers.Capacity),
            [0xBE] = new Command("set pack count, 1 byte 1..15 (the literal case 0xBE in Analysis_Manual_B)", Handlers.SetPackCount),
            [0xBF] = new Command("read pack count, 1 byte (ControlCode_Read_BatPackCount -> txtPackCount)", Handlers.ReadPackCount),
            [0xC6] = new Command("read IC version (20 bytes) + DSP version (10 bytes) (ControlCode_Ver_Read)", Handlers.Versions),
            [0xA1] = new Command("stored record: INFO = record index (2 bytes, 0 = oldest); past the last one RTN 06 (Form1.Storage.cs)", Handlers.StoredRecord),

            // ---- inverter protocol, power management, relay limit, SOC thresholds (Form1.6.cs) ----
            [0x21] = new Command("read CAN inverter protocol (DataItemType.CanInverter_Get = ControlCode_Read_InverterPrtParam_CAN)", Handlers.ReadCan),
            [0x22] = new Command("read RS485 inverter protocol (DataItemType.Inverter485_Get = ControlCode_Read_InverterPrtParam_RS485)", Handlers.ReadRs485),
            [0x23] = new Command("select CAN protocol: INFO[0] = CanSetBase + bit (BmsCommandId.SetCanProtocol; ack read as ControlCode_SetandGet_ChargingDischargingEndCode)", Handlers.SetCan),
            [0x24] = new Command("select RS485 protocol: INFO[0] = position in the supported list (BmsCommandId.Set485Protocol; ack read as ControlCode_SetandGet_FullTrigger)", Handlers.SetRs485),
            [0x60] = new Command("read relay limit voltage, u16 0.1 V (DataItemType.SetRelayLimitVoltage_Get = ControlCode_get_HeatTemprature)", Handlers.ReadRelayLimit),
            [0x61] = new Command("set relay limit voltage, u16 0.1 V, 0..10000 (DataItemType.SetRelayLimitVoltage_Set)", Handlers.WriteRelayLimit),
            [0x62] = new Command("read SOC thresholds, 7 bytes (DataItemType.SocSet_Get = ControlCode_get_SOCIndicationThreshold)", Handlers.ReadSocThresholds),
            [0x63] = new Command("set SOC thresholds, 7 bytes (DataItemType.SocSet_Set)", Handlers.WriteSocThresholds),

            // ---- parameter groups: read = the bytes of Button28_Click; write = read - 1 (and any
            //      read byte that carries INFO writes too). Names: ControlCode_* of Analysis_Manual_B.
            [0xD1] = Read(ParamGroups.CellHigh, "ControlCode_get_ChargeMOSProtectionParameter_R"),
            [0xD0] = Write(ParamGroups.CellHigh, "ControlCode_get_ChargeMOSProtectionParameter"),
            [0xD3] = Read(ParamGroups.CellLow, "ControlCode_get_DischargeMOSProtectionParameter_R"),
            [0xD2] = Write(ParamGroups.CellLow, "ControlCode_get_DischargeMOSProtectionParameter"),
            [0xD5] = Read(ParamGroups.ChargeCurrent, "ControlCode_get_ChargingOverCurrentProtectionParameter_R"),
            [0xD4] = Write(ParamGroups.ChargeCurrent, "ControlCode_get_ChargingOverCurrentProtectionParameter"),
            [0xD7] = Read(ParamGroups.DischargeCurrent, "ControlCode_get_DischargeOverCurrentProtectionParameter_R"),
            [0xD6] = Write(ParamGroups.DischargeCurrent, "ControlCode_get_DischargeOverCurrentProtectionParameter"),
            [0xD9] = Read(ParamGroups.TempHigh, "ControlCode_get_HighTemperatureProtectionParameter_R"),
            [0xD8] = Write(ParamGroups.TempHigh, "ControlCode_get_HighTemperatureProtectionParameter"),
            [0xDB] = Read(ParamGroups.TempLow, "ControlCode_get_LowTemperatureProtectionParameter_R"),
            [0xDA] = Write(ParamGroups.TempLow, "ControlCode_get_LowTemperatureProtectionParameter"),
            [0xDD] = Read(ParamGroups.SleepTemps, "ControlCode_get_SleepMOSAndEnvParameter"),
            [0xDC] = Write(ParamGroups.SleepTemps, "ControlCode_get_ChargingHighTemperatureProtectionParameter"),
            [0xDF] = Read(ParamGroups.ConditionTemps, "ControlCode_get_ConditionParameter"),
            [0xDE] = Write(ParamGroups.ConditionTemps, "ControlCode_get_ChargingLowTemperatureProtectionParameter"),
            [0xE1] = Read(ParamGroups.MosTemps, "ControlCode_get_MOSAndChargingProtectionParameter"),
            [0xE0] = Write(ParamGroups.MosTemps, "ControlCode_get_BasicParameter"),
            [0xE3] = Read(ParamGroups.ChargeRestore, "ControlCode_get_BatteryChargingRestoreDelayParameter_R"),
            [0xE2] = Write(ParamGroups.ChargeRestore, "ControlCode_get_BatteryChargingRestoreDelayParameter"),
            [0xE5] = Read(ParamGroups.ReleaseRestore, "ControlCode_get_ReleaseChargingRestoreDelayParameter_R"),
            [0xE4] = Write(ParamGroups.ReleaseRestore, "ControlCode_get_ReleaseChargingRestoreDelayParameter"),
            [0xE7] = Read(ParamGroups.EnvTemps, "ControlCode_get_ReleaseProtectionParameter_R"),
            [0xE6] = Write(ParamGroups.EnvTemps, "ControlCode_get_ReleaseMOSAndChargingProtectionParameter"),
            [0xE8] = Write(ParamGroups.EnvTemps, "ControlCode_get_ReleaseProtectionParameter"),
            [0xE9] = Write(ParamGroups.EnvTemps, "ControlCode_get_ReleaseProtectionParameter_W"),
            [0xB6] = Read(ParamGroups.Sleep, "ControlCode_get_SleepBasicParameter"),
            [0xB5] = Write(ParamGroups.Sleep, "write of 0xB6"),
            [0xA0] = Read(ParamGroups.CurrentDetect, "ControlCode_get_CurrentParameter; write = 0xA0 with INFO, 0x9F is test mode"),
            [0xAF] = Read(ParamGroups.DemandResponse, "ControlCode_get_DemandResponseParameter"),
            [0xAE] = Write(ParamGroups.DemandResponse, "write of 0xAF"),
        };

        /// <summary>Codes of command 0x99 (INFO[0]); the reply echoes the code as INFO[0], which
        /// Analysis_Manual_A reads as NotificationInfo. 0x20 + n selects CAN protocol bit n.</summary>
        public static readonly Dictionary<byte, Control> Controls = new Dictionary<byte, Control>
        {
            [0x06] = new Control("control 06 (Button11_Click), remembered only", p => { }),
            [0x07] = new Control("control 07, remembered only", p => { }),
            [0x08] = new Control("test/limit mode High (Button21_Click), remembered only", p => { }),
            [0x09] = new Control("test/limit mode Low (Button21_Click), remembered only", p => { }),
            [0x0A] = new Control("charge current limit on (Button6_Click): charge current capped at 5 A", p => p.CurrentLimit = true),
            [0x0B] = new Control("charge current limit off", p => p.CurrentLimit = false),
            [0x0C] = new Control("buzzer off: status4 bit0 cleared (button5 enabled)", p => p.Buzzer = false),
            [0x0D] = new Control("buzzer on (Button5_Click): status4 bit0 set (button5 disabled, button23 enabled)", p => p.Buzzer = true),
            [0x0E] = new Control("parallel mode on (BtnMultiOn_Click): status4 bit6 set", p => p.Parallel = true),
            [0x0F] = new Control("parallel mode off (BtnMultiOff_Click): status4 bit6 cleared", p => p.Parallel = false),
        };
    }
}
