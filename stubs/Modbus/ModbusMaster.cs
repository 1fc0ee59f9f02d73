// Stand-in (stubs/) for the Modbus.Device library, which no served package provides: a small
// Modbus RTU master over System.IO.Ports.SerialPort with only the members the program calls.
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus.Device
{
    /// <summary>
    /// Sends RTU requests and reads their replies within the port's ReadTimeout. A timeout is
    /// retried Retries times and then thrown as it came; an exception reply or a bad CRC throws.
    /// </summary>
    public class ModbusTransport
    {
        private readonly SerialPort port;

        internal ModbusTransport(SerialPort serialPort)
        {
            port = serialPort;
        }

        /// <summary>
        /// Zero unless set in this stub, so a timeout is thrown at once; NModbus starts its
        /// transport at three retries.
        /// </summary>
        public int Retries { get; set; }

        /// <summary>
        /// Sends slave, function and data with their CRC and returns the reply without its CRC.
        /// </summary>
        internal byte[] Request(params byte[] message)
        {
            byte[] frame = Crc.Frame(message, message.Length);

            for (int attempt = 0; ; attempt++)
            {
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);
                try
                {
                    return readReply(message[0], message[1]);
                }
                catch (TimeoutException)
                {
                    if (attempt >= Retries)
                        throw;
                }
            }
        }

        private byte[] readReply(byte slave, byte function)
        {
            byte[] reply = new byte[256];
            readBytes(reply, 0, 2);
            int have = 2;
            int length = 8;
            if ((reply[1] & 0x80) != 0)
                length = 5;
            else if (reply[1] <= 4)
            {
                // Read replies carry a byte count after the function code.
                readBytes(reply, 2, 1);
                have = 3;
                length = 5 + reply[2];
            }
            readBytes(reply, have, length - have);

            if (!Crc.Check(reply, length))
                throw new IOException("Modbus reply with a bad CRC from slave " + reply[0]);
            if (reply[0] != slave || (reply[1] & 0x7F) != function)
                throw new IOException("Modbus reply from slave " + reply[0] + " function " + (reply[1] & 0x7F) + " does not match the request");
            // An exception reply throws IOException in this stub, where NModbus throws its
            // SlaveException carrying the exception code.
            if ((reply[1] & 0x80) != 0)
                throw new IOException("Modbus exception " + reply[2] + " from slave " + slave + " for function " + function);

            byte[] result = new byte[length - 2];
            Array.Copy(reply, result, result.Length);
            return result;
        }

        private void readBytes(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = port.Read(buffer, offset, count);
                offset += n;
                count -= n;
            }
        }
    }

    public abstract class ModbusMaster
    {
        protected ModbusMaster(ModbusTransport transport)
        {
            Transport = transport;
        }

        public ModbusTransport Transport { get; private set; }

        public bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] reply = read(slaveAddress, 1, startAddress, numberOfPoints);
            bool[] coils = new bool[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                coils[i] = (reply[3 + i / 8] & (1 << (i % 8))) != 0;
            return coils;
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return words(read(slaveAddress, 4, startAddress, numberOfPoints));
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return words(read(slaveAddress, 3, startAddress, numberOfPoints));
        }

        public void WriteSingleCoil(byte slaveAddress, ushort coilAddress, bool value)
        {
            Transport.Request(slaveAddress, 5, (byte)(coilAddress >> 8), (byte)coilAddress, (byte)(value ? 0xFF : 0), 0);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Transport.Request(slaveAddress, 6, (byte)(registerAddress >> 8), (byte)registerAddress, (byte)(value >> 8), (byte)value);
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] message = header(slaveAddress, 16, startAddress, data.Length, data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                message[7 + 2 * i] = (byte)(data[i] >> 8);
                message[8 + 2 * i] = (byte)data[i];
            }
            Transport.Request(message);
        }

        public void WriteMultipleCoils(byte slaveAddress, ushort startAddress, bool[] data)
        {
            byte[] message = header(slaveAddress, 15, startAddress, data.Length, (data.Length + 7) / 8);
            for (int i = 0; i < data.Length; i++)
                if (data[i])
                    message[7 + i / 8] |= (byte)(1 << (i % 8));
            Transport.Request(message);
        }

        /// <summary>
        /// Counts are not checked in this stub. NModbus throws ArgumentException for reads outside
        /// 1 to 2000 coils or 1 to 125 registers.
        /// </summary>
        private byte[] read(byte slave, byte function, ushort start, ushort count)
        {
            return Transport.Request(slave, function, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count);
        }

        /// <summary>
        /// A write-multiple message: slave, function, start, count and byte count, then room for
        /// the data bytes.
        /// </summary>
        private static byte[] header(byte slave, byte function, ushort start, int count, int byteCount)
        {
            byte[] message = new byte[7 + byteCount];
            message[0] = slave;
            message[1] = function;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(count >> 8);
            message[5] = (byte)count;
            message[6] = (byte)byteCount;
            return message;
        }

        /// <summary>
        /// The big-endian registers of a read reply, after slave, function and byte count.
        /// </summary>
        private static ushort[] words(byte[] reply)
        {
            ushort[] registers = new ushort[reply[2] / 2];
            for (int i = 0; i < registers.Length; i++)
                registers[i] = (ushort)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            return registers;
        }
    }

    public class ModbusSerialMaster : ModbusMaster
    {
        private ModbusSerialMaster(SerialPort serialPort)
            : base(new ModbusTransport(serialPort))
        {
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(serialPort);
        }
    }
}
