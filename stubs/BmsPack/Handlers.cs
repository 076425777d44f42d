// Reply builders of the stand-in battery-pack BMS (for trying the program without hardware): every
// reply INFO is computed here from the pack state, in the byte order the program's parsers read.
// Which byte calls which handler is set in CommandTable.cs only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BmsPack
{
    public sealed class Reply
    {
        public byte Rtn;
        public byte[] Info = new byte[0];
        public static Reply Ok(IEnumerable<byte> info = null) => new Reply { Info = info?.ToArray() ?? new byte[0] };
        public static Reply Err(byte rtn) => new Reply { Rtn = rtn };
    }

    /// <summary>What a handler gets: the request, the pack its ADR selects, and the whole system.</summary>
    public sealed class Ctx
    {
        public Request Req;
        public Pack Pack;
        public BmsSystem Sys;
        public byte[] Info => Req.Info;
    }

    public static class Handlers
    {
        static IEnumerable<byte> U16(int v) => new[] { (byte)((v >> 8) & 0xFF), (byte)(v & 0xFF) };
        static int U16At(byte[] b, int at) => (b[at] << 8) | b[at + 1];

        public static byte[] TimeBytes(DateTime t) =>
            new[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };

        public static bool TryTime(byte[] b, out DateTime t)
        {
            t = default(DateTime);
            if (b.Length != 6) return false;
            try
            {
                t = new DateTime(2000 + b[0], b[1], b[2], b[3], b[4], b[5]);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>0x42/0x44 name the pack in INFO[0]; without it (or with 0xFF) the ADR does.</summary>
        static Pack PackFromInfo(Ctx c)
        {
            if (c.Info.Length >= 1 && c.Info[0] != 0xFF) return c.Sys.Packs.TryGetValue(c.Info[0], out var p) ? p : null;
            return c.Pack;
        }

        // ---------------------------------------------------------------- monitoring

        /// <summary>The protocol code as ASCII, NUL-padded to 10 bytes (the program strips NUL and spaces).</summary>
        public static Reply ProtocolCode(Ctx c)
        {
            var code = System.Text.Encoding.ASCII.GetBytes(c.Sys.ProtocolCode);
            return Reply.Ok(code.Concat(Enumerable.Repeat((byte)0, Math.Max(0, 10 - code.Length))));
        }

        /// <summary>[count, address 1, ..., address n]; the program reads info[0].</summary>
        public static Reply PackCount(Ctx c) =>
            Reply.Ok(new[] { (byte)c.Sys.PackCount }.Concat(c.Sys.Packs.Keys.Select(k => (byte)k)));

        public static Reply SoftwareVersion(Ctx c) => Reply.Ok(Pack.Ascii(c.Pack.Hardware + "-" + c.Pack.Firmware, 20));

        public static Reply SerialNumbers(Ctx c) => Reply.Ok(Pack.Ascii(c.Pack.BmsSn, 20).Concat(Pack.Ascii(c.Pack.PackSn, 20)));

        /// <summary>
        /// 0x42: [0] data flag 00, [1] pack, [2] cell count N, N x u16 mV, temperature count T
        /// (= cell temperatures + 2), T x u16 0.1 K (last but one MOS, last environment), s16 current
        /// 0.1 A (+ charge), u16 total voltage 0.1 V (telreZo's TZ_ codes: 10 mA and mV), u16 remaining 10 mAh, u8 04 (skipped by the
        /// program), u16 full 10 mAh, u16 cycles, u16 design 10 mAh; then by protocol:
        /// SP/XZ u16 + u16 insulation resistance, UN_V1_6..9 u16 load voltage 0.1 V, else nothing.
        /// </summary>
        public static Reply Analog(Ctx c)
        {
            var p = PackFromInfo(c);
            if (p == null) return Reply.Err(Rtn.AdrError);
            var b = new List<byte> { 0x00, (byte)p.Address, (byte)p.CellCount };
            foreach (var v in p.CellMv()) b.AddRange(U16(v));
            b.Add((byte)(Pack.CellTemps + 2));
            foreach (var t in p.TempC) b.AddRange(U16(Pack.K10(t)));
            b.AddRange(U16(Pack.K10(p.MosC)));
            b.AddRange(U16(Pack.K10(p.EnvC)));
            bool milli = Protocol.IsTelreZo(c.Sys.ProtocolCode);
            b.AddRange(U16(milli ? (int)Math.Round(p.CurrentA * 100) : p.CurrentDeci));
            int totalDeci = (int)Math.Round(p.TotalMv() / 100.0);
            b.AddRange(U16(milli ? p.TotalMv() : totalDeci));
            b.AddRange(U16((int)Math.Round(p.RemainMah / 10)));
            b.Add(0x04);
            b.AddRange(U16((int)Math.Round(p.FullMah / 10)));
            b.AddRange(U16(p.Cycles));
            b.AddRange(U16(p.DesignMah / 10));
            if (Protocol.HasInsulation(c.Sys.ProtocolCode))
            {
                b.AddRange(U16(p.InsulationPos));
                b.AddRange(U16(p.InsulationNeg));
            }
            else if (Protocol.HasLoadVoltage(c.Sys.ProtocolCode))
            {
                // What the load sees: the pack voltage less a small drop, 0 with the discharge MOS off.
                b.AddRange(U16(p.DischargeMos ? Math.Max(0, totalDeci - 2) : 0));
            }
            return Reply.Ok(b);
        }

        /// <summary>
        /// 0x44: [0] data flag 00, [1] pack, N, N cell bytes (0 ok, 1 low, 2 high), T, T temperature
        /// bytes (cells, MOS, environment), charge-current, total-voltage, discharge-current bytes,
        /// status 1..9, balance group count G, then G x (bit count, low byte, high byte) with 8 cells
        /// per group in the low byte.
        /// </summary>
        public static Reply Alarm(Ctx c)
        {
            var p = PackFromInfo(c);
            if (p == null) return Reply.Err(Rtn.AdrError);
            var b = new List<byte> { 0x00, (byte)p.Address, (byte)p.CellCount };
            b.AddRange(p.CellAlarms());
            var temps = p.TempAlarms();
            b.Add((byte)temps.Length);
            b.AddRange(temps);
            b.Add(p.ChargeCurrentAlarm);
            b.Add(p.TotalVoltAlarm);
            b.Add(p.DischargeCurrentAlarm);
            b.AddRange(new[] { p.Status1, p.Status2, p.Status3, p.Status4, p.Status5, (byte)0, (byte)0, p.Status8, p.Status9 });
            var bal = p.Balancing();
            int groups = (bal.Length + 7) / 8;
            b.Add((byte)groups);
            for (int g = 0; g < groups; g++)
            {
                int bits = Math.Min(8, bal.Length - 8 * g);
                int mask = 0;
                for (int j = 0; j < bits; j++) if (bal[8 * g + j]) mask |= 1 << j;
                b.Add((byte)bits);
                b.Add((byte)mask);
                b.Add(0x00);
            }
            return Reply.Ok(b);
        }

        // ---------------------------------------------------------------- switches

        public static Reply ControlCode(Ctx c)
        {
            if (c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            byte code = c.Info[0];
            if (code >= CommandTable.CanControlBase && code < CommandTable.CanControlBase + 16)
            {
                byte rtn = SelectCan(c, code - CommandTable.CanControlBase);
                if (rtn != Rtn.Ok) return Reply.Err(rtn);
            }
            else if (CommandTable.Controls.TryGetValue(code, out var ctl))
                ctl.Apply(c.Pack);
            else
                return Reply.Err(Rtn.InvalidData);
            return Reply.Ok(new[] { code });
        }

        public static Reply Mos(Ctx c, bool charge)
        {
            if (c.Info.Length > 1) return Reply.Err(Rtn.FormatError);
            if (c.Info.Length == 1)
            {
                if (c.Info[0] > 1) return Reply.Err(Rtn.InvalidData);
                if (charge) c.Pack.ChargeMos = c.Info[0] == 0;
                else c.Pack.DischargeMos = c.Info[0] == 0;
            }
            return Reply.Ok(new[] { c.Pack.Status3 });
        }

        /// <summary>0x9C is "restore" for VelsaVex and "sleep" for telreZo; both send INFO [01], so
        /// the frame's VER tells them apart (VelsaVex sends 25, telreZo 00).</summary>
        public static Reply RestoreOrSleep(Ctx c)
        {
            if (c.Req.Ver == 0x00) c.Pack.ChargeMos = c.Pack.DischargeMos = false;
            else c.Pack.FactoryReset();
            return Reply.Ok();
        }

        public static Reply ClearCounts(Ctx c)
        {
            if (c.Info.Length != 0) return Reply.Err(Rtn.FormatError);
            c.Pack.Cycles = 0;
            return Reply.Ok();
        }

        public static Reply Gps(Ctx c)
        {
            var p = c.Pack;
            return Reply.Ok(new[] { p.GpsQos, (byte)((p.GpsFix ? 0x01 : 0) | (p.SimCard ? 0x02 : 0) | (p.NetworkActive ? 0x04 : 0) | (p.TcpConnected ? 0x08 : 0)), (byte)0 });
        }

        public static Reply TestMode(Ctx c)
        {
            if (c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            c.Pack.TestMode = c.Info[0];
            return Reply.Ok(new[] { c.Pack.TestMode });
        }

        public static Reply BalanceSwitch(Ctx c)
        {
            if (c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            c.Pack.BalanceSwitch = c.Info[0];
            return Reply.Ok(new[] { c.Pack.BalanceSwitch });
        }

        public static Reply Serial(Ctx c)
        {
            if (c.Info.Length == 1)
            {
                if (c.Info[0] > 1) return Reply.Err(Rtn.InvalidData);
                foreach (var p in c.Sys.Packs.Values) p.AddressCoded = c.Info[0] == 1;
                return Reply.Ok();
            }
            if (c.Info.Length < 20 || c.Info.Length > 40) return Reply.Err(Rtn.FormatError);
            string text(int at, int n) => System.Text.Encoding.ASCII.GetString(c.Info, at, n).Replace("\0", "").Trim();
            c.Pack.BmsSn = text(0, 20);
            if (c.Info.Length > 20) c.Pack.PackSn = text(20, c.Info.Length - 20);
            return Reply.Ok();
        }

        // ---------------------------------------------------------------- clock, logs, counts

        public static Reply ReadTime(Ctx c, Func<Pack, DateTime> get) => Reply.Ok(TimeBytes(get(c.Pack)));

        public static Reply WriteTime(Ctx c, Action<Pack, DateTime> set)
        {
            if (c.Info.Length != 6) return Reply.Err(Rtn.FormatError);
            if (!TryTime(c.Info, out var t)) return Reply.Err(Rtn.InvalidData);
            set(c.Pack, t);
            return Reply.Ok();
        }

        public static Reply WriteInterval(Ctx c)
        {
            if (c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            if (c.Info[0] == 0) return Reply.Err(Rtn.InvalidData);
            c.Pack.RecordIntervalMin = c.Info[0];
            return Reply.Ok();
        }

        public static Reply ReadInterval(Ctx c) => Reply.Ok(new[] { c.Pack.RecordIntervalMin });

        public static Reply SetCellCount(Ctx c)
        {
            if (c.Info.Length != 2 && c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            int n = c.Info.Length == 1 ? c.Info[0] : U16At(c.Info, 0);
            if (n < 1 || n > Pack.MaxCells) return Reply.Err(Rtn.InvalidData);
            c.Pack.SetCellCount(n);
            return Reply.Ok(new[] { (byte)n });
        }

        public static Reply Capacity(Ctx c) =>
            Reply.Ok(U16(c.Pack.DesignMah / 10).Concat(U16((int)Math.Round(c.Pack.FullMah / 10))).Concat(U16((int)Math.Round(c.Pack.RemainMah / 10))));

        public static Reply SetPackCount(Ctx c)
        {
            if (c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            if (c.Info[0] < 1 || c.Info[0] > 15) return Reply.Err(Rtn.InvalidData);
            c.Sys.SetPackCount(c.Info[0]);
            return Reply.Ok();
        }

        public static Reply ReadPackCount(Ctx c) => Reply.Ok(new[] { (byte)c.Sys.PackCount });

        public static Reply Versions(Ctx c) => Reply.Ok(Pack.Ascii(c.Pack.IcVersion, 20).Concat(Pack.Ascii(c.Pack.DspVersion, 10)));

        /// <summary>
        /// 0xA1 (read by Form1.Storage.cs Analysis_Storage): INFO = record index, 2 bytes big-endian
        /// (1 byte or none also accepted; 0 = oldest). Reply: 6 bytes time YY MM DD hh mm ss, N,
        /// N x u16 mV, T, T x u16 0.1 K (cells, MOS, environment), s16 current 10 mA, u16 total
        /// voltage 10 mV, u16 remaining 10 mAh, u16 full 10 mAh, u8 SOC %, protection (status 1),
        /// fault (status 5), warning (status 8). An index past the last record gets RTN 06, which
        /// the program takes as "done".
        /// </summary>
        public static Reply StoredRecord(Ctx c)
        {
            if (c.Info.Length > 2) return Reply.Err(Rtn.FormatError);
            int index = c.Info.Length == 0 ? 0 : c.Info.Length == 1 ? c.Info[0] : U16At(c.Info, 0);
            var recs = c.Pack.Records;
            if (index >= recs.Count) return Reply.Err(Rtn.InvalidData);
            var r = recs[index];
            var b = new List<byte>();
            b.AddRange(TimeBytes(r.Time));
            b.Add((byte)r.Cells.Length);
            foreach (var v in r.Cells) b.AddRange(U16(v));
            b.Add((byte)r.TempsK10.Length);
            foreach (var t in r.TempsK10) b.AddRange(U16(t));
            b.AddRange(U16(r.Current10mA));
            b.AddRange(U16(r.Total10mV));
            b.AddRange(U16(r.Remain10mAh));
            b.AddRange(U16(r.Full10mAh));
            b.Add(r.Soc);
            b.AddRange(new[] { r.Status1, r.Status5, r.Status8 });
            return Reply.Ok(b);
        }

        // ---------------------------------------------------------------- inverter, power, relay, SOC

        /// <summary>LG / UN_V1_4..9 / YY: [enable, support high, support low, select high, select low]
        /// (bit n = list entry n); other protocols: [0x20 + selected index].</summary>
        public static Reply ReadCan(Ctx c)
        {
            var p = c.Pack;
            if (!Protocol.HasCanMasks(c.Sys.ProtocolCode))
                return Reply.Ok(new[] { (byte)(CommandTable.CanControlBase + p.CanSelected) });
            return Reply.Ok(new[] { (byte)(p.CanEnabled ? 1 : 0) }.Concat(U16(p.CanSupport)).Concat(U16(1 << p.CanSelected)));
        }

        /// <summary>[enable, support high, support low, select high, select low]; only bits 0
        /// (PACE-RS485) and 1 (PYLON-RS485) exist in the program's list.</summary>
        public static Reply ReadRs485(Ctx c)
        {
            var p = c.Pack;
            return Reply.Ok(new[] { (byte)(p.Rs485Enabled ? 1 : 0) }.Concat(U16(p.Rs485Support)).Concat(U16(1 << p.Rs485Selected)));
        }

        static byte SelectCan(Ctx c, int bit)
        {
            if (bit < 0 || bit > 15) return Rtn.InvalidData;
            if (Protocol.HasCanMasks(c.Sys.ProtocolCode) && (c.Pack.CanSupport & (1 << bit)) == 0) return Rtn.InvalidData;
            c.Pack.CanSelected = bit;
            return Rtn.Ok;
        }

        /// <summary>INFO[0] = CanSetBase + BitIndex, as Form1.6.cs Button8_Click_1 sends it.</summary>
        public static Reply SetCan(Ctx c)
        {
            if (c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            byte rtn = SelectCan(c, c.Info[0] - CommandTable.CanSetBase);
            return rtn == Rtn.Ok ? Reply.Ok() : Reply.Err(rtn);
        }

        /// <summary>INFO[0] = position in the supported list, as Form1.6.cs Button43_Click sends it.</summary>
        public static Reply SetRs485(Ctx c)
        {
            if (c.Info.Length != 1) return Reply.Err(Rtn.FormatError);
            var bits = Enumerable.Range(0, 16).Where(i => (c.Pack.Rs485Support & (1 << i)) != 0).ToList();
            if (c.Info[0] >= bits.Count) return Reply.Err(Rtn.InvalidData);
            c.Pack.Rs485Selected = bits[c.Info[0]];
            return Reply.Ok();
        }

        public static Reply ReadRelayLimit(Ctx c) => Reply.Ok(U16(c.Pack.RelayLimitDeciVolt));

        public static Reply WriteRelayLimit(Ctx c)
        {
            if (c.Info.Length != 2) return Reply.Err(Rtn.FormatError);
            int v = U16At(c.Info, 0);
            if (v > 10000) return Reply.Err(Rtn.InvalidData);
            c.Pack.RelayLimitDeciVolt = (ushort)v;
            return Reply.Ok();
        }

        /// <summary>[u16 capacity/100, accuracy %, deviation %, u16 voltage/100, voltage adjust %].</summary>
        public static Reply ReadSocThresholds(Ctx c)
        {
            var p = c.Pack;
            return Reply.Ok(U16(p.SocCapacityHundred).Concat(new[] { p.SocAccuracyPct, p.SocDeviationPct })
                .Concat(U16(p.SocVoltageHundred)).Concat(new[] { p.SocVoltageAdjustPct }));
        }

        public static Reply WriteSocThresholds(Ctx c)
        {
            var b = c.Info;
            if (b.Length != 7) return Reply.Err(Rtn.FormatError);
            if (b[2] > 100 || b[3] > 100 || b[6] > 100) return Reply.Err(Rtn.InvalidData);
            var p = c.Pack;
            p.SocCapacityHundred = (ushort)U16At(b, 0);
            p.SocAccuracyPct = b[2];
            p.SocDeviationPct = b[3];
            p.SocVoltageHundred = (ushort)U16At(b, 4);
            p.SocVoltageAdjustPct = b[6];
            return Reply.Ok();
        }

        // ---------------------------------------------------------------- parameter groups

        static bool Wide(Ctx c) => Protocol.IsListed(c.Sys.ProtocolCode);

        public static Reply ReadGroup(Ctx c, ParamGroup g)
        {
            if (c.Info.Length > 0) return WriteGroup(c, g);
            return Reply.Ok(g.Encode(c.Pack.Params[g.Key], Wide(c)));
        }

        public static Reply WriteGroup(Ctx c, ParamGroup g)
        {
            byte rtn = g.Decode(c.Info, Wide(c), c.Pack.Params[g.Key], out var values);
            if (rtn != Rtn.Ok) return Reply.Err(rtn);
            c.Pack.Params[g.Key] = values;
            return Reply.Ok();
        }
    }
}
