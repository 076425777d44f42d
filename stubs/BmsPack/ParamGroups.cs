// Parameter groups of the stand-in battery-pack BMS (for trying the program without hardware):
// the byte layout, range and factory value of every field, in the order the program's
// Analysis_Manual_B reads them. Which command byte reads or writes a group is set in
// CommandTable.cs only.
using System;
using System.Collections.Generic;

namespace BmsPack
{
    public sealed class Field
    {
        public string Name;
        /// <summary>Size in bytes: 1, 2 or 4, big-endian. 0 means "2 or 4 by protocol" (see A0).</summary>
        public int Size;
        public bool Signed;
        public long Min, Max, Default;

        public Field(string name, int size, long min, long max, long def, bool signed = false)
        {
            Name = name; Size = size; Min = min; Max = max; Default = def; Signed = signed;
        }
    }

    public sealed class ParamGroup
    {
        public string Key;
        public string Title;
        public Field[] Fields;
        /// <summary>How many trailing fields a write may leave out (AF: the mode byte is optional).</summary>
        public int OptionalTail;

        public ParamGroup(string key, string title, params Field[] fields)
        {
            Key = key; Title = title; Fields = fields;
        }

        public int FieldSize(Field f, bool wideCurrentTime) => f.Size != 0 ? f.Size : (wideCurrentTime ? 4 : 2);

        public int ByteCount(bool wide, int fieldCount)
        {
            int n = 0;
            for (int i = 0; i < fieldCount; i++) n += FieldSize(Fields[i], wide);
            return n;
        }

