// Stand-in for the NModbus 1.x API (Modbus.SlaveException), written from the callers in
// ZalriBex and MibeNia: only the members they use.
using System;

namespace Modbus
{
    /// <summary>
    /// Thrown when a slave answers with an exception reply (function code | 0x80).
    /// </summary>
    public class SlaveException : Exception
    {
        public SlaveException(byte slaveAddress, byte functionCode, byte exceptionCode)
            : base(string.Format("Slave {0}: function code {1} returned exception code {2}", slaveAddress, functionCode, exceptionCode))
        {
        }
    }
}
