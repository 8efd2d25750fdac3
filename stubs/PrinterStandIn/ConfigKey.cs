// Part of the printer stand-in (see Program.cs): one typed configuration key of the IM printers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PrinterStandIn
{
    public class ConfigKey
    {
        public string TypeRange { get; private set; }
        public string Unit { get; private set; }
        public bool Restart { get; private set; }
        public bool Debug { get; private set; }
        public byte[] Default { get; private set; }
        public byte[] Value { get; set; }

        private ConfigKey(string typeRange, string unit, byte[] value, bool restart = false, bool debug = false)
        {
            TypeRange = typeRange;
            Unit = unit;
            Restart = restart;
            Debug = debug;
            Default = value;
            Value = value;
        }

        private static byte[] Big(long value, int size)
        {
            return Enumerable.Range(0, size).Select(i => (byte)(value >> (8 * (size - 1 - i)))).ToArray();
        }

        private static byte[] Text(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        public static Dictionary<string, ConfigKey> Defaults()
        {
            return new Dictionary<string, ConfigKey>
            {
                { "SPEED", new ConfigKey("UINT16[300,50]", "mm/s", Big(150, 2)) },
                { "PRE_FEED", new ConfigKey("INT16[1200,-1200]", "12/mm", Big(24, 2)) },
                { "POST_FEED", new ConfigKey("INT16[1200,-1200]", "12/mm", Big(0, 2)) },
                { "TIMEOUT", new ConfigKey("UINT16[10000]", "ms", Big(1000, 2)) },
                { "DIRECTION", new ConfigKey("ONOFF", "", new byte[] { 0 }) },
                { "RESOLUTION", new ConfigKey("UINT16[600,100]", "dpi", Big(300, 2), restart: true) },
                { "DATA_INPUT_FORMAT", new ConfigKey("ASCII[16]", "", Text("ZPL")) },
                { "SERIAL_BAUD", new ConfigKey("UINT32[115200,1200]", "", Big(9600, 4), restart: true) },
                { "SERIAL_PARITY", new ConfigKey("UINT8[2]", "", new byte[] { 0 }) },
                { "SERIAL_STOP", new ConfigKey("UINT8[2,1]", "", new byte[] { 1 }) },
                { "OFFSET_ROTATION", new ConfigKey("INT8", "", new byte[] { 0 }) },
                { "OFFSET_HORIZONTAL", new ConfigKey("INT16[1200,-1200]", "12/mm", Big(0, 2)) },
                { "OFFSET_VERTICAL", new ConfigKey("INT16[1200,-1200]", "12/mm", Big(0, 2)) },
                { "SKIP_LABEL_FEED", new ConfigKey("ONOFF", "", new byte[] { 1 }) },
                { "ROTATION_SPEED_REL", new ConfigKey("UINT8[100]", "%", new byte[] { 50 }) },
                { "NETWORK_IP", new ConfigKey("IP", "", new byte[] { 127, 0, 0, 1 }, restart: true) },
                { "NETWORK_MAC_ID", new ConfigKey("MAC", "", new byte[] { 0, 17, 34, 51, 68, 85 }) },
                { "PRINTER_NAME", new ConfigKey("UTF8[32]", "", Text("Line 1")) },
                { "HEAD_OFFSETS", new ConfigKey("VECTOR<UINT16[500]>", "", Big(10, 2).Concat(Big(20, 2)).ToArray()) },
                { "LOG_LEVEL", new ConfigKey("UINT8[5]", "", new byte[] { 1 }, debug: true) },
                { "AUTO_INIT", new ConfigKey("ONOFF", "", new byte[] { 1 }) }
            };
        }

        /// <summary>The flags, the unit, NUL, the type and range, NUL, the default value.</summary>
        public byte[] ValueType()
        {
            return new[] { (byte)(Restart ? 1 : 0), (byte)0, (byte)(Debug ? 1 : 0) }
                .Concat(Text(Unit)).Concat(new byte[] { 0 }).Concat(Text(TypeRange)).Concat(new byte[] { 0 }).Concat(Default).ToArray();
        }

        /// <summary>Keeps the value when it fits the type and range; otherwise the old value stays.</summary>
        public void Set(byte[] value)
        {
            if (Fits(value))
                Value = value;
        }

        private bool Fits(byte[] value)
        {
            string type = TypeRange;
            bool vector = type.StartsWith("VECTOR<");
            if (vector)
                type = type.Substring(7, type.Length - 8);
            long? max = null, min = null;
            int bracket = type.IndexOf('[');
            if (bracket >= 0)
            {
                string[] bounds = type.Substring(bracket + 1, type.Length - bracket - 2).Split(',');
                max = long.Parse(bounds[0], CultureInfo.InvariantCulture);
                if (bounds.Length > 1)
                    min = long.Parse(bounds[1], CultureInfo.InvariantCulture);
                type = type.Substring(0, bracket);
            }
            switch (type)
            {
                case "ASCII":
                case "UTF8":
                    return max == null || value.Count(b => b != 0) <= max;
                case "IP":
                    return value.Length == 4;
                case "MAC":
                    return value.Length == 6;
                case "ONOFF":
                    return value.Length == 1 && value[0] <= 1;
            }
            int size = type.EndsWith("8") ? 1 : type.EndsWith("16") ? 2 : 4;
            bool signed = type.StartsWith("INT");
            if (value.Length == 0 || value.Length % size != 0 || (!vector && value.Length != size))
                return false;
            long typeMax = signed ? (1L << (size * 8 - 1)) - 1 : (1L << (size * 8)) - 1;
            long typeMin = signed ? -(1L << (size * 8 - 1)) : 0;
            for (int i = 0; i < value.Length; i += size)
            {
                long number = 0;
                for (int k = 0; k < size; k++)
                    number = (number << 8) | value[i + k];
                if (signed && number > typeMax)
                    number -= 1L << (size * 8);
                if (number > (max ?? typeMax) || number < (min ?? typeMin))
                    return false;
            }
            return true;
        }
    }
}
