/*
 * Runs the ZalriBex Windows service, alongside a Modbus TCP driver and a small state record. Main
 * hands a single service instance to ServiceBase.Run and logs any exception it throws.
 * DrvModBusTCP caches one ModBusTcpHandle per IP and port and looks it up on every register call,
 * so a dropped or never-made link is rebuilt on demand and connection failures reach the caller as
 * exceptions. Data packs a state code and a timeout into a five-byte layout and reads them back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Pipes;
using System.Text;
using System.ServiceProcess;
using System.Net.Sockets;

using Modbus;
using Modbus.Device;
using System.Diagnostics.Eventing.Reader;
using System.Xml.Linq;

namespace ZalriBex
{
    static class Program
    {
        private static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new ZalriBex() };
            try
            {
                ServiceBase.Run(ServicesToRun);
            }
            catch (Exception ex)
            {
                // Only the message is logged, with a local timestamp. The exception is not
                // rethrown, so Main simply returns.
                ZalriBex.AddToLog(DateTime.Now.ToString() + " - Exception: " + ex.Message + Environment.NewLine, TraceEventType.Information, 0);
            }
        }
    }
    public class DrvModBusTCP
    {
        /// <summary>
        /// Owns one TcpClient and its ModbusIpMaster for a single ip and port pair. The constructor
        /// connects at once, so creating a handle either yields a connected one or throws.
        /// </summary>
        private class ModBusTcpHandle
        {
            public string ip;
            public int port;
            public TcpClient client;
            public ModbusIpMaster mm;
            public ModBusTcpHandle(string ip, int port)
            {
                this.ip = ip;
                this.port = port;
                Reconnect();
            }
            /// <summary>
            /// Each member is checked for null first, so this can run on a half-built handle. mm is
            /// cleared so a later Close does not dispose it twice.
            /// </summary>
            public void Close()
            {
                if (client != null)
                {
                    client.Close();
                }
                if (mm != null)
                {
                    mm.Dispose();
                    mm = null;
                }
            }
            public void Reconnect()
            {
                Close();
                client = new TcpClient();

                // The connect is started asynchronously only so the wait can be capped at 5000 ms.
                // A timeout closes the socket and throws a SocketException.
                IAsyncResult ar = client.BeginConnect(ip, port, null, null);
                bool connected = ar.AsyncWaitHandle.WaitOne(5000);
                if (!connected)
                {
                    if (mm != null)
                    {
                        if (this.mm.Transport != null)
                        {
                            this.mm.Transport.Dispose();
                        }
                        this.mm.Dispose();
                    }
                    this.client.Close();
                    throw new SocketException();
                }
                else
                {
                    try
                    {
                        // EndConnect raises any error from the attempt, such as a refused
                        // connection; the client is closed before the error is rethrown.
                        client.EndConnect(ar);
                    }
                    catch
                    {
                        client.Close();
                        throw;
                    }
                    mm = ModbusIpMaster.CreateIp(client);
                    // Timeouts are in milliseconds. With no retries, a lost reply surfaces as an
                    // exception from the read after about 3 seconds.
                    mm.Transport.Retries = 0;   //don't have to do retries
                    mm.Transport.ReadTimeout = 3000;
                    mm.Transport.WriteTimeout = 5000;
                }
            }
            public void EnsureConnected()
            {
                // TcpClient.Connected reflects the state as of the last I/O, so a peer that
                // dropped silently is noticed only once a read or write fails.
                if (client.Connected)
                {
                    return;
                }
                Reconnect();
            }

        }
        private List<ModBusTcpHandle> mh;
        public DrvModBusTCP()
        {
            mh = new List<ModBusTcpHandle>();
        }
        /// <summary>
        /// Searches the list linearly by ip and port. A handle found disconnected is replaced, and
        /// the new one is built before the old one is removed, so if reconnecting throws, the old
        /// handle stays in the list.
        /// </summary>
        private ModBusTcpHandle GetModBusTcpHandle(string ip, int port)
        {
            ModBusTcpHandle h = mh.Find(delegate(ModBusTcpHandle temp)
            { return temp.ip.Equals(ip) && temp.port == port; });

            if (h == null)
            {
                h = new ModBusTcpHandle(ip, port);
                mh.Add(h);
            }
            else
            {
                if (!h.client.Connected)
                {
                    ModBusTcpHandle new_h = new ModBusTcpHandle(ip, port);
                    h.Close();
                    mh.Remove(h);
                    mh.Add(new_h);
                    h = new_h;
                }
            }
            return h;
        }
        /// <summary>
        /// Only inspects the cache; unlike the read and write calls, it never opens a connection.
        /// </summary>
        public bool IsConnected(string ip, int port)
        {
            ModBusTcpHandle h = mh.Find(delegate(ModBusTcpHandle temp)
            { return temp.ip.Equals(ip) && temp.port == port; });

            if (h == null)
            {
                return false;
            }
            else
            {
                if (h.client.Connected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public ushort ReadHoldingRegister(string ip, int port, byte slaveAddress, ushort address)
        {
            // Each method looks the handle up twice. The second lookup returns the same handle
            // unless the link dropped between the two calls, in which case a fresh handle is
            // built.
            GetModBusTcpHandle(ip, port).EnsureConnected();
            ushort[] h = GetModBusTcpHandle(ip, port).mm.ReadHoldingRegisters(slaveAddress, address, 1);
            // One register is requested, so the result array has a single element.
            return h[0];
        }
        public ushort[] ReadHoldingRegisters(string ip, int port, byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            GetModBusTcpHandle(ip, port).EnsureConnected();
            return GetModBusTcpHandle(ip, port).mm.ReadHoldingRegisters(slaveAddress, startAddress, numberOfPoints);
        }
        public void WriteHoldingRegister(string ip, int port, byte slaveAddress, ushort address, ushort value)
        {
            GetModBusTcpHandle(ip, port).EnsureConnected();
            GetModBusTcpHandle(ip, port).mm.WriteSingleRegister(slaveAddress, address, value);
        }
        public void WriteHoldingRegisters(string ip, int port, byte slaveAddress, ushort startAddress, ushort[] values)
        {
            GetModBusTcpHandle(ip, port).EnsureConnected();
            GetModBusTcpHandle(ip, port).mm.WriteMultipleRegisters(slaveAddress, startAddress, values);
        }

    }

    public enum eIxrilorShutdownSrvcCmd
    {
        ASSC_NONE = 0x00,
        ASSC_PIPEDISCONNECTED = 0x10,
        ASSC_PIPECONNECTED = 0x11,
        ASSC_PIPEREADERROR = 0x12,
        ASSC_STOP = 0x20,
        ASSC_START = 0x21,
        ASSC_RELOAD = 0x22,
        ASSC_GETSTATE = 0x30
    };
    public enum eIxrilorShutdownSrvcState
    {
        ASSS_PIPE_DISCONNECTED = 0x00,
        ASSS_PIPE_PARSING_ERROR = 0x01,
        ASSS_STOPPED = 0x10,
        ASSS_STOPPED_PORT_NOT_FOUND = 0x11,
        ASSS_STOPPED_PORT_BUSY = 0x12,
        ASSS_STOPPED_PORT_INVALID = 0x13,
        ASSS_STOPPED_TCP_INVALID = 0x14,
        ASSS_STOPPED_ERROR = 0x1F,
        ASSS_WAITING_FOR_TRIGGER = 0x20,
        ASSS_TRIGGERED = 0x40,
        ASSS_SHUTTINGDOWN = 0x7F
    };
    public class Data
    {
        public eIxrilorShutdownSrvcState state;
        public int timeout;
        /// <summary>
        /// One byte for the state plus four bytes for the Int32 timeout.
        /// </summary>
        public const int SerializedByteCount = 5;
        public Data()
        {
            state = eIxrilorShutdownSrvcState.ASSS_STOPPED;
            timeout = 0;
        }
        /// <summary>
        /// True for every state except the six ASSS_STOPPED variants, so ASSS_PIPE_DISCONNECTED and
        /// ASSS_PIPE_PARSING_ERROR count as running.
        /// </summary>
        public bool IsRunning()
        {
            if ((state != eIxrilorShutdownSrvcState.ASSS_STOPPED)
                && (state != eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_NOT_FOUND)
                && (state != eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_BUSY)
                && (state != eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_INVALID)
                && (state != eIxrilorShutdownSrvcState.ASSS_STOPPED_TCP_INVALID)
                && (state != eIxrilorShutdownSrvcState.ASSS_STOPPED_ERROR))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void FromBytes(byte[] ba)
        {
            // Arrays longer than five bytes are accepted and the extra bytes ignored. Byte 0 is
            // cast to the enum without checking that it names a defined state.
            if (ba.Length >= Data.SerializedByteCount)
            {
                state = (eIxrilorShutdownSrvcState)ba[0];
                // BitConverter reads in the machine's byte order, which matches ToBytes run on the
                // same kind of machine.
                timeout = BitConverter.ToInt32(ba, 1);
            }
            else
            {
                throw new Exception("Invalid byte array size for de-serialization");
            }
        }
        public byte[] ToBytes()
        {
            byte[] ba = new byte[5];
            // Convert.ToByte throws OverflowException above 255; every defined state is at most
            // 0x7F.
            ba[0] = Convert.ToByte(state);
            // On a little-endian machine, ASSS_WAITING_FOR_TRIGGER with a timeout of 300 (0x012C)
            // gives 0x20, 0x2C, 0x01, 0x00, 0x00.
            FillBytes(ba, 1, timeout);
            return ba;
        }
        /// <summary>
        /// Copies the four bytes of value in BitConverter order into ba starting at startIndex; ba
        /// must have room for all four.
        /// </summary>
        private void FillBytes(byte[] ba, int startIndex, int value)
        {
            byte[] bafromInt = BitConverter.GetBytes(value);
            for (int i = 0; i < 4; i++)
            {
                ba[startIndex + i] = bafromInt[i];
            }
        }

    }
}
