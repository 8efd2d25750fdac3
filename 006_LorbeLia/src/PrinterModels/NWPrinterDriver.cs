/*
 * Drives NW coding printers over a TCP socket or a serial port through one request/reply exchange.
 * CreateConnection opens the link and sets IsConnected, SendSequenceBytes writes a command and
 * reads bytes up to ETX, and Request splits a framed reply into fields. The command methods build
 * their text with CreateSequence and then either discard the reply or parse its fields, where
 * field 0 echoes the command. IsConnected is the shared state: CreateConnection must set it before
 * any send, and a failed exchange clears it, so every later call returns null or empty until a new
 * connection is made.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using LorbeLia.HelpWrappers.ac.NGLibrary.NWModels;
using PrinterDriverDLL;

namespace LorbeLia.PrinterModels
{
    /// <summary>
    /// Driver of the NW coding printers. Every command is sent as text ended by ETX (0x03), and the
    /// printer answers each with one reply framed "&lt;...&gt;" with comma-separated fields, also
    /// ended by ETX. The connection is "TCP" with "host:port", or a serial port "name:baud".
    /// </summary>
    public class NWPrinterDriver : PrinterDriver
    {
        /// <summary>
        /// Ends every command sent and every reply read; it is never part of the reply bytes
        /// returned.
        /// </summary>
        public const byte ETX = 0x03;
        /// <summary>
        /// Milliseconds; used as the serial read timeout and as the stream read timeout of any
        /// exchange given no timeout of its own.
        /// </summary>
        private const int DefaultTimeout = 3000;
        /// <summary>
        /// Code page 1252 turns commands into bytes and replies back into text, one byte per
        /// character.
        /// </summary>
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

        /// <summary>
        /// Filled from the status field of C11 by name, or by number in declaration order, so "2"
        /// means Printing.
        /// </summary>
        public enum HardwareStatus
        {
            Unknown,
            Ready,
            Printing,
            Stopped,
            Error
        }

        /// <summary>
        /// The printer's settings. A negative number marks a setting the printer lacks.
        /// </summary>
        public struct strucProperties
        {
            public int Language;
            public int Mirror;
            public int Resistance;
            /// <summary>
            /// ReadPrinterProperties fills Time and Date from the same printer clock; saving takes
            /// the date part of Date and the time of day of Time.
            /// </summary>
            public DateTime Time;
            public DateTime Date;
            public int Density;
            public int ExtSignal;
            public int PrintSpeed;
            public int BackwardSpeed;
            public int PrintSep;
            public int PrintCycle;
            /// <summary>
            /// Sent as 1 or 0 and read as true only for 1, so a printer lacking it reads as false
            /// and the setting is still written.
            /// </summary>
            public bool Target;
            public int PrintDelay;
            public int EValve;
            public int EValveOff;
            public int CycleEndDelay;
            public int Motors;
            public int DelayBetweenPrintheads;
            public int HeadReturnDelay;
            /// <summary>
            /// Like Target, it is always written when advanced is true, since a bool has no
            /// negative marker.
            /// </summary>
            public bool UseRibbon;
            public int LateralAdvance;
            public int SideSteps;
            public int RibbonSpeed;
            public int MechanicalLength;
        }

        /// <summary>The settings that SavePrinterProperties writes with advanced = true.</summary>
        private static readonly string[] AdvancedKeys = { "UseRibbon", "LateralAdvance", "SideSteps", "RibbonSpeed", "MechanicalLength" };

        /// <summary>
        /// Replaced by each CreateConnection before it tries to connect, so it holds the new
        /// settings even when that attempt fails; NWIMMLIPD reads its serial port to tell whether a
        /// serial link is open.
        /// </summary>
        public PrinterConnection PrinterCon { get; private set; }
        /// <summary>
        /// Checked before each exchange and cleared by DestroyConnection and by any failed
        /// exchange, so no command is sent again until CreateConnection succeeds.
        /// </summary>
        public bool IsConnected { get; set; }
        /// <summary>
        /// Virtual so that NWIMMLIPD can fall back to the format the printer reports in C12 when
        /// none is set here.
        /// </summary>
        public virtual string CurrentFormat { get; set; }
        /// <summary>
        /// Changed only by RequestC11; it stays Unknown until that runs, and becomes Unknown when
        /// the reply lacks a known status.
        /// </summary>
        public HardwareStatus HardwarePrinterStatus { get; private set; }

        public override void ShowPrinterDialog(PrinterAction action)
        {
            using (var dialog = new LorbeLiaForm(this) { Action = action })
                dialog.ShowDialog();
        }

        /// <summary>
        /// The text after the last colon is the port or the baud rate: "COM3:9600" opens COM3 at
        /// 9600 baud, and a "TCP" string "host:9100" connects to port 9100. Any type other than
        /// "TCP" is treated as serial. A string without a colon, or with a non-numeric number,
        /// throws inside the try, so it is logged and false is returned.
        /// </summary>
        public bool CreateConnection(string conType, string sConnectionString)
        {
            PrinterCon = new PrinterConnection { ConnectionType = conType, ConnectionString = sConnectionString };
            try
            {
                int colon = sConnectionString.LastIndexOf(':');
                string address = sConnectionString.Substring(0, colon);
                int number = int.Parse(sConnectionString.Substring(colon + 1), CultureInfo.InvariantCulture);
                if (conType == "TCP")
                {
                    PrinterCon.TcpClient = new TcpClient();
                    PrinterCon.TcpClient.Connect(address, number);
                }
                else
                {
                    PrinterCon.SerialPort = new SerialPort(address, number) { ReadTimeout = DefaultTimeout };
                    PrinterCon.SerialPort.Open();
                }
                IsConnected = true;
            }
            catch (Exception exp)
            {
                Logger.Log(exp, "CreateConnection " + conType + " " + sConnectionString, this);
                IsConnected = false;
            }
            return IsConnected;
        }

        /// <summary>
        /// Returns true in every case; afterwards each send returns null at once because
        /// IsConnected is false.
        /// </summary>
        public bool DestroyConnection()
        {
            if (PrinterCon != null)
            {
                if (PrinterCon.TcpClient != null)
                    PrinterCon.TcpClient.Close();
                if (PrinterCon.SerialPort != null && PrinterCon.SerialPort.IsOpen)
                    PrinterCon.SerialPort.Close();
                PrinterCon.TcpClient = null;
            }
            IsConnected = false;
            return true;
        }

        /// <summary>
        /// Frames a command, e.g. "D,LOT1" becomes "&lt;D,LOT1&gt;"; the ETX is added later by
        /// SendSequenceBytes.
        /// </summary>
        public string CreateSequence(string sequence)
        {
            return "<" + sequence + ">";
        }

        /// <summary>
        /// Returns "" when the exchange fails; iReturnLen cuts the reply in bytes before it is
        /// decoded.
        /// </summary>
        public string SendSequence(string sequence, int iReturnLen = -1)
        {
            byte[] reply = SendSequenceBytes(sequence, iReturnLen, 0);
            return reply == null ? "" : Cp1252.GetString(reply);
        }

        public byte[] SendSequenceBytes(string sequence)
        {
            return SendSequenceBytes(sequence, -1, 0);
        }

        /// <summary>
        /// Sends the command and reads its reply up to ETX, within timeout milliseconds (0: the
        /// default). iReturnLen limits the bytes returned (-1: all). Null when the printer does not
        /// answer; the connection is then marked lost.
        /// </summary>
        public byte[] SendSequenceBytes(string sequence, int iReturnLen, int timeout)
        {
            if (!IsConnected || PrinterCon == null)
                return null;
            try
            {
                Stream stream = PrinterCon.Stream;
                // A timeout of 0 or less falls back to DefaultTimeout; a read that takes longer
                // throws and ends in the catch below.
                stream.ReadTimeout = timeout > 0 ? timeout : DefaultTimeout;
                byte[] command = Cp1252.GetBytes(sequence + (char)ETX);
                stream.Write(command, 0, command.Length);
                stream.Flush();
                var reply = new MemoryStream();
                int b;
                // Reads one byte at a time up to ETX, so no byte past this reply is consumed; the
                // ETX itself is dropped.
                while ((b = stream.ReadByte()) != ETX)
                {
                    // ReadByte gives -1 when the stream has ended, which is treated as a failed
                    // exchange.
                    if (b < 0)
                        throw new IOException("The printer closed the connection.");
                    reply.WriteByte((byte)b);
                }
                byte[] bytes = reply.ToArray();
                // The whole reply is read before it is cut, so the stream stays aligned: a 10-byte
                // reply with iReturnLen 4 returns its first 4 bytes, and iReturnLen 0 returns an
                // empty array.
                if (iReturnLen >= 0 && bytes.Length > iReturnLen)
                    Array.Resize(ref bytes, iReturnLen);
                return bytes;
            }
            catch (Exception exp)
            {
                // Every failure, timeout included, marks the connection lost, so later sends
                // return null without writing.
                Logger.Log(exp, "SendSequence " + sequence, this);
                IsConnected = false;
                return null;
            }
        }

        /// <summary>
        /// The fields of the reply to a command, without the frame; empty when there is no reply.
        /// </summary>
        protected internal string[] Request(string sequence, int timeout = 0)
        {
            // The reply "<ST,READY>" gives ["ST", "READY"], "<>" gives one empty field, and a
            // missing or unframed reply gives an empty array; a comma inside a value also splits
            // it.
            byte[] bytes = SendSequenceBytes(sequence, -1, timeout);
            string reply = bytes == null ? "" : Cp1252.GetString(bytes);
            if (!reply.StartsWith("<") || !reply.EndsWith(">"))
                return new string[0];
            return reply.Substring(1, reply.Length - 2).Split(',');
        }

        /// <summary>C10: command, model, language, firmware version, character set ("U": Unicode).</summary>
        public string[] RequestC10()
        {
            // Sent as it stands, without the angle-bracket frame that CreateSequence adds, as are
            // C11 and C12.
            return Request("C10");
        }

        /// <summary>C11: command, error code, error text, status.</summary>
        public string[] RequestC11()
        {
            string[] fields = Request("C11");
            HardwareStatus status;
            // Fewer than 4 fields, or a status that does not parse, leaves Unknown.
            HardwarePrinterStatus = fields.Length >= 4 && Enum.TryParse(fields[3], out status) ? status : HardwareStatus.Unknown;
            return fields;
        }

        /// <summary>C12: command, current format, print count, quantity.</summary>
        public string[] RequestC12()
        {
            return Request("C12");
        }

        public bool IsIM()
        {
            string[] c10 = RequestC10();
            // A case-sensitive match on the model field; each call sends C10 again.
            return c10.Length >= 2 && c10[1].Contains("IM");
        }

        public bool IsUnicodePrinter
        {
            get
            {
                string[] c10 = RequestC10();
                // Field 4 is the character set; fewer than 5 fields counts as not Unicode.
                return c10.Length >= 5 && c10[4] == "U";
            }
        }

        public List<string> Formats
        {
            // Skip(1) drops the echoed command; no reply gives an empty list.
            get { return Request(CreateSequence("F")).Skip(1).ToList(); }
        }

        /// <summary>
        /// The reply is read and then discarded, as for the other setters below; a failure shows
        /// only as IsConnected turning false.
        /// </summary>
        public void SendStop()
        {
            SendSequence(CreateSequence("S"));
        }

        public void DeleteFormat(string name)
        {
            SendSequence(CreateSequence("D," + name));
        }

        public void SendRsField(string value)
        {
            SendSequence(CreateSequence("RS," + value));
        }

        public void SetDefaultPS() { SetDefault("PS"); }
        public void SetDefaultPG() { SetDefault("PG"); }
        public void SetDefaultPT() { SetDefault("PT"); }
        public void SetDefaultAT() { SetDefault("AT"); }
        public void SetDefaultPA() { SetDefault("PA"); }
        public void SetDefaultPO() { SetDefault("PO"); }
        public void SetDefaultP7() { SetDefault("P7"); }

        /// <summary>
        /// E.g. SetDefaultPS sends "&lt;DEF,PS&gt;".
        /// </summary>
        private void SetDefault(string group)
        {
            SendSequence(CreateSequence("DEF," + group));
        }

        /// <summary>Deletes every stored format.</summary>
        public void SendMQ()
        {
            SendSequence(CreateSequence("MQ"));
        }

        /// <summary>Restores the factory settings.</summary>
        public void SendM()
        {
            SendSequence(CreateSequence("M"));
        }

        public string RequestVO(int number)
        {
            string[] fields = Request(CreateSequence("?VO," + number));
            // Fields from index 2 on are joined again, so a value holding commas comes back whole:
            // "<VO,3,A,B>" gives "A,B", and fewer than 3 fields give "".
            return fields.Length >= 3 ? string.Join(",", fields.Skip(2)) : "";
        }

        public void SetVO(int number, string value)
        {
            // The value is sent as it stands, commas included.
            SendSequence(CreateSequence("VO," + number + "," + value));
        }

        /// <summary>SB: command, day of week 0..6, hour, minute.</summary>
        public string[] RequestSevenDayBatch() { return Request(CreateSequence("?SB")); }
        public void SetSevenDayBatch(string[] data) { SetFields("SB", data); }

        /// <summary>TO: command, hours, minutes.</summary>
        public string[] RequestTimeOffset() { return Request(CreateSequence("?TO")); }
        public void SetTimeOffset(string[] data) { SetFields("TO", data); }

        /// <summary>AC: command, line, customer, site.</summary>
        public string[] RequestAuditCode() { return Request(CreateSequence("?AC")); }
        public void SetAuditCode(string[] data) { SetFields("AC", data); }

        /// <summary>
        /// data[0] is skipped because it holds the command echoed by the matching request, so an
        /// edited reply can be passed back: ["TO","2","30"] sends "&lt;TO,2,30&gt;".
        /// </summary>
        private void SetFields(string code, string[] data)
        {
            SendSequence(CreateSequence(code + "," + string.Join(",", data.Skip(1))));
        }

        /// <summary>DT: command, table, the 7 day codes, the 12 month codes.</summary>
        public DateTable RequestDateTable(int table)
        {
            string[] fields = Request(CreateSequence("?DT," + table));
            var dateTable = new DateTable();
            // Only a full reply of 2 + 7 + 12 = 21 fields is used: fields 2..8 are the days and
            // 9..20 the months; any other length adds nothing to either list.
            if (fields.Length == 21)
            {
                dateTable.Day.AddRange(fields.Skip(2).Take(7));
                dateTable.Month.AddRange(fields.Skip(9).Take(12));
            }
            return dateTable;
        }

        public void SetDateTable(int table, DateTable dateTable)
        {
            // Days, then months, in one list; their counts are sent as they are, without a check.
            SendSequence(CreateSequence("DT," + table + "," + string.Join(",", dateTable.Day.Concat(dateTable.Month))));
        }

        /// <summary>
        /// PR: the settings as name=value pairs; Time as yyyyMMddHHmmss. Density comes in levels
        /// 0..9 and is given here in percent.
        /// </summary>
        public strucProperties ReadPrinterProperties()
        {
            var values = new Dictionary<string, string>();
            // Skip(1) drops the echoed command; a field without '=' or starting with it is
            // ignored, and a repeated name keeps its last value.
            foreach (string field in Request(CreateSequence("?PR")).Skip(1))
            {
                int equals = field.IndexOf('=');
                if (equals > 0)
                    values[field.Substring(0, equals)] = field.Substring(equals + 1);
            }
            // A missing setting gives -1; a present value that is not an integer throws
            // FormatException to the caller.
            Func<string, int> number = key => values.ContainsKey(key) ? int.Parse(values[key], CultureInfo.InvariantCulture) : -1;
            // Without a Time field the PC clock is used instead.
            DateTime clock = values.ContainsKey("Time")
                ? DateTime.ParseExact(values["Time"], "yyyyMMddHHmmss", CultureInfo.InvariantCulture) : DateTime.Now;
            // Level to percent: level 0 gives 10, level 4 gives 50 and level 9 gives 100; a
            // missing level stays -1.
            int density = number("Density");
            return new strucProperties
            {
                Language = number("Language"),
                Mirror = number("Mirror"),
                Resistance = number("Resistance"),
                Time = clock,
                Date = clock.Date,
                Density = density < 0 ? -1 : (density + 1) * 10,
                ExtSignal = number("ExtSignal"),
                PrintSpeed = number("PrintSpeed"),
                BackwardSpeed = number("BackwardSpeed"),
                PrintSep = number("PrintSep"),
                PrintCycle = number("PrintCycle"),
                Target = number("Target") == 1,
                PrintDelay = number("PrintDelay"),
                EValve = number("EValve"),
                EValveOff = number("EValveOff"),
                CycleEndDelay = number("CycleEndDelay"),
                Motors = number("Motors"),
                DelayBetweenPrintheads = number("DelayBetweenPrintheads"),
                HeadReturnDelay = number("HeadReturnDelay"),
                UseRibbon = number("UseRibbon") == 1,
                LateralAdvance = number("LateralAdvance"),
                SideSteps = number("SideSteps"),
                RibbonSpeed = number("RibbonSpeed"),
                MechanicalLength = number("MechanicalLength")
            };
        }

        /// <summary>
        /// Writes the advanced settings (ribbon and transport) when advanced is true, else the
        /// others and, unless clock is false, the clock. Density is the level 0..9 here. Negative
        /// settings are left out.
        /// </summary>
        public bool SavePrinterProperties(strucProperties properties, bool advanced, bool clock = true)
        {
            var values = new Dictionary<string, int>
            {
                { "Language", properties.Language }, { "Mirror", properties.Mirror }, { "Resistance", properties.Resistance },
                { "Density", properties.Density }, { "ExtSignal", properties.ExtSignal }, { "PrintSpeed", properties.PrintSpeed },
                { "BackwardSpeed", properties.BackwardSpeed }, { "PrintSep", properties.PrintSep }, { "PrintCycle", properties.PrintCycle },
                { "Target", properties.Target ? 1 : 0 }, { "PrintDelay", properties.PrintDelay }, { "EValve", properties.EValve },
                { "EValveOff", properties.EValveOff }, { "CycleEndDelay", properties.CycleEndDelay }, { "Motors", properties.Motors },
                { "DelayBetweenPrintheads", properties.DelayBetweenPrintheads }, { "HeadReturnDelay", properties.HeadReturnDelay },
                { "UseRibbon", properties.UseRibbon ? 1 : 0 }, { "LateralAdvance", properties.LateralAdvance },
                { "SideSteps", properties.SideSteps }, { "RibbonSpeed", properties.RibbonSpeed }, { "MechanicalLength", properties.MechanicalLength }
            };
            // Keeps the non-negative keys of the group chosen by advanced: with advanced true and
            // LateralAdvance -1, LateralAdvance is left out, while UseRibbon, being 0 or 1, is
            // always sent.
            var fields = values.Where(v => AdvancedKeys.Contains(v.Key) == advanced && v.Value >= 0)
                .Select(v => v.Key + "=" + v.Value.ToString(CultureInfo.InvariantCulture)).ToList();
            // The date part comes from Date and the time of day from Time, so each can be edited
            // on its own.
            if (!advanced && clock)
                fields.Add("Time=" + properties.Date.Date.Add(properties.Time.TimeOfDay).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
            // True when any framed reply comes back, whatever it says; false only when the
            // exchange fails or the reply is unframed.
            return Request(CreateSequence("PR," + string.Join(",", fields))).Length > 0;
        }
    }
}