        public byte[] Encode(long[] values, bool wide)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < Fields.Length; i++)
            {
                int size = FieldSize(Fields[i], wide);
                long v = values[i];
                for (int s = size - 1; s >= 0; s--) bytes.Add((byte)((v >> (8 * s)) & 0xFF));
            }
            return bytes.ToArray();
        }

        /// <summary>Decodes a write. Returns Rtn.Ok and the new values, FormatError for a wrong
        /// size, or InvalidData for a value out of its range.</summary>
        public byte Decode(byte[] info, bool wide, long[] current, out long[] values)
        {
            values = (long[])current.Clone();
            int fieldCount = -1;
            for (int keep = Fields.Length; keep >= Fields.Length - OptionalTail; keep--)
                if (ByteCount(wide, keep) == info.Length) { fieldCount = keep; break; }
            if (fieldCount < 0) return Rtn.FormatError;
            int at = 0;
            for (int i = 0; i < fieldCount; i++)
            {
                var f = Fields[i];
                int size = FieldSize(f, wide);
                long v = 0;
                for (int s = 0; s < size; s++) v = (v << 8) | info[at++];
                if (f.Signed && size == 2) v = (short)v;
                if (v < f.Min || v > f.Max) return Rtn.InvalidData;
                values[i] = v;
            }
            return Rtn.Ok;
        }

        public long[] Defaults()
        {
            var v = new long[Fields.Length];
            for (int i = 0; i < v.Length; i++) v[i] = Fields[i].Default;
            return v;
        }

        public long Value(long[] values, string name)
        {
            for (int i = 0; i < Fields.Length; i++) if (Fields[i].Name == name) return values[i];
            throw new ArgumentException(name);
        }
    }

    /// <summary>
    /// The groups the program reads with its "read all parameters" button (Form1.4.cs Button28_Click)
    /// and decodes in Analysis_Manual_B. Temperatures marked K10 are tenths of a kelvin (2730 = 0 °C);
    /// the program shows (raw / 10) - 273.
    /// </summary>
    public static class ParamGroups
    {
        static long K10(int celsius) => 2730 + 10 * celsius;
        static Field Enable() => new Field("enable", 1, 0, 1, 1);
        static Field Delay(string name, long def) => new Field(name, 1, 0, 255, def);
        static Field Mv(string name, long def) => new Field(name, 2, 1000, 5000, def);
        static Field Deci(string name, long def) => new Field(name, 2, 0, 30000, def);
        static Field Kelvin(string name, int celsius) => new Field(name, 2, K10(-60), K10(150), K10(celsius));

        // parameterText_1..4, checkBox1: cell voltage high (mV; delay x100 ms)
        public static readonly ParamGroup CellHigh = new ParamGroup("cellHigh", "cell over-voltage",
            Enable(), Mv("alarm", 3550), Mv("protect", 3650), Mv("release", 3380), Delay("delay", 10));
        // parameterText_9..12, checkBox3: cell voltage low (mV; delay x100 ms)
        public static readonly ParamGroup CellLow = new ParamGroup("cellLow", "cell under-voltage",
            Enable(), Mv("alarm", 2900), Mv("protect", 2700), Mv("release", 3000), Delay("delay", 10));
        // parameterText_5..8, checkBox2: charge over-current (0.1 A; delay x100 ms)
        public static readonly ParamGroup ChargeCurrent = new ParamGroup("chargeOc", "charge over-current",
            Enable(), Deci("alarm", 1050), Deci("protect", 1100), Deci("protect2", 1500), Delay("delay", 10));
        // parameterText_13..16, checkBox4: discharge over-current (0.1 A; delay x100 ms)
        public static readonly ParamGroup DischargeCurrent = new ParamGroup("dischargeOc", "discharge over-current",
            Enable(), Deci("alarm", 1050), Deci("protect", 1100), Deci("protect2", 1500), Delay("delay", 10));
        // parameterText_17..19, checkBox8: cell temperature high (°C, shown raw; delay x100 ms)
        public static readonly ParamGroup TempHigh = new ParamGroup("tempHigh", "cell temperature high",
            Enable(), new Field("alarm", 2, 0, 150, 55), new Field("protect", 2, 0, 150, 60), Delay("delay", 20));
        // parameterText_20..22, checkBox7: cell temperature low (°C, signed, shown without sign)
        public static readonly ParamGroup TempLow = new ParamGroup("tempLow", "cell temperature low",
            Enable(), new Field("alarm", 2, -60, 60, -10, true), new Field("protect", 2, -60, 60, -20, true), Delay("delay", 20));
        // parameterText_23..24: battery charging restore (signed value; delay x25)
        public static readonly ParamGroup ChargeRestore = new ParamGroup("chargeRestore", "charging restore delay",
            new Field("value", 2, -30000, 30000, 50, true), Delay("delay", 4));
        // parameterText_25: release charging restore delay (x25)
        public static readonly ParamGroup ReleaseRestore = new ParamGroup("releaseRestore", "release charging restore delay",
            Delay("delay", 8));
        // parameterText_26..27: sleep (mV, shown /1000; minutes raw)
        public static readonly ParamGroup Sleep = new ParamGroup("sleep", "sleep",
            Mv("voltage", 3100), new Field("minutes", 2, 0, 65535, 240));
        // parameterText_28..29: current detection (mA, shown /1000; seconds, shown /60 as minutes).
        // The second field is 4 bytes for the protocols Form1 lists in Analysis_Manual_B, else 2.
        public static readonly ParamGroup CurrentDetect = new ParamGroup("currentDetect", "current detection",
            new Field("current", 2, 0, 65535, 500), new Field("seconds", 0, 0, 65535, 3600));
        // parameterText_30, 31, 53: demand response (0.1 V; raw; mode byte, optional on write)
        public static readonly ParamGroup DemandResponse = new ParamGroup("demand", "demand response",
            Deci("voltage", 480), new Field("value", 2, 0, 65535, 30), new Field("mode", 1, 0, 255, 1)) { OptionalTail = 1 };
        // parameterText_32..37, checkBox5: sleep MOS and environment temperatures
        public static readonly ParamGroup SleepTemps = new ParamGroup("sleepTemps", "sleep MOS/environment temperatures",
            Enable(), Kelvin("mosHigh", 85), Kelvin("mosHighRelease", 80), Kelvin("envHigh", 70),
            Kelvin("envHighRelease", 65), Kelvin("envLow", -20), Kelvin("envLowRelease", -10));
        // parameterText_38..43, checkBox6: condition temperatures
        public static readonly ParamGroup ConditionTemps = new ParamGroup("conditionTemps", "condition temperatures",
            Enable(), Kelvin("t1", 45), Kelvin("t2", 40), Kelvin("t3", 50), Kelvin("t4", 45), Kelvin("t5", 0), Kelvin("t6", 5));
        // parameterText_44..46, checkBox9: MOS temperature (alarm, protect, release)
        public static readonly ParamGroup MosTemps = new ParamGroup("mosTemps", "MOS temperature",
            Enable(), Kelvin("alarm", 90), Kelvin("protect", 95), Kelvin("release", 80));
        // parameterText_47..52, checkBox10: environment temperature (high alarm/protect/release, low alarm/protect/release)
        public static readonly ParamGroup EnvTemps = new ParamGroup("envTemps", "environment temperature",
            Enable(), Kelvin("highAlarm", 60), Kelvin("highProtect", 65), Kelvin("highRelease", 55),
            Kelvin("lowAlarm", -20), Kelvin("lowProtect", -25), Kelvin("lowRelease", -15));

        public static readonly ParamGroup[] All =
        {
            CellHigh, CellLow, ChargeCurrent, DischargeCurrent, TempHigh, TempLow, ChargeRestore, ReleaseRestore,
            Sleep, CurrentDetect, DemandResponse, SleepTemps, ConditionTemps, MosTemps, EnvTemps
        };
    }
}
