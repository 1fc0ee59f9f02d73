// Stand-in (stubs/) for the air-curtain heater controller, a device: a simulated Modbus RTU
// slave on one end of a serial line (stubs/with-controller.sh puts the program on the other).
// Functions 1, 3, 4, 5, 6, 15 and 16; exception 02 for an address out of range; frames for other
// slaves are ignored. Each second its temperatures drift a little and an optional override file
// of "register value" lines is read again, its values replacing input registers. It prints each
// write it receives, and answers "+++" with a text line.
//
// Usage: mono Controller.exe PORT [--slave N] [--software 0xNN] [--override FILE]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;
using Modbus.Device;

namespace AircurtainController
{
    internal static class Program
    {
        // The device's defaults: 130 is the device id, 0x90 software 9.0, 9600 baud, slave 200.
        private static readonly ushort[] holding = { 0, 1024, 256, 0, 0, 1024, 1024, 0, 2, 0, 130, 0x90, 255, 65535, 65281, 770, 57, 57, 65535, 65535, 9600, 200, 250, 257, 12000, 512, 140, 712, 38047, 31877, 25710, 12950, 200, 210, 20, 60, 0, 512, 50, 130, 255, 0, 32868, 32960, 3072, 4614, 6156, 512, 90, 120, 60, 64, 40, 1500, 0, 124, 135, 10, 0, 64, 512, 512, 512, 512, 2 };

        // Input registers as the device measures them: flags, status (LAT sensor, relay 1), DIP
        // switches (master, weather compensation), AT 20 degC, DT 22 degC, NTC1/2, 24 V, LAT 30
        // degC, outside 8 degC, EEPROM present, LAT target 35 degC, integral, power 60 %.
        private static readonly ushort[] measured = { 0, 0, 0, 0, 1, 2, 3, 0x0A00, 0x0204, 0, 143, 166, 150, 150, 447, 0, 0, 30095, 47500, 1, 0, 26524, 100, 60, 0, 0, 0, 0, 0 };
        private static readonly ushort[] start = (ushort[])measured.Clone();
        private static readonly int[] drifting = { 10, 11, 12, 13, 17, 18 };
        private static readonly int[] driftStep = { 1, 1, 1, 1, 20, 100 };

        private static readonly ushort[] inputs = new ushort[measured.Length];
        private static readonly bool[] coils = new bool[16];
        private static readonly Dictionary<int, ushort> overrides = new Dictionary<int, ushort>();
        private static readonly Random random = new Random();
        private static readonly object sync = new object();
        private static byte slave = 200;
        private static bool on = true;
        private static string overrideFile;
        private static Timer timer;

        private static void Main(string[] args)
        {
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--slave")
                    slave = byte.Parse(args[i + 1]);
                else if (args[i] == "--software")
                    holding[11] = Convert.ToUInt16(args[i + 1], 16);
                else if (args[i] == "--override")
                    overrideFile = args[i + 1];
            }
            holding[21] = slave;

            SerialPort port = new SerialPort(args[0], 9600);
            // A silence this long ends a partial frame (RTU frames are sent without gaps).
            port.ReadTimeout = 200;
            port.Open();
            timer = new Timer(everySecond, null, 0, 1000);
            Console.WriteLine("Simulated air-curtain controller: slave " + slave + " on " + args[0]);

            byte[] buffer = new byte[512];
            int count = 0;
            while (true)
            {
                try
                {
                    count += port.Read(buffer, count, buffer.Length - count);
                    count = serve(port, buffer, count);
                }
                catch (TimeoutException)
                {
                    count = 0;
                }
            }
        }

        /// <summary>
        /// Answers every whole frame at the start of the buffer and returns how many bytes are
        /// left waiting for the rest of a frame. A frame with a bad CRC loses its first byte, so
        /// the next frame is found again.
        /// </summary>
        private static int serve(SerialPort port, byte[] buffer, int count)
        {
            while (count > 0)
            {
                int used = 1;
                if (buffer[0] == '+')
                {
                    if (count < 3)
                        return count;
                    if (buffer[1] == '+' && buffer[2] == '+')
                    {
                        port.Write("Air curtain controller: Modbus slave " + slave + ", " + holding[20] + " baud\r\n");
                        used = 3;
                    }
                }
                else
                {
                    if (count < 7)
                        return count;
                    int length = (buffer[1] == 15 || buffer[1] == 16) ? 9 + buffer[6] : 8;
                    if (count < length)
                        return count;
                    if (Crc.Check(buffer, length))
                    {
                        if (buffer[0] == slave)
                            reply(port, buffer);
                        used = length;
                    }
                }
                count -= used;
                Array.Copy(buffer, used, buffer, 0, count);
            }
            return 0;
        }

