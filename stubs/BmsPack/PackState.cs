// State of the stand-in battery-pack BMS (for trying the program without hardware): the packs with
// their cells, temperatures, current, capacities, switches, parameter groups, clock, settings and
// stored records, and the slow drift that keeps the program's screen alive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BmsPack
{
    /// <summary>What the protocol code decides about reply layouts (see Form1.2.cs and
    /// Form1.Cell_Manual_Rec.cs, where the program switches on BmsProtocolCode).</summary>
    public static class Protocol
    {
        /// <summary>The codes named by Form1's SurportProtocol_* constants (Form1.Init.cs gives them
        /// as e.g. "UN_V1.9"), with everything but letters and digits removed, so "UN_V1.9" and
        /// "UN_V1_9" pick the same layouts.</summary>
        static readonly string[] Listed =
        {
            "DDV10", "UNV11", "UNV12", "UNV13", "UNV14", "UNV15", "UNV16", "UNV17", "UNV18", "UNV19",
            "YYV10", "XZV10", "SPV10", "SPV11", "LGV10", "LGV11"
        };

        public static string Norm(string code) =>
            new string((code ?? "").Where(char.IsLetterOrDigit).Select(char.ToUpperInvariant).ToArray());

        /// <summary>True for the codes of Analysis_Manual_B's 0xA0 list: the second current
        /// detection field is then 4 bytes.</summary>
        public static bool IsListed(string code) => Listed.Contains(Norm(code));

        /// <summary>0x42 tail: SP_V1_0/SP_V1_1/XZ_V1_0 add two insulation resistances,
        /// UN_V1_6..UN_V1_9 add the load voltage, others (LG and default) add nothing.</summary>
        public static bool HasInsulation(string code) => new[] { "SPV10", "SPV11", "XZV10" }.Contains(Norm(code));
        public static bool HasLoadVoltage(string code) => new[] { "UNV16", "UNV17", "UNV18", "UNV19" }.Contains(Norm(code));

        /// <summary>telreZo.FrmMain's codes (TZ_V1.0 ...): 0x42 carries current in 10 mA and the
        /// total voltage in mV, the units its RealDataFormat scales.</summary>
        public static bool IsTelreZo(string code) => Norm(code).StartsWith("TZV");

        /// <summary>0x21/0x22 layout: LG and UN_V1_4..UN_V1_9/YY_V1_0 read enable + support mask +
        /// select mask; other protocols read one byte 0x20 + index.</summary>
        public static bool HasCanMasks(string code) =>
            new[] { "LGV10", "LGV11", "UNV14", "UNV15", "UNV16", "UNV17", "UNV18", "UNV19", "YYV10" }.Contains(Norm(code));
    }

    /// <summary>One stored history record (0xA1), a snapshot of a pack.</summary>
    public sealed class Record
    {
        public DateTime Time;
        public ushort[] Cells;
        public ushort[] TempsK10; // cell temperatures, then MOS, then environment
        public short Current10mA;
        public ushort Total10mV;
        public ushort Remain10mAh, Full10mAh;
        public byte Soc;
        public byte Status1, Status5, Status8;
        // Read only by the Modbus RTU mode's record window (Rtu.cs).
        public int Cycles;
        public byte Status2, Status9, SystemStatus;
    }

    public sealed class Pack
    {
        public const int MaxCells = 32;
        public const int CellTemps = 4;

        public readonly int Address;
        readonly Random _rng;

        // Cells: voltage = open-circuit voltage from SOC + IR drop + a fixed offset per cell + a
        // jitter of -1..+1 mV. The offsets are distinct multiples of 3 mV, so a jitter of at most
        // 1 mV can never tie two cells: there is always exactly one maximum and one minimum.
        public int CellCount;
        int[] _offset;
        int[] _jitter;

        public double CurrentA;          // + charge, - discharge
        double _targetA;
        public double RemainMah;
        public int DesignMah = 100000;
        /// <summary>Full capacity as written through the Modbus RTU mode (register 5); null: it
        /// follows the design capacity and the cycles.</summary>
        public double? FullMahSet;
        public int Cycles;
        double _throughputMah;
        /// <summary>Everything discharged since the pack was made (Modbus RTU registers 40..43).</summary>
        public double DischargedMah, DischargedMwh;

        public double[] TempC = new double[CellTemps];
        double[] _tempBase = new double[CellTemps];
        public double MosC, EnvC;
        double _mosBase, _envBase;
        public int InsulationPos = 2000, InsulationNeg = 2100;

        // Switches (0x9A/0x9B/0x99/0xFF/0xA5/0x9F).
        public bool ChargeMos = true, DischargeMos = true, Buzzer, Parallel, CurrentLimit, AddressCoded = true;
        public byte BalanceSwitch = 1;
        public byte TestMode;

        // Parameter groups, by ParamGroup.Key.
        public readonly Dictionary<string, long[]> Params = new Dictionary<string, long[]>();

        // Clock and log times (0xB1/0xB2, 0xB7..0xBC).
        public TimeSpan ClockOffset;
        public DateTime LogClockTime, LastLogTime;
        public byte RecordIntervalMin = 10;

        // Settings (0x21/0x22, 0x23/0x99 0x2n, 0x24, 0x60/0x61, 0x62/0x63).
        public bool CanEnabled = true, Rs485Enabled = true;
        public ushort CanSupport = 0x001F, Rs485Support = 0x0003;
        public int CanSelected = 1, Rs485Selected;
        public ushort RelayLimitDeciVolt = 560;
        public ushort SocCapacityHundred = 1000;     // shown x100 by the program
        public byte SocAccuracyPct = 5, SocDeviationPct = 3, SocVoltageAdjustPct = 5;
        public ushort SocVoltageHundred = 520;       // shown x100 by the program

        // GPS module (0xCF).
        public byte GpsQos = 24;
        public bool GpsFix = true, SimCard = true, NetworkActive = true, TcpConnected;

        // Identity (0xC1/0xC2/0xC6/0xFF).
        public string BmsSn, PackSn, Firmware = "V2.05", Hardware = "P16S100A", IcVersion, DspVersion = "D1.03";

        public readonly List<Record> Records = new List<Record>();
        DateTime _nextRecord;

        public Pack(int address, int cells, int seed)
        {
            Address = address;
            _rng = new Random(seed * 7919 + address);
            SetCellCount(cells);
            Cycles = 12 + 9 * address;
            RemainMah = FullMah * (0.45 + 0.04 * (address % 10));
            _targetA = CurrentA = (address % 2 == 0 ? 4.0 : -6.0);
            double[] bases = { 25.0, 25.6, 24.4, 26.1 };
            for (int i = 0; i < CellTemps; i++) TempC[i] = _tempBase[i] = bases[i] + 0.3 * address;
            MosC = _mosBase = 28.0 + 0.2 * address;
            EnvC = _envBase = 23.5;
            BmsSn = "BMS" + (20240000 + 101 * address).ToString() + "A" + address.ToString("00");
            PackSn = "PK16S100AH" + (5000 + address).ToString("00000");
            IcVersion = Hardware + "-" + Firmware;
            DischargedMah = Cycles * FullMah;
            DischargedMwh = DischargedMah * TotalMv() / 1000;
            FactoryReset();
            DateTime now = Now;
            LogClockTime = now.Date.AddHours(8);
            LastLogTime = now.AddMinutes(-3);
            _nextRecord = DateTime.Now.AddMinutes(RecordIntervalMin);
            // Older records: the same pack, going back one interval per record with a bit more
            // charge each step (it has been discharging).
            for (int k = 5; k >= 1; k--)
                Records.Add(Snapshot(now.AddMinutes(-k * RecordIntervalMin), 0.01 * k));
        }

        public void FactoryReset()
        {
            foreach (var g in ParamGroups.All) Params[g.Key] = g.Defaults();
            Buzzer = Parallel = CurrentLimit = false;
            BalanceSwitch = 1;
            RecordIntervalMin = 10;
            RelayLimitDeciVolt = 560;
        }

        public void SetCellCount(int n)
        {
            CellCount = n;
            _offset = Enumerable.Range(0, n).Select(k => 3 * k - 3 * (n - 1) / 2).OrderBy(_ => _rng.Next()).ToArray();
            _jitter = new int[n];
        }

        public DateTime Now => DateTime.Now + ClockOffset;
        public double FullMah => FullMahSet ?? DesignMah * (1.0 - 0.0002 * Cycles);
        public double Soc => Math.Max(0, Math.Min(1, RemainMah / FullMah));

        public ushort[] CellMv()
        {
            double ocv = 3150 + 200 * Soc + 0.8 * CurrentA;
            var v = new ushort[CellCount];
            for (int i = 0; i < CellCount; i++) v[i] = (ushort)Math.Round(ocv + _offset[i] + _jitter[i]);
            return v;
        }

        public int TotalMv() => CellMv().Sum(x => x);
        public static ushort K10(double celsius) => (ushort)Math.Round(2730 + 10 * celsius);
        public short CurrentDeci => (short)Math.Round(CurrentA * 10);

        long P(ParamGroup g, string name) => g.Value(Params[g.Key], name);
        bool On(ParamGroup g) => P(g, "enable") != 0;

        /// <summary>0x44 per-cell byte: 2 = above the cell-high alarm, 1 = below the cell-low alarm.</summary>
        public byte[] CellAlarms()
        {
            var g1 = ParamGroups.CellHigh; var g2 = ParamGroups.CellLow;
            return CellMv().Select(v => (byte)(On(g1) && v >= P(g1, "alarm") ? 2 : On(g2) && v <= P(g2, "alarm") ? 1 : 0)).ToArray();
        }

        /// <summary>0x44 temperature bytes: cell temperatures, then MOS, then environment.</summary>
        public byte[] TempAlarms()
        {
            var hi = ParamGroups.TempHigh; var lo = ParamGroups.TempLow;
            var list = TempC.Select(t => (byte)(On(hi) && t >= P(hi, "alarm") ? 2 : On(lo) && t <= P(lo, "alarm") ? 1 : 0)).ToList();
            var mos = ParamGroups.MosTemps; var env = ParamGroups.EnvTemps;
            list.Add((byte)(On(mos) && K10(MosC) >= P(mos, "alarm") ? 2 : 0));
            list.Add((byte)(On(env) && K10(EnvC) >= P(env, "highAlarm") ? 2 : On(env) && K10(EnvC) <= P(env, "lowAlarm") ? 1 : 0));
            return list.ToArray();
        }

        public byte ChargeCurrentAlarm => (byte)(On(ParamGroups.ChargeCurrent) && CurrentDeci > 0 && CurrentDeci >= P(ParamGroups.ChargeCurrent, "alarm") ? 2 : 0);
        public byte DischargeCurrentAlarm => (byte)(On(ParamGroups.DischargeCurrent) && CurrentDeci < 0 && -CurrentDeci >= P(ParamGroups.DischargeCurrent, "alarm") ? 2 : 0);

        public byte TotalVoltAlarm
        {
            get
            {
                int total = TotalMv();
                if (On(ParamGroups.CellHigh) && total >= CellCount * P(ParamGroups.CellHigh, "alarm")) return 2;
                if (On(ParamGroups.CellLow) && total <= CellCount * P(ParamGroups.CellLow, "alarm")) return 1;
                return 0;
            }
        }

        /// <summary>Status 1 (protection): bit0 cell over-voltage, bit1 cell under-voltage, bit2 total
        /// over-voltage, bit3 total under-voltage, bit4 charge over-current, bit5 discharge over-current.</summary>
        public byte Status1
        {
            get
            {
                var v = CellMv(); int total = v.Sum(x => x);
                var hi = ParamGroups.CellHigh; var lo = ParamGroups.CellLow;
                int s = 0;
                if (On(hi) && v.Any(x => x >= P(hi, "protect"))) s |= 0x01;
                if (On(lo) && v.Any(x => x <= P(lo, "protect"))) s |= 0x02;
                if (On(hi) && total >= CellCount * P(hi, "protect")) s |= 0x04;
                if (On(lo) && total <= CellCount * P(lo, "protect")) s |= 0x08;
                if (On(ParamGroups.ChargeCurrent) && CurrentDeci > 0 && CurrentDeci >= P(ParamGroups.ChargeCurrent, "protect")) s |= 0x10;
                if (On(ParamGroups.DischargeCurrent) && CurrentDeci < 0 && -CurrentDeci >= P(ParamGroups.DischargeCurrent, "protect")) s |= 0x20;
                return (byte)s;
            }
        }

        public byte Status2 => 0;

        /// <summary>Status 3 (indications): bit0 address coded, bit1 charge MOS on, bit2 discharge MOS on
        /// (the bits Form1 shows with LblAutoCode, label6/button2 and label7/button3).</summary>
        public byte Status3 => (byte)((AddressCoded ? 0x01 : 0) | (ChargeMos ? 0x02 : 0) | (DischargeMos ? 0x04 : 0));

        /// <summary>Status 4 (control): bit0 buzzer (button5/button23), bit6 parallel mode (BtnMultiOn/Off).</summary>
        public byte Status4 => (byte)((Buzzer ? 0x01 : 0) | (Parallel ? 0x40 : 0));

        public byte Status5 => 0;

        /// <summary>Status 8 (warnings): bit0 cell high, bit1 cell low, bit2 total high, bit3 total low,
        /// bit4 charge current, bit5 discharge current.</summary>
        public byte Status8
        {
            get
            {
                int s = 0;
                var cells = CellAlarms();
                if (cells.Contains((byte)2)) s |= 0x01;
                if (cells.Contains((byte)1)) s |= 0x02;
                byte tv = TotalVoltAlarm;
                if (tv == 2) s |= 0x04;
                if (tv == 1) s |= 0x08;
                if (ChargeCurrentAlarm != 0) s |= 0x10;
                if (DischargeCurrentAlarm != 0) s |= 0x20;
                return (byte)s;
            }
        }

        public byte Status9 => 0;

        /// <summary>System status byte of the Modbus RTU mode (register 11, high byte, as FrmMain's
        /// and Form1's ShowSystemStatus read it): bit0 charging, bit1 discharging, bit2 charge MOS
        /// on, bit3 discharge MOS on, bit4 current limit on; bit5 buzzer on (shown by neither
        /// window); bit6 (reverse connection) and bit7 (heater) stay 0.</summary>
        public byte SystemStatus =>
            (byte)((CurrentDeci > 0 ? 0x01 : 0) | (CurrentDeci < 0 ? 0x02 : 0) | (ChargeMos ? 0x04 : 0)
                   | (DischargeMos ? 0x08 : 0) | (CurrentLimit ? 0x10 : 0) | (Buzzer ? 0x20 : 0));

        /// <summary>Cells being balanced: only while charging with the balance switch (0xA5) on,
        /// those at least 10 mV above the lowest cell.</summary>
        public bool[] Balancing()
        {
            var v = CellMv();
            int min = v.Min(x => x);
            return v.Select(x => BalanceSwitch != 0 && CurrentA > 0.5 && x - min >= 10).ToArray();
        }

        public Record Snapshot(DateTime time, double socShift = 0)
        {
            double keep = RemainMah;
            RemainMah = Math.Min(FullMah, RemainMah + socShift * FullMah);
            var r = new Record
            {
                Time = time,
                Cells = CellMv(),
                TempsK10 = TempC.Select(K10).Concat(new[] { K10(MosC), K10(EnvC) }).ToArray(),
                Current10mA = (short)Math.Round(CurrentA * 100),
                Total10mV = (ushort)Math.Round(TotalMv() / 10.0),
                Remain10mAh = (ushort)Math.Round(RemainMah / 10),
                Full10mAh = (ushort)Math.Round(FullMah / 10),
                Soc = (byte)Math.Round(100 * Soc),
                Status1 = Status1, Status5 = Status5, Status8 = Status8,
                Cycles = Cycles, Status2 = Status2, Status9 = Status9, SystemStatus = SystemStatus
            };
            RemainMah = keep;
            return r;
        }

        /// <summary>Moves the pack on by dt seconds: current wanders between charge and discharge,
        /// capacity follows it, cells jitter by a millivolt, temperatures by a tenth of a degree.</summary>
        public void Tick(double dt)
        {
            if (_rng.NextDouble() < 0.05 * dt) _targetA = Math.Round(-12 + 22 * _rng.NextDouble(), 1);
            if (Soc > 0.97) _targetA = Math.Min(_targetA, -3);
            if (Soc < 0.10) _targetA = Math.Max(_targetA, 3);
            double step = Math.Max(-0.3 * dt, Math.Min(0.3 * dt, _targetA - CurrentA));
            CurrentA += step + 0.1 * (_rng.Next(3) - 1);
            ApplySwitches();

            double dq = CurrentA * dt / 3.6; // mAh
            RemainMah = Math.Max(0, Math.Min(FullMah, RemainMah + dq));
            if (dq < 0)
            {
                DischargedMah -= dq;
                DischargedMwh -= dq * TotalMv() / 1000;
                _throughputMah -= dq;
                if (_throughputMah >= FullMah) { _throughputMah -= FullMah; Cycles++; }
            }

            for (int i = 0; i < CellCount; i++) _jitter[i] = Math.Max(-1, Math.Min(1, _jitter[i] + _rng.Next(3) - 1));
            double heat = 0.05 * Math.Abs(CurrentA);
            for (int i = 0; i < CellTemps; i++) TempC[i] = Drift(TempC[i], _tempBase[i] + heat);
            MosC = Drift(MosC, _mosBase + 2 * heat);
            EnvC = Drift(EnvC, _envBase);
            InsulationPos = Math.Max(1500, Math.Min(2500, InsulationPos + _rng.Next(3) - 1));
            InsulationNeg = Math.Max(1500, Math.Min(2500, InsulationNeg + _rng.Next(3) - 1));

            if (DateTime.Now >= _nextRecord)
            {
                Records.Add(Snapshot(Now));
                if (Records.Count > 200) Records.RemoveAt(0);
                _nextRecord = DateTime.Now.AddMinutes(Math.Max((byte)1, RecordIntervalMin));
            }
        }

        /// <summary>What the switches allow: no charge with the charge MOS off, no discharge with the
        /// discharge MOS off, at most 5 A of charge under the current limit.</summary>
        public void ApplySwitches()
        {
            if (!ChargeMos && CurrentA > 0) CurrentA = 0;
            if (!DischargeMos && CurrentA < 0) CurrentA = 0;
            if (CurrentLimit && CurrentA > 5) CurrentA = 5;
        }

        double Drift(double t, double target)
        {
            t += 0.1 * (_rng.Next(3) - 1);
            if (t > target + 1.0) t -= 0.2;
            if (t < target - 1.0) t += 0.2;
            return Math.Round(t, 1);
        }

        public static byte[] Ascii(string s, int width)
        {
            var b = Encoding.ASCII.GetBytes(s ?? "");
            var r = Enumerable.Repeat((byte)' ', width).ToArray();
            Array.Copy(b, r, Math.Min(b.Length, width));
            return r;
        }
    }

    /// <summary>All packs, the protocol code, and the lock that every reply and tick takes.</summary>
    public sealed class BmsSystem
    {
        public readonly object Lock = new object();
        public readonly SortedDictionary<int, Pack> Packs = new SortedDictionary<int, Pack>();
        public string ProtocolCode;
        public int CellsPerPack;
        public int Seed;
        /// <summary>Command bytes answered with RTN 04 as if the group did not exist (--absent).</summary>
        public readonly HashSet<byte> Absent = new HashSet<byte>();

        public BmsSystem(int packs, int cells, string protocol, int seed)
        {
            CellsPerPack = cells; ProtocolCode = protocol; Seed = seed;
            SetPackCount(packs);
        }

        public int PackCount => Packs.Count;

        public void SetPackCount(int n)
        {
            for (int a = 1; a <= n; a++)
                if (!Packs.ContainsKey(a)) Packs[a] = new Pack(a, CellsPerPack, Seed);
            foreach (int a in Packs.Keys.Where(k => k > n).ToList()) Packs.Remove(a);
        }

        /// <summary>ADR 0 (what the program's manual commands send) means pack 1.</summary>
        public Pack ByAdr(int adr) => Packs.TryGetValue(adr == 0 ? 1 : adr, out var p) ? p : null;

        public void Tick(double dt)
        {
            foreach (var p in Packs.Values) p.Tick(dt);
        }
    }
}
