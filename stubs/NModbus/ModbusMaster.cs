// Stand-in for the NModbus 1.x API (Modbus.Device masters), written from the callers in
// ZalriBex and MibeNia: CreateIp, CreateRtu, FC03, FC06, FC16, Transport, Dispose.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using Modbus.IO;

namespace Modbus.Device
{
    /// <summary>
    /// Builds holding-register requests and checks the replies; the transport does the framing.
    /// </summary>
    public abstract class ModbusMaster : IDisposable
    {
        public ModbusTransport Transport { get; private set; }

        protected ModbusMaster(ModbusTransport transport)
        {
            Transport = transport;
        }

        /// <summary>
        /// Unlike NModbus, which rejects a numberOfPoints outside 1..125 with an ArgumentException
        /// before sending, this stub sends any count, so even 0 goes out as a request.
        /// </summary>
        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] reply = Transport.Exchange(slaveAddress, new byte[] {
                3, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numberOfPoints >> 8), (byte)numberOfPoints });
            if (reply.Length < 2 || reply[1] != numberOfPoints * 2 || reply.Length != 2 + reply[1])
                throw new IOException("Modbus reply has a wrong byte count");
            ushort[] values = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                values[i] = (ushort)((reply[2 + 2 * i] << 8) | reply[3 + 2 * i]);
            return values;
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            byte[] request = new byte[] {
                6, (byte)(registerAddress >> 8), (byte)registerAddress, (byte)(value >> 8), (byte)value };
            CheckEcho(Transport.Exchange(slaveAddress, request), request);
        }

        /// <summary>
        /// NModbus rejects null data or more than 123 registers before sending; this stub checks
        /// neither and sends an empty or longer list as it is.
        /// </summary>
        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] request = new byte[6 + data.Length * 2];
            request[0] = 16;
            request[1] = (byte)(startAddress >> 8);
            request[2] = (byte)startAddress;
            request[3] = (byte)(data.Length >> 8);
            request[4] = (byte)data.Length;
            request[5] = (byte)(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                request[6 + 2 * i] = (byte)(data[i] >> 8);
                request[7 + 2 * i] = (byte)data[i];
            }
            CheckEcho(Transport.Exchange(slaveAddress, request), request);
        }

        // FC06 echoes the whole request, FC16 its start address and count.
        private static void CheckEcho(byte[] reply, byte[] request)
        {
            if (reply.Length != 5)
                throw new IOException("Modbus write reply has a wrong length");
            for (int i = 1; i < 5; i++)
                if (reply[i] != request[i])
                    throw new IOException("Modbus write reply does not echo the request");
        }

        public void Dispose()
        {
            Transport.Dispose();
        }
    }

    /// <summary>
    /// Modbus TCP master over a connected TcpClient.
    /// </summary>
    public class ModbusIpMaster : ModbusMaster
    {
        private ModbusIpMaster(ModbusTransport transport) : base(transport)
        {
        }

        public static ModbusIpMaster CreateIp(TcpClient tcpClient)
        {
            return new ModbusIpMaster(new IpTransport(tcpClient));
        }
    }

    /// <summary>
    /// Modbus RTU master over an open SerialPort.
    /// </summary>
    public class ModbusSerialMaster : ModbusMaster
    {
        private ModbusSerialMaster(ModbusTransport transport) : base(transport)
        {
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(new RtuTransport(serialPort));
        }
    }
}
