// Stand-in for the NModbus 1.x API (Modbus.IO transports), written from the callers in
// ZalriBex and MibeNia: Retries, ReadTimeout, WriteTimeout (ms) and Dispose.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace Modbus.IO
{
    /// <summary>
    /// Sends one request PDU (function code + data) to a slave and returns the reply PDU.
    /// A request that times out is sent again up to Retries more times.
    /// </summary>
    public abstract class ModbusTransport : IDisposable
    {
        public int Retries { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        protected ModbusTransport()
        {
            // NModbus also starts Retries at 3, but it keeps ReadTimeout and WriteTimeout on the
            // stream resource (the socket or port) rather than fixing them at 1000 ms.
            Retries = 3;
            ReadTimeout = 1000;
            WriteTimeout = 1000;
        }

        internal byte[] Exchange(byte slave, byte[] pdu)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    byte[] reply = SendOnce(slave, pdu);
                    if (reply.Length < 1)
                        throw new IOException("Empty Modbus reply");
                    if (reply[0] == (pdu[0] | 0x80))
                        throw new SlaveException(slave, pdu[0], reply.Length > 1 ? reply[1] : (byte)0);
                    if (reply[0] != pdu[0])
                        throw new IOException(string.Format("Reply function code {0} does not match request {1}", reply[0], pdu[0]));
                    return reply;
                }
                catch (TimeoutException)
                {
                    // Only a TimeoutException is retried here, at once; NModbus also retries
                    // IOException and format errors, waits between attempts, and retries a busy
                    // slave's exception reply.
                    if (attempt >= Retries)
                        throw;
                }
            }
        }

        protected abstract byte[] SendOnce(byte slave, byte[] pdu);

        public abstract void Dispose();
    }

    /// <summary>
    /// Modbus TCP: MBAP header (transaction id, protocol 0, length, unit id) + PDU over the client's stream.
    /// </summary>
    public class IpTransport : ModbusTransport
    {
        private readonly TcpClient client;
        private ushort transactionId;

        public IpTransport(TcpClient client)
        {
            this.client = client;
        }

        protected override byte[] SendOnce(byte slave, byte[] pdu)
        {
            NetworkStream stream = client.GetStream();
            ushort tid = ++transactionId;
            byte[] frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(tid >> 8);
            frame[1] = (byte)tid;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = slave;
            Array.Copy(pdu, 0, frame, 7, pdu.Length);
            stream.WriteTimeout = WriteTimeout > 0 ? WriteTimeout : System.Threading.Timeout.Infinite;
            stream.Write(frame, 0, frame.Length);

            DateTime deadline = DateTime.UtcNow.AddMilliseconds(ReadTimeout);
            while (true)
            {
                byte[] header = ReadExact(stream, 7, deadline);
                int length = (header[4] << 8) | header[5];
                if (length < 2)
                    throw new IOException("Invalid MBAP length " + length);
                byte[] reply = ReadExact(stream, length - 1, deadline);
                // A late reply to an earlier, timed-out request is dropped.
                if (((header[0] << 8) | header[1]) == tid)
                    return reply;
            }
        }

        private byte[] ReadExact(NetworkStream stream, int count, DateTime deadline)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int us = -1;
                if (ReadTimeout > 0)
                {
                    us = (int)(deadline - DateTime.UtcNow).TotalMilliseconds * 1000;
                    if (us <= 0)
                        throw new TimeoutException("No Modbus TCP reply within " + ReadTimeout + " ms");
                }
                if (!client.Client.Poll(us, SelectMode.SelectRead))
                    throw new TimeoutException("No Modbus TCP reply within " + ReadTimeout + " ms");
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0)
                    throw new IOException("Modbus TCP connection closed by the slave");
                got += n;
            }
            return buffer;
        }

        public override void Dispose()
        {
            client.Close();
        }
    }

    /// <summary>
    /// Modbus RTU: slave, PDU, CRC16 (low byte first) over an already open SerialPort.
    /// Disposing leaves the port alone: its owner closes and reopens it.
    /// </summary>
    public class RtuTransport : ModbusTransport
    {
        private readonly SerialPort port;

        public RtuTransport(SerialPort port)
        {
            this.port = port;
        }

        public static ushort Crc16(byte[] data, int count)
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

        protected override byte[] SendOnce(byte slave, byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = slave;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);

            port.ReadTimeout = ReadTimeout > 0 ? ReadTimeout : SerialPort.InfiniteTimeout;
            port.WriteTimeout = WriteTimeout > 0 ? WriteTimeout : SerialPort.InfiniteTimeout;
            port.DiscardInBuffer();
            port.Write(frame, 0, frame.Length);

            byte[] reply = new byte[256];
            ReadInto(reply, 0, 2);
            int have = 2, total;
            if ((reply[1] & 0x80) != 0)
                total = 5;
            else if (reply[1] == 3)
            {
                ReadInto(reply, 2, 1);
                have = 3;
                total = 5 + reply[2];
            }
            else
                total = 8;
            ReadInto(reply, have, total - have);

            ushort got = (ushort)(reply[total - 2] | (reply[total - 1] << 8));
            if (got != Crc16(reply, total - 2))
                throw new IOException("Modbus RTU reply has a wrong CRC");
            if (reply[0] != slave)
                throw new IOException(string.Format("Modbus RTU reply from slave {0}, expected {1}", reply[0], slave));

            byte[] replyPdu = new byte[total - 3];
            Array.Copy(reply, 1, replyPdu, 0, replyPdu.Length);
            return replyPdu;
        }

        private void ReadInto(byte[] buffer, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                int b = port.ReadByte();
                if (b < 0)
                    throw new IOException("Serial port closed");
                buffer[offset + i] = (byte)b;
            }
        }

        /// <summary>
        /// Empty in this stub, unlike NModbus, whose transport disposes its stream resource and
        /// with it the serial port.
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
