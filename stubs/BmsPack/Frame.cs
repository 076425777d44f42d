// Frame codec of the stand-in battery-pack BMS (for trying the program without hardware): splits
// the serial byte stream into "~ ... CR" frames, checks and decodes them, and builds replies.
using System;
using System.Collections.Generic;
using System.Text;

namespace BmsPack
{
    /// <summary>RTN codes the program knows (Form1.GetMsgByRTN).</summary>
    public static class Rtn
    {
        public const byte Ok = 0x00;
        public const byte VerError = 0x01;        // 版本错误
        public const byte ChksumError = 0x02;     // 数据信息校验和错误 (CHKSUM)
        public const byte LchksumError = 0x03;    // 数据信息校验码错误 (LENGTH check nibble)
        public const byte InvalidCommand = 0x04;  // 命令无效 (unknown CID1/CID2, absent group)
        public const byte FormatError = 0x05;     // 命令格式错误 (INFO of the wrong size, bad text)
        public const byte InvalidData = 0x06;     // 无效数据 (value out of range)
        public const byte AdrError = 0x90;        // ADR错误 (no pack at that address)
    }

    /// <summary>One request as received: header fields, INFO bytes, and the first error found.</summary>
    public sealed class Request
    {
        public byte Ver;
        public byte Adr;
        public byte Cid1;
        public byte Cid2;
        public byte[] Info = new byte[0];
        /// <summary>Rtn.Ok when the frame is well formed, else the RTN code to answer with.</summary>
        public byte Error;
        public string Text;
    }

    public static class Frame
    {
        public const byte Soi = 0x7E; // '~'
        public const byte Eoi = 0x0D; // CR

        /// <summary>LENGTH field: 12-bit count of INFO characters with a 4-bit check nibble on top
        /// (the three nibbles summed, negated mod 16), always 4 hex characters.</summary>
        public static string LengthField(int infoChars)
        {
            int sum = (infoChars & 0xF) + ((infoChars >> 4) & 0xF) + ((infoChars >> 8) & 0xF);
            int check = (-(sum % 16)) & 0xF;
            return ((check << 12) | (infoChars & 0xFFF)).ToString("X4");
        }

        /// <summary>CHKSUM: two's complement of the 16-bit sum of the ASCII bytes, 4 hex characters.</summary>
        public static string Checksum(byte[] ascii, int start, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++) sum = (sum + ascii[start + i]) & 0xFFFF;
            return ((-sum) & 0xFFFF).ToString("X4");
        }

        /// <summary>Builds "~ VER ADR 46 RTN LENGTH INFO CHKSUM CR".</summary>
        public static byte[] Build(byte ver, byte adr, byte cid1, byte rtn, byte[] info)
        {
            var sb = new StringBuilder();
            foreach (byte b in info ?? new byte[0]) sb.Append(b.ToString("X2"));
            string infoHex = sb.ToString();
            string body = ver.ToString("X2") + adr.ToString("X2") + cid1.ToString("X2") + rtn.ToString("X2")
                          + LengthField(infoHex.Length) + infoHex;
            byte[] ascii = Encoding.ASCII.GetBytes(body);
            string chk = Checksum(ascii, 0, ascii.Length);
            return Encoding.ASCII.GetBytes("~" + body + chk + "\r");
        }

        static int HexVal(byte c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            return -1;
        }

        static int HexByte(byte[] f, int at)
        {
            int hi = HexVal(f[at]), lo = HexVal(f[at + 1]);
            return hi < 0 || lo < 0 ? -1 : (hi << 4) | lo;
        }

        /// <summary>
        /// Decodes one frame (from '~' to CR inclusive). Returns null when even VER and ADR cannot
        /// be read, because then there is no address to answer to. Otherwise the request carries
        /// the first error found, checked in this order: CHKSUM (02), LENGTH check nibble (03),
        /// LENGTH count or INFO text (05), VER (01); CID1 and ADR are left to the dispatcher.
        /// </summary>
        public static Request Parse(byte[] f)
        {
            // '~' + VER ADR CID1 CID2 LENGTH (12) + CHKSUM (4) + CR = 18 bytes at least.
            if (f.Length < 6 || f[0] != Soi || f[f.Length - 1] != Eoi) return null;
            int ver = HexByte(f, 1), adr = HexByte(f, 3);
            if (ver < 0 || adr < 0) return null;
            var req = new Request { Ver = (byte)ver, Adr = (byte)adr, Text = Encoding.ASCII.GetString(f).TrimEnd('\r') };
            if (f.Length < 18)
            {
                req.Error = Rtn.FormatError;
                return req;
            }
            int cid1 = HexByte(f, 5), cid2 = HexByte(f, 7);
            req.Cid1 = (byte)Math.Max(cid1, 0);
            req.Cid2 = (byte)Math.Max(cid2, 0);

            // CHKSUM covers everything between '~' and the 4 checksum characters.
            string got = Encoding.ASCII.GetString(f, f.Length - 5, 4).ToUpperInvariant();
            if (Checksum(f, 1, f.Length - 6) != got)
            {
                req.Error = Rtn.ChksumError;
                return req;
            }
            if (cid1 < 0 || cid2 < 0)
            {
                req.Error = Rtn.FormatError;
                return req;
            }
            int l0 = HexByte(f, 9), l1 = HexByte(f, 11);
            if (l0 < 0 || l1 < 0)
            {
                req.Error = Rtn.FormatError;
                return req;
            }
            int length = (l0 << 8) | l1;
            int count = length & 0xFFF;
            if (LengthField(count) != length.ToString("X4"))
            {
                req.Error = Rtn.LchksumError;
                return req;
            }
            int infoChars = f.Length - 18;
            if (infoChars != count || count % 2 != 0)
            {
                req.Error = Rtn.FormatError;
                return req;
            }
            var info = new byte[count / 2];
            for (int i = 0; i < info.Length; i++)
            {
                int v = HexByte(f, 13 + 2 * i);
                if (v < 0)
                {
                    req.Error = Rtn.FormatError;
                    return req;
                }
                info[i] = (byte)v;
            }
            req.Info = info;
            if (ver != 0x00 && (ver & 0xF0) != 0x20) req.Error = Rtn.VerError;
            return req;
        }
    }

    /// <summary>
    /// Collects bytes across reads and hands out whole frames: a frame starts at '~' and ends at
    /// the next CR. Bytes outside a frame are dropped; a new '~' restarts the frame being built.
    /// </summary>
    public sealed class FrameAssembler
    {
        const int MaxFrame = 8192;
        readonly List<byte> _buf = new List<byte>();
        bool _inFrame;

        public List<byte[]> Push(byte[] data, int count)
        {
            var frames = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                if (b == Frame.Soi)
                {
                    _buf.Clear();
                    _buf.Add(b);
                    _inFrame = true;
                    continue;
                }
                if (!_inFrame) continue;
                _buf.Add(b);
                if (b == Frame.Eoi)
                {
                    frames.Add(_buf.ToArray());
                    _buf.Clear();
                    _inFrame = false;
                }
                else if (_buf.Count > MaxFrame)
                {
                    _buf.Clear();
                    _inFrame = false;
                }
            }
            return frames;
        }
    }
}
