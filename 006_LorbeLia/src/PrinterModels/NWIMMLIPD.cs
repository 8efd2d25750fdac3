using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PrinterDriverDLL;
using Quavedex.APCAPI;

namespace LorbeLia.PrinterModels
{
    /// <summary>
    /// Driver of the multi-head NW IM printers: print heads with a postview each, pending errors,
    /// the printer clock and typed configuration keys, whose value types and values travel as hex.
    /// </summary>
    public class NWIMMLIPD : NWPrinterDriver
    {
        public NWIMMLIPD()
        {
            Api = new APCAPI(this);
        }

        public APCAPI Api { get; private set; }

        public List<strucAdvancedLabelProperties> AdvancedLabelProperties { get; set; } = new List<strucAdvancedLabelProperties>();

        public override void ShowPrinterDialog(PrinterAction action)
        {
            using (var dialog = new PDMLIPrintForm(this))
                dialog.ShowDialog();
        }

        /// <summary>The format the printer has loaded (C12), unless one is set here; null when none.</summary>
        public override string CurrentFormat
        {
            get
            {
                if (base.CurrentFormat != null)
                    return base.CurrentFormat;
                string[] c12 = RequestC12();
                return c12.Length == 4 && c12[1] != "" ? c12[1] : null;
            }
            set { base.CurrentFormat = value; }
        }

        /// <summary>HD: the numbers of the print heads in use.</summary>
        public int[] ActivePrintHeads
        {
            get { return Request(CreateSequence("HD")).Skip(1).Select(h => int.Parse(h, CultureInfo.InvariantCulture)).ToArray(); }
        }

        public bool IsSerialConnected
        {
            get { return PrinterCon != null && PrinterCon.SerialPort != null && PrinterCon.SerialPort.IsOpen; }
        }

        /// <summary>ST: the printer's state in words.</summary>
        public string RequestStatus()
        {
            string[] fields = Request(CreateSequence("ST"));
            return fields.Length >= 2 ? fields[1] : "";
        }

        /// <summary>ER: the pending errors, one a line; those that contain errorId when it is given.</summary>
        public string GetPrinterErrors(string errorId)
        {
            return string.Join(Environment.NewLine, Request(CreateSequence("ER")).Skip(1).Where(e => e.Contains(errorId)));
        }

        public void ResetErrors()
        {
            SendSequence(CreateSequence("ER,CLR"));
        }

        /// <summary>CLK: the printer clock as yyyyMMddHHmmss.</summary>
        public string RequestPrinterDateTime()
        {
            string[] fields = Request(CreateSequence("?CLK"));
            return fields.Length >= 2 ? fields[1] : "";
        }

        public string SetPrinterDateTime(string sValue)
        {
            string[] fields = Request(CreateSequence("CLK," + sValue));
            return fields.Length >= 2 ? fields[1] : "";
        }

        public string PrinterDateTime
        {
            get { return RequestPrinterDateTime(); }
            set { SetPrinterDateTime(value); }
        }

        /// <summary>KEYS: the names of the configuration keys.</summary>
        public IEnumerable<string> RequestConfigurationKeys()
        {
            return Request(CreateSequence("KEYS")).Skip(1).ToList();
        }

        /// <summary>
        /// VT: restart, idle-only and debug flags (a byte each), the unit, NUL, the type and range,
        /// NUL, the default value.
        /// </summary>
        public byte[] RequestConfigurationValueType(string key)
        {
            return HexField(Request(CreateSequence("VT," + key)));
        }

        /// <summary>VAL: a key's value in its type's bytes.</summary>
        public byte[] RequestConfiguration(string key)
        {
            return HexField(Request(CreateSequence("?VAL," + key)));
        }

        /// <summary>Writes a key's value; the reply holds the value the printer kept.</summary>
        public byte[] SetConfiguration(string key, byte[] value)
        {
            return HexField(Request(CreateSequence("VAL," + key + "," + Hex(value))));
        }

        /// <summary>A key's description: its words, such as "Pre feed" for PRE_FEED.</summary>
        public string GetString(string key, CultureInfo culture)
        {
            string words = key.Replace('_', ' ').ToLower(culture);
            return words.Length == 0 ? words : char.ToUpper(words[0], culture) + words.Substring(1);
        }

        /// <summary>
        /// The postview of a head (0-based): P gives the line count as two 3-digit bytes, p each
        /// line as 80 3-digit bytes, 8 pixels each with the high bit first, 1 black. Null when
        /// the head has none.
        /// </summary>
        public Bitmap RequestPostViewImage(ProgressBar optionalProgressBar, int head)
        {
            string[] count = Request(CreateSequence("?P," + head));
            if (count.Length != 1 || count[0].Length != 6)
                return null;
            int lines = (int.Parse(count[0].Substring(0, 3)) << 8) + int.Parse(count[0].Substring(3, 3));
            if (lines == 0)
                return null;
            if (optionalProgressBar != null)
            {
                optionalProgressBar.Maximum = lines;
                optionalProgressBar.Visible = true;
            }
            var bitmap = new Bitmap(640, lines);
            for (int y = 0; y < lines; y++)
            {
                string[] row = Request(CreateSequence("?p," + head + "," + (y + 1).ToString("0000")));
                if (row.Length != 1 || row[0].Length != 240)
                    continue;
                for (int k = 0; k < 80; k++)
                {
                    int value = int.Parse(row[0].Substring(k * 3, 3));
                    for (int bit = 0; bit < 8; bit++)
                        bitmap.SetPixel(k * 8 + bit, y, (value & (0x80 >> bit)) != 0 ? Color.Black : Color.White);
                }
                if (optionalProgressBar != null)
                    optionalProgressBar.Value = y + 1;
            }
            if (optionalProgressBar != null)
                optionalProgressBar.Visible = false;
            return bitmap;
        }

        internal static byte[] HexField(string[] fields)
        {
            return fields.Length >= 3 ? PDMLIPrintForm.HexStringToByteArray(fields[2]) : new byte[0];
        }

        public static string Hex(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
