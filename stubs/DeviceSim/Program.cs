// Stand-in for the real DC-UPS power-supply device, for tests: a Modbus slave that serves the
// holding registers of a register file over Modbus TCP (MBAP) and/or Modbus RTU on a serial/pty path.
//
//   DeviceSim --regs FILE [--tcp PORT] [--rtu DEVICEPATH] [--slaves 1,2,...]
//
// Register file: one "INDEX VALUE" pair per line (decimal, INDEX = 400xx - 40001), '#' starts a
// comment; the table is at least 1300 registers long, unlisted registers are 0. Each unit id in
// --slaves (default 1) is one device with its own copy of the table; register 0 holds its
// address, and a write to it moves the device to the new address. FC03, FC06 and FC16 are served;
// a request past the end of the table gets exception 02, a bad count exception 03, any other
// function code exception 01; unknown unit ids get no reply.
// Standard input, one command a line: "set INDEX VALUE", "get INDEX", "dump", "quit".
// Standard output: "listening tcp PORT" / "listening rtu PATH" once ready, "write INDEX VALUE"
// for every register written by a master.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceSim
{
    public class Program
    {
        private const int MinTableLength = 1300;

        private class Slave
        {
            public byte Address;
            public ushort[] Regs;
        }

        private static readonly object sync = new object();
        private static readonly List<Slave> slaves = new List<Slave>();
        private static string regsPath;

        public static int Main(string[] args)
        {
            int tcpPort = 0;
            string rtuPath = null;
            List<byte> addresses = new List<byte>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--regs": regsPath = args[i + 1]; break;
                    case "--tcp": tcpPort = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    case "--rtu": rtuPath = args[i + 1]; break;
                    case "--slaves":
                        foreach (string s in args[i + 1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                            addresses.Add(byte.Parse(s.Trim(), CultureInfo.InvariantCulture));
                        break;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }
            if (regsPath == null || (tcpPort == 0 && rtuPath == null))
            {
                Console.Error.WriteLine("usage: DeviceSim --regs FILE [--tcp PORT] [--rtu DEVICEPATH] [--slaves 1,2,...]");
                return 2;
            }
            if (addresses.Count == 0)
                addresses.Add(1);

            ushort[] table = LoadRegs(regsPath);
            foreach (byte address in addresses)
                slaves.Add(new Slave { Address = address, Regs = WithAddress(table, address) });

            if (tcpPort != 0)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, tcpPort);
                listener.Start();
                StartThread(() => AcceptLoop(listener));
                Print("listening tcp " + tcpPort);
            }
            if (rtuPath != null)
            {
                SetRawMode(rtuPath);
                FileStream port = new FileStream(rtuPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                StartThread(() => RtuLoop(port));
                Print("listening rtu " + rtuPath);
            }

            // Without a standard input (EOF) the device keeps serving until it is killed.
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (!Command(line.Trim()))
                    return 0;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void StartThread(ThreadStart start)
        {
            new Thread(start) { IsBackground = true }.Start();
        }

        private static void Print(string text)
        {
            lock (Console.Out)
            {
                Console.Out.WriteLine(text);
                Console.Out.Flush();
            }
        }

        private static ushort[] LoadRegs(string path)
        {
            List<KeyValuePair<int, ushort>> pairs = new List<KeyValuePair<int, ushort>>();
            int length = MinTableLength;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw;
                int hash = line.IndexOf('#');
                if (hash >= 0)
                    line = line.Substring(0, hash);
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                if (parts.Length != 2)
                    throw new FormatException("bad register line: " + raw);
                int index = int.Parse(parts[0], CultureInfo.InvariantCulture);
                pairs.Add(new KeyValuePair<int, ushort>(index, ushort.Parse(parts[1], CultureInfo.InvariantCulture)));
                length = Math.Max(length, index + 1);
            }
            ushort[] regs = new ushort[length];
            foreach (KeyValuePair<int, ushort> pair in pairs)
                regs[pair.Key] = pair.Value;
            return regs;
        }

        private static ushort[] WithAddress(ushort[] table, byte address)
        {
            ushort[] regs = (ushort[])table.Clone();
            regs[0] = address;
            return regs;
        }

        private static bool Command(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return true;
            try
            {
                switch (parts[0])
                {
                    case "set":
                        {
                            int index = int.Parse(parts[1], CultureInfo.InvariantCulture);
                            ushort value = ushort.Parse(parts[2], CultureInfo.InvariantCulture);
                            lock (sync)
                            {
                                foreach (Slave slave in slaves)
                                    Store(slave, index, value);
                            }
                            Print("ok");
                            break;
                        }
                    case "get":
                        {
                            int index = int.Parse(parts[1], CultureInfo.InvariantCulture);
                            lock (sync)
                                Print(index + " " + slaves[0].Regs[index]);
                            break;
                        }
                    case "dump":
                        lock (sync)
                        {
                            foreach (Slave slave in slaves)
                            {
                                Print("slave " + slave.Address);
                                for (int i = 0; i < slave.Regs.Length; i++)
                                    if (slave.Regs[i] != 0)
                                        Print(i + " " + slave.Regs[i]);
                            }
                            Print("end");
                        }
                        break;
                    case "quit":
                        return false;
                    default:
                        Print("error unknown command " + parts[0]);
                        break;
                }
            }
            catch (Exception ex)
            {
                Print("error " + ex.Message);
            }
            return true;
        }

        // Register 0 is the slave address: the device answers at the new one from now on.
        private static void Store(Slave slave, int index, ushort value)
        {
            slave.Regs[index] = value;
            if (index == 0 && value >= 1 && value <= 247)
                slave.Address = (byte)value;
        }

        /// <summary>
        /// Executes one request PDU for a unit id; returns the reply PDU, or null for no reply.
        /// </summary>
        private static byte[] Handle(byte unit, byte[] pdu)
        {
            lock (sync)
            {
                Slave slave = slaves.Find(s => s.Address == unit);
                if (slave == null || pdu.Length < 1)
                    return null;
                byte fc = pdu[0];
                int length = slave.Regs.Length;
                if (fc == 3 && pdu.Length == 5)
                {
                    int start = (pdu[1] << 8) | pdu[2];
                    int count = (pdu[3] << 8) | pdu[4];
                    if (count < 1 || count > 125)
                        return Error(fc, 3);
                    if (start + count > length)
                        return Error(fc, 2);
                    byte[] reply = new byte[2 + count * 2];
                    reply[0] = fc;
                    reply[1] = (byte)(count * 2);
                    for (int i = 0; i < count; i++)
                    {
                        reply[2 + 2 * i] = (byte)(slave.Regs[start + i] >> 8);
                        reply[3 + 2 * i] = (byte)slave.Regs[start + i];
                    }
                    return reply;
                }
                if (fc == 6 && pdu.Length == 5)
                {
                    int index = (pdu[1] << 8) | pdu[2];
                    if (index >= length)
                        return Error(fc, 2);
                    ushort value = (ushort)((pdu[3] << 8) | pdu[4]);
                    Store(slave, index, value);
                    Print("write " + index + " " + value);
                    return (byte[])pdu.Clone();
                }
                if (fc == 16 && pdu.Length >= 6)
                {
                    int start = (pdu[1] << 8) | pdu[2];
                    int count = (pdu[3] << 8) | pdu[4];
                    if (count < 1 || count > 123 || pdu[5] != count * 2 || pdu.Length != 6 + count * 2)
                        return Error(fc, 3);
                    if (start + count > length)
                        return Error(fc, 2);
                    for (int i = 0; i < count; i++)
                    {
                        ushort value = (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]);
                        Store(slave, start + i, value);
                        Print("write " + (start + i) + " " + value);
                    }
                    return new byte[] { fc, pdu[1], pdu[2], pdu[3], pdu[4] };
                }
                if (fc == 3 || fc == 6 || fc == 16)
                    return Error(fc, 3);
                return Error(fc, 1);
            }
        }

        private static byte[] Error(byte fc, byte code)
        {
            return new byte[] { (byte)(fc | 0x80), code };
        }

        #region TCP

        private static void AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                StartThread(() => ServeTcp(client));
            }
        }

        private static void ServeTcp(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    byte[] header = new byte[7];
                    while (ReadExact(stream, header, 7))
                    {
                        int length = (header[4] << 8) | header[5];
                        if (length < 2)
                            break;
                        byte[] pdu = new byte[length - 1];
                        if (!ReadExact(stream, pdu, pdu.Length))
                            break;
                        byte[] reply = Handle(header[6], pdu);
                        if (reply == null)
                            continue;
                        byte[] frame = new byte[7 + reply.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((reply.Length + 1) >> 8);
                        frame[5] = (byte)(reply.Length + 1);
                        frame[6] = header[6];
                        Array.Copy(reply, 0, frame, 7, reply.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (IOException)
            {
                // The master went away.
            }
        }

        private static bool ReadExact(Stream stream, byte[] buffer, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }

        #endregion

        #region RTU

        private static ushort Crc16(List<byte> data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        // A pty that is not in raw mode would rewrite or echo bytes; socat's "raw,echo=0" does the same.
        private static void SetRawMode(string path)
        {
            try
            {
                Process stty = Process.Start(new ProcessStartInfo("stty", "-F " + path + " raw -echo") { UseShellExecute = false });
                stty.WaitForExit();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("stty failed: " + ex.Message);
            }
        }

        private static void RtuLoop(FileStream port)
        {
            BlockingCollection<byte[]> chunks = new BlockingCollection<byte[]>();
            StartThread(() =>
            {
                byte[] buffer = new byte[512];
                int n;
                while ((n = port.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] chunk = new byte[n];
                    Array.Copy(buffer, chunk, n);
                    chunks.Add(chunk);
                }
                chunks.CompleteAdding();
            });

            List<byte> frame = new List<byte>();
            while (true)
            {
                byte[] chunk;
                if (frame.Count == 0)
                {
                    if (!chunks.TryTake(out chunk, Timeout.Infinite))
                        return;
                }
                else if (!chunks.TryTake(out chunk, 10))
                {
                    // Silence gap: the frame ends here, whatever its function code.
                    if (frame.Count >= 4)
                        Execute(port, frame, frame.Count);
                    frame.Clear();
                    continue;
                }
                frame.AddRange(chunk);
                int expected;
                while ((expected = ExpectedLength(frame)) > 0 && frame.Count >= expected)
                {
                    if (!Execute(port, frame, expected))
                    {
                        frame.Clear();
                        break;
                    }
                    frame.RemoveRange(0, expected);
                }
            }
        }

        // Length of a FC03/06/16 request frame, or 0 while unknown (other codes end at a gap).
        private static int ExpectedLength(List<byte> frame)
        {
            if (frame.Count < 2)
                return 0;
            if (frame[1] == 3 || frame[1] == 6)
                return 8;
            if (frame[1] == 16 && frame.Count >= 7)
                return 9 + frame[6];
            return 0;
        }

        // Checks the CRC of the first count bytes and answers; false when the CRC is wrong.
        private static bool Execute(FileStream port, List<byte> frame, int count)
        {
            if (Crc16(frame, count - 2) != (ushort)(frame[count - 2] | (frame[count - 1] << 8)))
                return false;
            byte unit = frame[0];
            byte[] pdu = frame.GetRange(1, count - 3).ToArray();
            byte[] reply = Handle(unit, pdu);
            if (reply == null)
                return true;
            List<byte> answer = new List<byte>();
            answer.Add(unit);
            answer.AddRange(reply);
            ushort crc = Crc16(answer, answer.Count);
            answer.Add((byte)crc);
            answer.Add((byte)(crc >> 8));
            port.Write(answer.ToArray(), 0, answer.Count);
            port.Flush();
            return true;
        }

        #endregion
    }
}
