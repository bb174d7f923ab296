// Stand-in for the NModbus 1.x API (Modbus.SlaveException), written from the callers in
// 001_ZalriBex and 002_MibeNia: only the members they use.
using System;

namespace Modbus
{
    /// <summary>
    /// Thrown when a slave answers with an exception reply (function code | 0x80).
    /// </summary>
    public class SlaveException : Exception
    {
        public byte SlaveAddress { get; private set; }
        public byte FunctionCode { get; private set; }
        public byte SlaveExceptionCode { get; private set; }

        public SlaveException(byte slaveAddress, byte functionCode, byte exceptionCode)
            : base(BuildMessage(slaveAddress, functionCode, exceptionCode))
        {
            SlaveAddress = slaveAddress;
            FunctionCode = functionCode;
            SlaveExceptionCode = exceptionCode;
        }

        private static string BuildMessage(byte slaveAddress, byte functionCode, byte exceptionCode)
        {
            string text;
            switch (exceptionCode)
            {
                case 1: text = "Illegal function"; break;
                case 2: text = "Illegal data address"; break;
                case 3: text = "Illegal data value"; break;
                case 4: text = "Slave device failure"; break;
                case 5: text = "Acknowledge"; break;
                case 6: text = "Slave device busy"; break;
                default: text = "Unknown exception"; break;
            }
            return string.Format("Slave {0}: function code {1} returned exception code {2} ({3})",
                slaveAddress, functionCode, exceptionCode, text);
        }
    }
}
