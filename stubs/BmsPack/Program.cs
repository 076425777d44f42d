// Entry point of the stand-in battery-pack BMS (for trying the program without hardware): opens the
// serial port, reads it by polling (Mono never raises SerialPort.DataReceived), assembles "~ ... CR"
// frames (or, with --modbus, Modbus RTU frames: Rtu.cs) across split reads and answers each one from
// the pack state.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace BmsPack
{
    public static class Program
    {
        const string Usage =
@"BmsPack: a stand-in battery-pack BMS for trying the program without hardware.
usage: mono BmsPack.exe <port> [baud] [options]
  <port>            serial port to answer on, e.g. /dev/ttyUSB1 (the program opens the other end)
  [baud]            default 9600 (over a pty the baud does not matter)
  --packs N         number of packs, addresses 1..N (default 4, at most 15)
  --modbus          speak Modbus RTU instead of the ""~"" protocol (for the windows FrmMain and
                    Form1): functions 0x03/0x10, slave addresses 1..N, register map in Rtu.cs
  --cells N         cells per pack (default 16, at most 32)
  --protocol CODE   protocol code sent for command 0x00/0x4F (default UN_V1.9); it must be one of
                    the program's SurportProtocol_* texts (Form1.Init.cs), and it picks the
                    reply layouts
  --absent B,B..    command bytes (hex) to answer with RTN 04, as if the group did not exist (e.g. E1,E7)
  --seed N          seed for the drift (default: from the clock)
  --quiet           do not print each request and reply
  --commands        print the command table and exit";

        public static int Main(string[] args)
        {
            string port = null;
            int baud = 9600, packs = 4, cells = 16, seed = Environment.TickCount & 0x7FFF;
            string protocol = "UN_V1.9";
            bool quiet = false, modbus = false;
            var absent = new System.Collections.Generic.List<byte>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + a);
                    switch (a)
                    {
                        case "--packs": packs = int.Parse(Next()); break;
                        case "--cells": cells = int.Parse(Next()); break;
                        case "--protocol": protocol = Next(); break;
                        case "--seed": seed = int.Parse(Next()); break;
                        case "--quiet": quiet = true; break;
                        case "--modbus": modbus = true; break;
                        case "--absent":
                            absent.AddRange(Next().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                .Select(s => Convert.ToByte(s.Trim().Replace("0x", "").Replace("0X", ""), 16)));
                            break;
                        case "--commands": PrintTable(); return 0;
                        case "-h": case "--help": Console.WriteLine(Usage); return 0;
                        default:
                            if (a.StartsWith("-")) throw new ArgumentException("unknown option " + a);
                            if (port == null) port = a;
                            else baud = int.Parse(a);
                            break;
                    }
                }
                if (port == null) throw new ArgumentException("no port given");
                if (packs < 1 || packs > 15) throw new ArgumentException("--packs must be 1..15");
                if (cells < 1 || cells > Pack.MaxCells) throw new ArgumentException("--cells must be 1.." + Pack.MaxCells);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
            {
                Console.Error.WriteLine("BmsPack: " + e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var sys = new BmsSystem(packs, cells, protocol, seed);
            foreach (var b in absent) sys.Absent.Add(b);
            return Serve(sys, port, baud, quiet, modbus);
        }

        static void PrintTable()
        {
            foreach (var kv in CommandTable.Commands.OrderBy(k => k.Key))
                Console.WriteLine("0x{0:X2}  {1}", kv.Key, kv.Value.Job);
            Console.WriteLine("0x99 codes:");
            Console.WriteLine("  0x{0:X2}+n  select CAN protocol bit n (also 0x23 with 0x{1:X2}+n)", CommandTable.CanControlBase, CommandTable.CanSetBase);
            foreach (var kv in CommandTable.Controls.OrderBy(k => k.Key))
                Console.WriteLine("  0x{0:X2}  {1}", kv.Key, kv.Value.Job);
        }

        static int Serve(BmsSystem sys, string portName, int baud, bool quiet, bool modbus)
        {
            var port = new SerialPort(portName, baud, Parity.None, 8, StopBits.One)
            {
                Handshake = Handshake.None,
                ReadTimeout = 500,
                WriteTimeout = 2000
            };
            try
            {
                port.Open();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("BmsPack: cannot open {0}: {1}", portName, e.Message);
                Console.Error.WriteLine("BmsPack: on a pty, run with LD_PRELOAD=.../stubs/ptyfix/ptyfix.so");
                return 1;
            }

            bool stop = false;
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop = true; };
            DateTime last = DateTime.Now;
            using (new Timer(_ =>
            {
                lock (sys.Lock)
                {
                    DateTime now = DateTime.Now;
                    sys.Tick((now - last).TotalSeconds);
                    last = now;
                }
            }, null, 1000, 1000))
            {
                Console.WriteLine("BmsPack: answering on {0} at {1} baud: {2} pack(s) x {3} cells, {4}",
                    portName, baud, sys.PackCount, sys.CellsPerPack,
                    modbus ? "Modbus RTU, slave addresses 1.." + sys.PackCount : "protocol code \"" + sys.ProtocolCode + "\"");
                var assembler = new FrameAssembler();
                var rtu = new RtuAssembler();
                var buf = new byte[4096];
                void Handle(List<byte[]> frames)
                {
                    foreach (var frame in frames)
                    {
                        byte[] reply;
                        string job;
                        lock (sys.Lock) reply = modbus ? Rtu.Answer(sys, frame, out job) : Answer(sys, frame, out job);
                        if (!quiet)
                            Console.WriteLine("{0:HH:mm:ss.fff} RX {1}\n             TX {2}  ({3})", DateTime.Now,
                                modbus ? Rtu.Hex(frame) : Encoding.ASCII.GetString(frame).TrimEnd('\r'),
                                reply == null ? "-" : modbus ? Rtu.Hex(reply) : Encoding.ASCII.GetString(reply).TrimEnd('\r'), job);
                        if (reply != null) port.Write(reply, 0, reply.Length);
                    }
                }
                while (!stop)
                {
                    int n;
                    try
                    {
                        n = port.BytesToRead;
                        if (n <= 0)
                        {
                            if (modbus) Handle(rtu.Idle());
                            Thread.Sleep(5);
                            continue;
                        }
                        n = port.Read(buf, 0, Math.Min(n, buf.Length));
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    catch (Exception e) when (e is IOException || e is InvalidOperationException || e is UnauthorizedAccessException)
                    {
                        Console.Error.WriteLine("BmsPack: port error: " + e.Message);
                        return 1;
                    }
                    Handle(modbus ? rtu.Push(buf, n) : assembler.Push(buf, n));
                }
            }
            port.Close();
            return 0;
        }

        /// <summary>Checks one frame and builds the reply; null when there is no address to answer to.</summary>
        public static byte[] Answer(BmsSystem sys, byte[] frame, out string job)
        {
            var req = Frame.Parse(frame);
            job = "unreadable frame, no reply";
            if (req == null) return null;
            Reply reply;
            if (req.Error != Rtn.Ok)
            {
                job = "frame error";
                reply = Reply.Err(req.Error);
            }
            else if (req.Cid1 != 0x46 || !CommandTable.Commands.TryGetValue(req.Cid2, out var cmd) || sys.Absent.Contains(req.Cid2))
            {
                job = req.Cid1 != 0x46 ? "unknown CID1" : sys.Absent.Contains(req.Cid2) ? "absent (--absent)" : "unknown command";
                reply = Reply.Err(Rtn.InvalidCommand);
            }
            else
            {
                job = cmd.Job;
                var pack = sys.ByAdr(req.Adr);
                reply = pack == null ? Reply.Err(Rtn.AdrError) : cmd.Run(new Ctx { Req = req, Pack = pack, Sys = sys });
            }
            if (reply.Rtn != Rtn.Ok) job += ": RTN " + reply.Rtn.ToString("X2");
            return Frame.Build(req.Ver, req.Adr, 0x46, reply.Rtn, reply.Info);
        }
    }
}
