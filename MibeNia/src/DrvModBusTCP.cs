/*
 * Keeps one Modbus TCP master connection for each IP and port pair, and reads or writes holding
 * registers through it. Each public method gets the handle from GetModBusTcpHandle, which creates
 * a handle on first use or replaces one whose client reports disconnected. It then calls
 * EnsureConnected and sends the request on the handle's master. The handle list lives as long as
 * the driver, so connections are reused across calls.
 */
using System;
using System.Collections.Generic;
using Modbus.Device;
using System.Net.Sockets;


namespace MibeNia
{
    public class DrvModBusTCP
    {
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

                // Connecting inside the constructor means a failed connect throws out of
                // construction, so GetModBusTcpHandle adds nothing to the list.
                Reconnect();
            }

            public void Close()
            {
                if (mm != null)
                {
                    if (mm.Transport != null)
                    {
                        mm.Transport.Dispose();
                    }
                    mm.Dispose();
                    mm = null;
                }

                if (client != null)
                {
                    client.Close();
                }
            }

            public void Reconnect()
            {
                // Releases any earlier master and client before a new TcpClient replaces them.
                Close();

                client = new TcpClient();

                IAsyncResult ar = client.BeginConnect(ip, port, null, null);

                // Waits at most 5000 ms for the connect; on timeout the socket is closed and a
                // SocketException is thrown.
                if (!ar.AsyncWaitHandle.WaitOne(5000))
                {
                    if (mm != null)
                    {
                        if (mm.Transport != null)
                        {
                            mm.Transport.Dispose();
                        }
                        mm.Dispose();
                    }
                    client.Close();
                    throw new SocketException();
                }

                try
                {
                    // EndConnect rethrows a refused or failed connect; the client is closed before
                    // the error propagates.
                    client.EndConnect(ar);
                }
                catch
                {
                    client.Close();
                    throw;
                }

                mm = ModbusIpMaster.CreateIp(client);
                // With no retries, a failed request reaches the caller at once instead of being
                // resent.
                mm.Transport.Retries = 0;   //don't have to do retries
                mm.Transport.ReadTimeout = 3000; //response timeout -> 3000ms
                mm.Transport.WriteTimeout = 5000; //write timeout -> 5000ms
            }

            public void EnsureConnected()
            {
                // Connected reflects the last socket operation, so a peer that has dropped can
                // still read as connected until a request fails.
                if (client.Connected == true)
                {
                    return;
                }

                Reconnect();
            }
        }

        /// <summary>
        /// One handle per distinct IP string and port, searched linearly.
        /// </summary>
        private List<ModBusTcpHandle> mh;

        public DrvModBusTCP()
        {
            mh = new List<ModBusTcpHandle>();
        }

        private ModBusTcpHandle GetModBusTcpHandle(string ip, int port)
        {
            // The IP is compared as an exact string, so two spellings of one host get separate
            // handles.
            ModBusTcpHandle mbh =
                mh.Find(e => e.ip.Equals(ip) && e.port == port);

            if (mbh == null)
            {
                mbh = new ModBusTcpHandle(ip, port);
                mh.Add(mbh);
            }
            else
            {
                // Lets see if it's connected
                if (mbh.client.Connected == false)
                {
                    // Let's replace this guy
                    ModBusTcpHandle newMbh = new ModBusTcpHandle(ip, port);
                    // The replacement connects before the old handle is closed; if that connect
                    // throws, the stale entry stays in the list.
                    mbh.Close();
                    mh.Remove(mbh);
                    mh.Add(newMbh);
                    mbh = newMbh;
                }
            }

            return mbh;
        }

        public UInt16 ReadHoldingRegister(string ip, int port, byte slaveAddress, UInt16 address)
        {
            GetModBusTcpHandle(ip, port).EnsureConnected();
            ushort[] values = GetModBusTcpHandle(ip, port).mm.ReadHoldingRegisters(slaveAddress, address, 1);
            // Only one register is requested, so the array holds exactly one value.
            return values[0];

        }

        public ushort[] ReadHoldingRegisters(string ip, int port, byte slaveAddress, UInt16 startAddress, UInt16 numberOfPoints)
        {
            GetModBusTcpHandle(ip, port).EnsureConnected();
            return GetModBusTcpHandle(ip, port).mm.ReadHoldingRegisters(slaveAddress, startAddress, numberOfPoints);
        }

        public void WriteHoldingRegister(string ip, int port, byte slaveAddress, ushort address, ushort value)
        {
            GetModBusTcpHandle(ip, port).EnsureConnected();
            GetModBusTcpHandle(ip, port).mm.WriteSingleRegister(slaveAddress, address, value);
        }

        public void WriteHoldingRegisters(string ip, int port, byte slaveAddress, ushort startAddress, UInt16[] values)
        {
            GetModBusTcpHandle(ip, port).EnsureConnected();
            GetModBusTcpHandle(ip, port).mm.WriteMultipleRegisters(slaveAddress, startAddress, values);
        }
    }
}