        private static void reply(SerialPort port, byte[] request)
        {
            byte function = request[1];
            int address = (request[2] << 8) | request[3];
            int n = (request[4] << 8) | request[5];
            List<byte> answer = new List<byte> { slave, function };
            lock (sync)
            {
                int size = function == 1 || function == 5 || function == 15 ? coils.Length : function == 4 ? inputs.Length : holding.Length;
                if (function == 5 || function == 6)
                    n = 1;
                if (function != 1 && function != 3 && function != 4 && function != 5 && function != 6 && function != 15 && function != 16)
                    answer = exception(function, 1);
                else if (n < 1 || address + n > size)
                    answer = exception(function, 2);
                else if (function == 1)
                {
                    byte[] bits = new byte[(n + 7) / 8];
                    for (int i = 0; i < n; i++)
                        if (coils[address + i])
                            bits[i / 8] |= (byte)(1 << (i % 8));
                    answer.Add((byte)bits.Length);
                    answer.AddRange(bits);
                }
                else if (function == 3 || function == 4)
                {
                    ushort[] table = function == 3 ? holding : inputs;
                    answer.Add((byte)(2 * n));
                    for (int i = 0; i < n; i++)
                    {
                        answer.Add((byte)(table[address + i] >> 8));
                        answer.Add((byte)table[address + i]);
                    }
                }
                else
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (function == 5)
                            writeCoil(address, request[4] == 0xFF);
                        else if (function == 15)
                            writeCoil(address + i, (request[7 + i / 8] & (1 << (i % 8))) != 0);
                        else if (function == 6)
                            writeHolding(address, (ushort)((request[4] << 8) | request[5]));
                        else
                            writeHolding(address + i, (ushort)((request[7 + 2 * i] << 8) | request[8 + 2 * i]));
                    }
                    // Write replies echo the address and the value or count.
                    for (int i = 2; i < 6; i++)
                        answer.Add(request[i]);
                }
                update();
            }
            byte[] frame = Crc.Frame(answer.ToArray(), answer.Count);
            port.Write(frame, 0, frame.Length);
        }

        private static List<byte> exception(byte function, byte code)
        {
            return new List<byte> { slave, (byte)(function | 0x80), code };
        }

        /// <summary>
        /// Coil 0 turns the curtain on and coil 1 turns it off when written on.
        /// </summary>
        private static void writeCoil(int coil, bool value)
        {
            Console.WriteLine("write coil " + coil + " = " + (value ? "ON" : "OFF"));
            coils[coil] = value;
            if (value && coil <= 1)
                on = coil == 0;
        }

        /// <summary>
        /// Bit 0 written to holding register 3 turns the curtain on, bit 1 turns it off.
        /// </summary>
        private static void writeHolding(int register, ushort value)
        {
            Console.WriteLine("write holding " + register + " = " + value);
            holding[register] = value;
            if (register == 3 && (value & 3) != 0)
                on = (value & 1) != 0;
        }

        private static void everySecond(object state)
        {
            Dictionary<int, ushort> read = new Dictionary<int, ushort>();
            if (overrideFile != null && File.Exists(overrideFile))
                foreach (string line in File.ReadAllLines(overrideFile))
                {
                    string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    int register;
                    ushort value;
                    if (parts.Length == 2 && int.TryParse(parts[0], out register) && ushort.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) && register >= 0 && register < inputs.Length)
                        read[register] = value;
                }
            lock (sync)
            {
                for (int i = 0; i < drifting.Length; i++)
                {
                    int r = drifting[i];
                    int drifted = measured[r] + random.Next(-1, 2) * driftStep[i];
                    measured[r] = (ushort)Math.Max(start[r] - 10 * driftStep[i], Math.Min(start[r] + 10 * driftStep[i], drifted));
                }
                overrides.Clear();
                foreach (KeyValuePair<int, ushort> o in read)
                    overrides.Add(o.Key, o.Value);
                update();
            }
        }

        /// <summary>
        /// Input registers from the measurements, the ON/OFF state (flags bit 0, no power while
        /// off) and the overrides.
        /// </summary>
        private static void update()
        {
            measured.CopyTo(inputs, 0);
            inputs[4] = (ushort)(on ? measured[4] | 1 : measured[4] & ~1);
            if (!on)
                inputs[23] = 0;
            foreach (KeyValuePair<int, ushort> o in overrides)
                inputs[o.Key] = o.Value;
        }
    }
}
