using System;
using System.IO.Ports;
using System.Windows.Forms;
using Modbus.Device;

namespace MibeNia {
    /// <summary>
    /// A Modbus RTU master over a serial port
    /// </summary>
    public class DrvModBusRTU {
        // Private stuff
        private SerialPort sp;
        private ModbusSerialMaster mm;
        public bool SerialPortOpeningError;

        // Properties
        public bool IsOpen {
            get { return sp.IsOpen; }
        }
        public String Port {
            get { return sp.PortName; }
        }
        public int BaudRate {
            get { return sp.BaudRate; }
        }
        public Parity Parity {
            get { return sp.Parity; }
        }
        public StopBits Stopbits {
            get { return sp.StopBits; }
        }


        /// <summary>
        /// Constructor for Serial
        /// </summary>
        public DrvModBusRTU() {
            sp = new SerialPort();
        }

        public void Open( string port, int baudrate, Parity parity, StopBits stopbits ) {
            if (mm != null) {
                mm.Dispose();
            }

            Close();

            sp.PortName = port;
            sp.BaudRate = baudrate;
            sp.Parity = parity;
            sp.StopBits = stopbits;
            sp.Handshake = Handshake.None;
            try {
                if (port.Equals( "DISABLED" )) {
                    throw new Exception( "Serial port disabled" );
                }

                sp.Open();
            }
            catch (Exception ex) {
                // This is to keep calling this function over and over on EnsureOpened
                // we do not want that as it freezes the screen
                SerialPortOpeningError = true; 
                throw ex;
            }

            CreateModBusMaster();

            SerialPortOpeningError = false;
        }

        public void Close() {
            if (sp.IsOpen) {
                if (mm != null) {
                    mm.Dispose();
                }

                sp.Close();
            }
        }

        public void Change( string port, int baudrate, Parity parity, StopBits stopbits ) {
            Close();

            try {
                Open( port, baudrate, parity, stopbits );
            }
            catch (Exception) {

            }
        }

        private void EnsureOpened() {
            if (sp.IsOpen) {
                return;
            }

            if (mm != null) {
                mm.Dispose();
            }

            try {
                sp.Open();
            }
            catch (Exception ex) {
                // This is to keep calling this function over and over on EnsureOpened
                // we do not want that as it freezes the screen
                SerialPortOpeningError = true; 
                throw ex;
            }

            CreateModBusMaster();

            SerialPortOpeningError = false;
        }

        private void CreateModBusMaster() {
            try {
                mm = ModbusSerialMaster.CreateRtu( sp );
                // Give it a timeout
                mm.Transport.ReadTimeout = 300;

                mm.Transport.WriteTimeout = 1000;
                mm.Transport.Retries = 0;
            }
            catch (Exception ex) {
                // This is to keep calling this function over and over on EnsureOpened
                // we do not want that as it freezes the screen
                SerialPortOpeningError = true; 
                throw ex;
            }
        }

        public UInt16 ReadHoldingRegister( byte slaveAddress, UInt16 address ) {
            EnsureOpened();

            UInt16[] readData = mm.ReadHoldingRegisters( slaveAddress, address, 1 );

            return readData[0];
        } 

        public UInt16[] ReadHoldingRegisters( byte slaveAddress, UInt16 startAddress, UInt16 numberOfPoints ) {
            EnsureOpened();

            return mm.ReadHoldingRegisters( slaveAddress, startAddress, numberOfPoints );
        } 

        public void WriteHoldingRegister( byte slaveAddress, UInt16 address, UInt16 value ) {
            mm.WriteSingleRegister( slaveAddress, address, value );
        }

        public void WriteHoldingRegisters( byte slaveAddress, UInt16 startAddress, UInt16[] values ) {
            mm.WriteMultipleRegisters( slaveAddress, startAddress, values );
        }
    }

}
