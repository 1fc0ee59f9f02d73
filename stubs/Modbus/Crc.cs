// Stand-in code (stubs/): the CRC-16/Modbus that the RTU master and the simulated controller
// both put at the end of each frame.
using System;

namespace Modbus.Device
{
    internal static class Crc
    {
        /// <summary>
        /// CRC-16/Modbus (reflected polynomial 0xA001, start 0xFFFF) of the first count bytes.
        /// The frame carries it low byte first.
        /// </summary>
        internal static ushort Compute(byte[] data, int count)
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

        /// <summary>
        /// The first count bytes of message followed by their CRC: a frame ready to send.
        /// </summary>
        internal static byte[] Frame(byte[] message, int count)
        {
            byte[] frame = new byte[count + 2];
            Array.Copy(message, frame, count);
            ushort crc = Compute(message, count);
            frame[count] = (byte)crc;
            frame[count + 1] = (byte)(crc >> 8);
            return frame;
        }

        /// <summary>
        /// True when the last two of the count bytes hold the CRC of the bytes before them.
        /// </summary>
        internal static bool Check(byte[] frame, int count)
        {
            ushort crc = Compute(frame, count - 2);
            return frame[count - 2] == (byte)crc && frame[count - 1] == (byte)(crc >> 8);
        }
    }
}
