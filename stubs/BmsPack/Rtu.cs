// Modbus RTU mode of the stand-in battery-pack BMS (for trying the program's Modbus RTU windows,
// BMSEnergyStorageStation.FrmMain and Form1, without hardware; chosen with --modbus): frames
// [adr][fn][...][crc lo][crc hi], function 0x03 (read holding registers) and 0x10 (write multiple
// registers), one register bank per slave address 1..N. Every register is computed from, or stored
// into, the pack state of PackState.cs; the register map is the table Blocks below.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BmsPack
{
    /// <summary>Exception codes the windows know (FrmMain.GetMsgByErrorCode).</summary>
    public static class RtuError
    {
        public const byte Function = 0x01;   // 功能码错误 (a function other than 0x03/0x10)
        public const byte Address = 0x02;    // 寄存器地址错误 (unknown register, or a write to a read-only one)
        public const byte Operation = 0x03;  // 操作错误 (bad count, byte count mismatch, value refused)
        public const byte NoMoreData = 0x05; // 无更多数据 (stored-record index past the last record)
    }

    public sealed class RtuException : Exception
    {
        public readonly byte Code;
        public RtuException(byte code, string why) : base(why) { Code = code; }
    }

    /// <summary>The registers of one slave address: its pack, and what only this mode keeps.</summary>
    public sealed class Bank
    {
        public readonly Pack Pack;
        public readonly ushort[] Params = (ushort[])Rtu.ParamDefaults.Clone();
        /// <summary>Stored record selected by a write of register 200 (0 = oldest).</summary>
        public int RecordIndex;
        /// <summary>Last control word written to register 59.</summary>
        public ushort ControlWord;
        public Bank(Pack pack) { Pack = pack; }
    }

    /// <summary>A run of registers read (and written) together. Write null: read-only.</summary>
    public sealed class Block
    {
        public readonly int Start, Count;
        public readonly string Job;
        public readonly Func<Bank, ushort[]> Read;
        public readonly Action<Bank, ushort[]> Write;

        public Block(int start, int count, string job, Func<Bank, ushort[]> read, Action<Bank, ushort[]> write = null)
        {
            Start = start; Count = count; Job = job; Read = read; Write = write;
        }
    }

    public static class Rtu
    {
        /// <summary>
        /// Parameters 60..120 as first stored. FrmMain reads and writes 60 x55 and Form1 reads
        /// 60 x61; both show each register in the same box with the same scale, so each value
        /// below is chosen to fall inside that box's range in Config/XML/ParamSetting.xml and,
        /// within it, to fit FrmMain's meaning (its comments in AnalysisManual). 115..120 are
        /// Form1's only.
        /// </summary>
        public static readonly ushort[] ParamDefaults = new[]
        {
            50000,         // 60 parameterText_5  x0.001  charge limit voltage 50.00
            3400, 3350,    // 61 _6, 62 _7 x0.001      balance start / stop 3.40 / 3.35
            20,            // 63 _8  x100              balance start SOC (shown 2000)
            3550, 3650, 3400, // 64 _1, 65 _2, 66 _3 x0.001 cell over-voltage warning / protection / recovery
            10,            // 67 _4  x100              (shown 1000)
            3550, 3650, 3400, // 68 _13, 69 _14, 70 _15 x0.001 charge: cell over-voltage warning / protection / recovery
            20,            // 71 _16 x100              capacity warning SOC (shown 2000)
            2800, 2500, 3000, // 72 _9, 73 _10, 74 _11 x0.001 cell under-voltage warning / protection / recovery
            10,            // 75 _12 x100              (shown 1000)
            57, 58,        // 76 _17, 77 _18           total over-voltage warning / protection (V)
            20,            // 78 _19 x100              (shown 2000)
            20, 15,        // 79 _20, 80 _21           charge: total over-voltage warning / protection (range 0..40)
            20,            // 81 _22 x100              (shown 2000)
            44,            // 82 _23                   total under-voltage warning (V)
            40,            // 83 _24 x25               total under-voltage protection (shown 1000)
            500, 550, 450, // 84 _32, 85 _33, 86 _34 x0.1 signed  charge over-temperature warning / protection / recovery
            550, 600, 500, // 87 _35, 88 _36, 89 _37            discharge over-temperature
            20, 0, 50,     // 90 _38, 91 _39, 92 _40            charge under-temperature
            -100, -200, -50, // 93 _41, 94 _42, 95 _43          discharge under-temperature
            450, 500, 400, // 96 _44, 97 _45, 98 _46            temperature difference (range 40..130)
            150, 200, 150, // 99 _50, 100 _51, 101 _52          over-current warning / protection / charge warning (range -40..20)
            600, 550, 900, // 102 _47, 103 _48, 104 _49         over-current protection / recovery / peak (range 30..90)
            3400,          // 105 _26 x0.001           MOS: cell over-voltage protection
            60,            // 106 _27                  its delay
            2500,          // 107 _30 x0.001           MOS: cell under-voltage protection
            100,           // 108 _31                  its delay
            500,           // 109 _28 x0.001           MOS: total over-voltage protection (range 0..10)
            60,            // 110 _29                  its delay
            40,            // 111 _25 x25              MOS: total under-voltage protection (shown 1000)
            10, 10,        // 112 _53, 113 _54         cell over- / under-voltage protection delay
            46,            // 114 _55 x25              total under-voltage recovery (shown 1150)
            3200, 10, 3300, 20, 3400, // 115 _56 x0.001, 116 _57 x100, 117 _58 x0.001, 118 _59 x100, 119 _60 x0.001 (Form1)
            30             // 120 _61                  (Form1)
        }.Select(v => (ushort)v).ToArray();

        public const ushort ShutDown = 0x0055;

        /// <summary>Control word (register 59) -> what it does; Form1 button2/22/3/42/5/23/6/43_Click
        /// send 0x1001..0x1008 in this order, button7_Click sends 0x0055.</summary>
        public static readonly Dictionary<ushort, Control> Controls = new Dictionary<ushort, Control>
        {
            [0x1001] = new Control("charge MOS on", p => p.ChargeMos = true),
            [0x1002] = new Control("charge MOS off", p => p.ChargeMos = false),
            [0x1003] = new Control("discharge MOS on", p => p.DischargeMos = true),
            [0x1004] = new Control("discharge MOS off", p => p.DischargeMos = false),
            [0x1005] = new Control("buzzer on", p => p.Buzzer = true),
            [0x1006] = new Control("buzzer off", p => p.Buzzer = false),
            [0x1007] = new Control("current limit on", p => p.CurrentLimit = true),
            [0x1008] = new Control("current limit off", p => p.CurrentLimit = false),
            [ShutDown] = new Control("shut down (sleep): both MOS, current limit and buzzer off",
                p => p.ChargeMos = p.DischargeMos = p.CurrentLimit = p.Buzzer = false)
        };

        /// <summary>The register map. Registers in no block answer exception 2.</summary>
        public static readonly Block[] Blocks =
        {
            new Block(0, 4, "current, voltage, SOC, SOH", b => Monitor(b, 0, 4)),
            new Block(4, 3, "capacities remaining/full/design", b => Monitor(b, 4, 3), SetCapacities),
            new Block(7, 37, "cycles, flags, balance, cells, temperatures, discharge totals", b => Monitor(b, 7, 37)),
            new Block(56, 3, "BMS clock", b => Words(Handlers.TimeBytes(b.Pack.Now)), SetClock),
            new Block(59, 1, "control word", b => new[] { b.ControlWord }, SetControl),
            new Block(60, 61, "parameters", b => (ushort[])b.Params.Clone(), (b, v) => v.CopyTo(b.Params, 0)),
            new Block(150, 10, "version", b => Words(Pack.Ascii(b.Pack.Hardware + "-" + b.Pack.Firmware, 20))),
            new Block(160, 10, "BMS serial number", b => Words(Pack.Ascii(b.Pack.BmsSn, 20)), (b, v) => b.Pack.BmsSn = Text(v)),
            new Block(170, 10, "pack serial number", b => Words(Pack.Ascii(b.Pack.PackSn, 20)), (b, v) => b.Pack.PackSn = Text(v)),
            new Block(200, 1, "stored record index", b => new[] { (ushort)b.RecordIndex }, SelectRecord),
            new Block(201, 33, "stored record", StoredRecord)
        };

        static readonly Dictionary<Pack, Bank> Banks = new Dictionary<Pack, Bank>();

        static ushort Word(byte hi, byte lo) => (ushort)((hi << 8) | lo);
        static ushort Deci(double celsius) => (ushort)(short)Math.Round(10 * celsius);

        static ushort[] Words(byte[] b) => Enumerable.Range(0, b.Length / 2).Select(i => Word(b[2 * i], b[2 * i + 1])).ToArray();
        static byte[] Bytes(IEnumerable<ushort> v) => v.SelectMany(w => new[] { (byte)(w >> 8), (byte)w }).ToArray();
        static string Text(ushort[] v) => Encoding.ASCII.GetString(Bytes(v)).Replace("\0", "").Trim();

        /// <summary>
        /// Registers 0..43 (FrmMain.AnalysisMonitor): 0 current s16 10 mA, 1 voltage 10 mV, 2 SOC %,
        /// 3 SOH %, 4 remaining / 5 full / 6 design capacity 10 mAh, 7 cycles, 8 remaining Ah,
        /// 9 warning (status 9, status 8), 10 protection (status 2, status 1), 11 system status,
        /// fault (status 5), 12 cells balancing (bit n = cell n+1), 13..14 reserved 0, 15..30 cell
        /// mV (65535 = no cell), 31..34 cell temperatures, 35 MOS, 36 ambient (s16 0.1 °C),
        /// 37..39 reserved 0, 40..41 discharged u32 10 mAh, 42..43 discharged u32 Wh.
        /// </summary>
        static ushort[] Monitor(Bank b, int from, int count)
        {
            var p = b.Pack;
            var r = new ushort[44];
            r[0] = (ushort)(short)Math.Round(p.CurrentA * 100);
            r[1] = (ushort)Math.Round(p.TotalMv() / 10.0);
            r[2] = (ushort)Math.Round(100 * p.Soc);
            r[3] = (ushort)Math.Round(Math.Min(100, 100 * p.FullMah / p.DesignMah));
            r[4] = (ushort)Math.Round(p.RemainMah / 10);
            r[5] = (ushort)Math.Round(p.FullMah / 10);
            r[6] = (ushort)(p.DesignMah / 10);
            r[7] = (ushort)p.Cycles;
            r[8] = (ushort)Math.Round(p.RemainMah / 1000);
            r[9] = Word(p.Status9, p.Status8);
            r[10] = Word(p.Status2, p.Status1);
            r[11] = Word(p.SystemStatus, p.Status5);
            var bal = p.Balancing();
            for (int i = 0; i < Math.Min(16, bal.Length); i++) if (bal[i]) r[12] |= (ushort)(1 << i);
            var cells = p.CellMv();
            for (int i = 0; i < 16; i++) r[15 + i] = i < cells.Length ? cells[i] : (ushort)0xFFFF;
            for (int i = 0; i < Pack.CellTemps; i++) r[31 + i] = Deci(p.TempC[i]);
            r[35] = Deci(p.MosC);
            r[36] = Deci(p.EnvC);
            uint ah = (uint)Math.Round(p.DischargedMah / 10), wh = (uint)Math.Round(p.DischargedMwh / 1000);
            r[40] = (ushort)(ah >> 16); r[41] = (ushort)ah;
            r[42] = (ushort)(wh >> 16); r[43] = (ushort)wh;
            return r.Skip(from).Take(count).ToArray();
        }

        /// <summary>Remaining, full, design in 10 mAh (Form1 button41_Click); refused (3) when a
        /// capacity is 0 or the remaining one exceeds the full one.</summary>
        static void SetCapacities(Bank b, ushort[] v)
        {
            if (v[1] == 0 || v[2] == 0 || v[0] > v[1]) throw new RtuException(RtuError.Operation, "capacities refused");
            b.Pack.RemainMah = 10 * v[0];
            b.Pack.FullMahSet = 10 * v[1];
            b.Pack.DesignMah = 10 * v[2];
        }

        static void SetClock(Bank b, ushort[] v)
        {
            if (!Handlers.TryTime(Bytes(v), out var t)) throw new RtuException(RtuError.Operation, "not a date");
            b.Pack.ClockOffset = t - DateTime.Now;
        }

        static void SetControl(Bank b, ushort[] v)
        {
            if (!Controls.TryGetValue(v[0], out var ctl)) throw new RtuException(RtuError.Operation, "unknown control word");
            ctl.Apply(b.Pack);
            b.Pack.ApplySwitches();
            b.ControlWord = v[0];
        }

        static void SelectRecord(Bank b, ushort[] v)
        {
            if (v[0] >= b.Pack.Records.Count) throw new RtuException(RtuError.NoMoreData, "no record " + v[0]);
            b.RecordIndex = v[0];
        }

        /// <summary>
        /// Registers 201..233, the record selected by register 200 (FrmMain.AnalysisManual "LOG"):
        /// time YY MM DD hh mm ss, current s16 10 mA, voltage 10 mV, remaining / full 10 mAh,
        /// 16 cells mV (65535 = no cell), 4 cell temperatures, MOS, ambient (s16 0.1 °C), cycles,
        /// warning, protection, system status + fault, laid out as registers 9..11.
        /// </summary>
        static ushort[] StoredRecord(Bank b)
        {
            var recs = b.Pack.Records;
            if (b.RecordIndex >= recs.Count) throw new RtuException(RtuError.NoMoreData, "no record " + b.RecordIndex);
            var r = recs[b.RecordIndex];
            var v = new List<ushort>(Words(Handlers.TimeBytes(r.Time)))
            {
                (ushort)r.Current10mA, r.Total10mV, r.Remain10mAh, r.Full10mAh
            };
            for (int i = 0; i < 16; i++) v.Add(i < r.Cells.Length ? r.Cells[i] : (ushort)0xFFFF);
            v.AddRange(r.TempsK10.Select(k => (ushort)(short)(k - 2730)));
            v.Add((ushort)r.Cycles);
            v.Add(Word(r.Status9, r.Status8));
            v.Add(Word(r.Status2, r.Status1));
            v.Add(Word(r.SystemStatus, r.Status5));
            return v.ToArray();
        }

        /// <summary>The blocks that cover start..start+count-1; exception 2 when a register is in none.</summary>
        static List<Block> Cover(int start, int count)
        {
            var list = Blocks.Where(k => k.Start < start + count && start < k.Start + k.Count).ToList();
            if (list.Sum(k => Math.Min(k.Start + k.Count, start + count) - Math.Max(k.Start, start)) != count)
                throw new RtuException(RtuError.Address, "unknown register");
            return list;
        }

        public static ushort Crc(byte[] b, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return (ushort)crc;
        }

        public static bool CrcOk(byte[] f) => f.Length >= 4 && Crc(f, f.Length - 2) == (f[f.Length - 2] | (f[f.Length - 1] << 8));

        /// <summary>Answers one frame (CRC already checked); null when its address has no pack.</summary>
        public static byte[] Answer(BmsSystem sys, byte[] f, out string job)
        {
            byte adr = f[0], fn = f[1];
            if (!sys.Packs.TryGetValue(adr, out var pack))
            {
                job = "address " + adr + " not in 1.." + sys.PackCount + ", no reply";
                return null;
            }
            if (!Banks.TryGetValue(pack, out var bank)) Banks[pack] = bank = new Bank(pack);
            job = "function 0x" + fn.ToString("X2");
            var reply = new List<byte> { adr, fn };
            try
            {
                if (fn != 0x03 && fn != 0x10) throw new RtuException(RtuError.Function, "not supported");
                if (f.Length < 8) throw new RtuException(RtuError.Operation, "short frame");
                int start = (f[2] << 8) | f[3], count = (f[4] << 8) | f[5];
                job = (fn == 0x03 ? "read " : "write ") + start + " x" + count;
                if (count < 1 || count > (fn == 0x03 ? 125 : 123)) throw new RtuException(RtuError.Operation, "bad count");
                if (fn == 0x10 && (f[6] != 2 * count || f.Length != 9 + f[6])) throw new RtuException(RtuError.Operation, "byte count mismatch");
                var blocks = Cover(start, count);
                job += ": " + string.Join(", ", blocks.Select(k => k.Job));
                if (fn == 0x03)
                {
                    var values = new ushort[count];
                    foreach (var k in blocks)
                    {
                        var v = k.Read(bank);
                        for (int r = Math.Max(k.Start, start); r < Math.Min(k.Start + k.Count, start + count); r++) values[r - start] = v[r - k.Start];
                    }
                    reply.Add((byte)(2 * count));
                    reply.AddRange(Bytes(values));
                }
                else
                {
                    if (blocks.Any(k => k.Write == null)) throw new RtuException(RtuError.Address, "read-only register");
                    foreach (var k in blocks)
                    {
                        var v = k.Read(bank);
                        for (int r = Math.Max(k.Start, start); r < Math.Min(k.Start + k.Count, start + count); r++)
                            v[r - k.Start] = (ushort)((f[7 + 2 * (r - start)] << 8) | f[8 + 2 * (r - start)]);
                        k.Write(bank, v);
                    }
                    reply.AddRange(f.Skip(2).Take(4));
                }
            }
            catch (RtuException e)
            {
                reply = new List<byte> { adr, (byte)(fn | 0x80), e.Code };
                job += ": " + e.Message + ", exception " + e.Code;
            }
            ushort crc = Crc(reply.ToArray(), reply.Count);
            reply.Add((byte)crc);
            reply.Add((byte)(crc >> 8));
            return reply.ToArray();
        }

        public static string Hex(byte[] b) => b == null ? "-" : string.Join(" ", b.Select(x => x.ToString("X2")));
    }

    /// <summary>
    /// Collects bytes across reads and hands out whole RTU frames. The length follows from the
    /// function code (0x03: 8 bytes, 0x10: 9 + byte count) when the CRC holds there; otherwise
    /// (another function, a byte count that does not fit the data) the frame ends at the first
    /// pause of GapMs. Bytes that make no frame are dropped one at a time until one starts.
    /// </summary>
    public sealed class RtuAssembler
    {
        public const int GapMs = 100;
        readonly List<byte> _buf = new List<byte>();
        DateTime _last;

        public List<byte[]> Push(byte[] data, int count)
        {
            for (int i = 0; i < count; i++) _buf.Add(data[i]);
            _last = DateTime.Now;
            return Take(false);
        }

        /// <summary>While nothing arrives: after a pause of GapMs, what is pending is taken as
        /// whole frames where a CRC holds, and whatever is left is dropped.</summary>
        public List<byte[]> Idle()
        {
            if (_buf.Count == 0 || (DateTime.Now - _last).TotalMilliseconds < GapMs) return new List<byte[]>();
            var frames = Take(true);
            _buf.Clear();
            return frames;
        }

        List<byte[]> Take(bool gap)
        {
            var frames = new List<byte[]>();
            while (_buf.Count >= 4)
            {
                int len = _buf[1] == 0x03 ? 8 : _buf[1] == 0x10 && _buf.Count >= 7 ? 9 + _buf[6] : -1;
                if (len > 0 && len <= _buf.Count && Rtu.CrcOk(_buf.GetRange(0, len).ToArray())) { }
                else if (gap && Rtu.CrcOk(_buf.ToArray())) len = _buf.Count;
                else if (gap || (_buf[1] == 0x03 && len <= _buf.Count))
                {
                    _buf.RemoveAt(0);
                    continue;
                }
                else break;
                frames.Add(_buf.GetRange(0, len).ToArray());
                _buf.RemoveRange(0, len);
            }
            return frames;
        }
    }
}
