// Part of the printer stand-in (see Program.cs): the printer's state and its answers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    public class Printer
    {
        public const byte ETX = 0x03;
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

        private static readonly Dictionary<string, string[]> DefaultGroups = new Dictionary<string, string[]>
        {
            { "PS", new[] { "PrintSpeed", "BackwardSpeed" } },
            { "PG", new[] { "Language", "Mirror", "ExtSignal" } },
            { "PT", new[] { "PrintDelay", "EValve", "EValveOff", "CycleEndDelay", "DelayBetweenPrintheads", "HeadReturnDelay" } },
            { "AT", new[] { "UseRibbon", "LateralAdvance", "SideSteps", "RibbonSpeed", "MechanicalLength" } },
            { "PA", new[] { "Density", "Resistance" } },
            { "PO", new[] { "PrintSep", "PrintCycle", "Target", "Motors" } }
        };

        private static readonly Dictionary<string, int> DefaultProperties = new Dictionary<string, int>
        {
            { "Language", 0 }, { "Mirror", 0 }, { "Resistance", 100 }, { "Density", 4 }, { "ExtSignal", 0 },
            { "PrintSpeed", 200 }, { "BackwardSpeed", 200 }, { "PrintSep", 10 }, { "PrintCycle", 1 }, { "Target", 0 },
            { "PrintDelay", 0 }, { "EValve", 100 }, { "EValveOff", 100 }, { "CycleEndDelay", 0 }, { "Motors", 0 },
            { "DelayBetweenPrintheads", 0 }, { "HeadReturnDelay", 0 }, { "UseRibbon", 1 }, { "LateralAdvance", 0 },
            { "SideSteps", 0 }, { "RibbonSpeed", 500 }, { "MechanicalLength", 500 }
        };

        private static readonly string[] Languages = { "English", "French", "Italian", "Spanish", "German", "Dutch", "Czech", "Turkish", "Portuguese" };

        private readonly object _lock = new object();
        private TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public Action<string> Log { get; set; } = text => { };
        public int Port { get; private set; }

        public string Model { get; set; } = "NW-CM";
        public string Firmware { get; set; } = "FWA1.24B";
        public Dictionary<string, int> Properties { get; } = new Dictionary<string, int>(DefaultProperties);
        public TimeSpan ClockOffset { get; set; }
        public Dictionary<string, byte[]> Formats { get; } = new Dictionary<string, byte[]>();
        public string CurrentFormat { get; private set; } = "";
        public int PrintCount { get; private set; }
        public int Quantity { get; private set; }
        public bool Printing { get; private set; }
        public string RsField { get; private set; } = "";
        public string[] CommonVariables { get; } = new string[6];
        public List<string>[] DateTables { get; } = new List<string>[11];
        public string[] SevenDayBatch { get; private set; } = { "0", "0", "0" };
        public string[] TimeOffset { get; private set; } = { "0", "0" };
        public string[] AuditCode { get; private set; } = { "", "", "" };
        public int ErrorCode { get; private set; }
        public string ErrorText { get; private set; } = "No error";

        /// <summary>Postview of the last print per head: 80 bytes a row, 8 pixels each, the high bit first, 1 black.</summary>
        public List<byte[]>[] Postviews { get; } = { new List<byte[]>(), new List<byte[]>() };
        public List<byte[]> Postview => Postviews[0];
        public List<string> Errors { get; } = new List<string>();
        public Dictionary<string, ConfigKey> Configuration { get; } = ConfigKey.Defaults();
        public List<byte> FirmwareReceived { get; } = new List<byte>();
        public int FirmwareInstalled { get; private set; }

        public Printer(string formatFolder)
        {
            foreach (string file in Directory.GetFiles(formatFolder).OrderBy(f => f))
                Formats[Path.GetFileNameWithoutExtension(file)] = File.ReadAllBytes(file);
            ResetTables();
        }

        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>Switched off: no new connection, and the open ones are closed.</summary>
        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
                _clients.ForEach(c => c.Close());
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients)
                        _clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    var command = new MemoryStream();
                    int b;
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        if (b != ETX)
                        {
                            command.WriteByte((byte)b);
                            continue;
                        }
                        string text = Cp1252.GetString(command.ToArray());
                        command.SetLength(0);
                        Log("> " + text);
                        byte[] reply;
                        lock (_lock)
                            reply = Answer(text);
                        stream.Write(reply, 0, reply.Length);
                        stream.WriteByte(ETX);
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        private static byte[] Frame(params object[] fields)
        {
            return Cp1252.GetBytes("<" + string.Join(",", fields) + ">");
        }

        /// <summary>The reply to one command, with or without its "&lt;...&gt;" frame.</summary>
        public byte[] Answer(string text)
        {
            if (text.StartsWith("<") && text.EndsWith(">"))
                text = text.Substring(1, text.Length - 2);
            string[] f = text.Split(',');
            string rest = f.Length > 2 ? string.Join(",", f.Skip(2)) : "";
            switch (f[0])
            {
                case "C10":
                    return Frame("C10", Model, Languages[Properties["Language"]], Firmware, "U");
                case "C11":
                    return Frame("C11", ErrorCode, ErrorText, State);
                case "ST":
                    return Frame("ST", State);
                case "HD":
                    return Frame("HD", 1, 2);
                case "ER":
                    if (f.Length > 1 && f[1] == "CLR")
                        ClearErrors();
                    return Frame(new object[] { "ER" }.Concat(Errors).ToArray());
                case "?CLK":
                    return Frame("CLK", DateTime.Now.Add(ClockOffset).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                case "CLK":
                    ClockOffset = DateTime.ParseExact(f[1], "yyyyMMddHHmmss", CultureInfo.InvariantCulture) - DateTime.Now;
                    return Answer("?CLK");
                case "KEYS":
                    return Frame(new object[] { "KEYS" }.Concat(Configuration.Keys).ToArray());
                case "VT":
                    return Frame("VT", f[1], Hex(Configuration[f[1]].ValueType()));
                case "?VAL":
                    return Frame("VAL", f[1], Hex(Configuration[f[1]].Value));
                case "VAL":
                    Configuration[f[1]].Set(FromHex(f[2]));
                    return Answer("?VAL," + f[1]);
                case "PI":
                    return Frame("PI", f[1], CurrentFormat);
                case "FS":
                    return Frame("FS", f[1], Formats.ContainsKey(f[1]) ? Hex(Formats[f[1]]) : "");
                case "FW":
                    FirmwareReceived.Clear();
                    return Frame("FW", f[1]);
                case "FWD":
                    FirmwareReceived.AddRange(FromHex(f[2]));
                    return Frame("FWD", FirmwareReceived.Count);
                case "FWC":
                    return Frame("FWC", FirmwareReceived.Sum(b => (long)b));
                case "FWI":
                    FirmwareInstalled = FirmwareReceived.Count;
                    return Frame("FWI", "OK");
                case "C12":
                    return Frame("C12", CurrentFormat, PrintCount, Quantity);
                case "I":
                case "J":
                    if (!Formats.ContainsKey(f[1]))
                        return SetError(2, "Format not found: " + f[1]);
                    CurrentFormat = f[1];
                    Quantity = int.Parse(f[2], CultureInfo.InvariantCulture);
                    PrintCount = 0;
                    Printing = true;
                    return Frame("I", CurrentFormat);
                case "C20":
                    if (!Printing)
                        return SetError(1, "No format loaded");
                    Print();
                    return Frame("C20", PrintCount);
                case "T":
                    Print();
                    return Frame("T", PrintCount);
                case "S":
                    Printing = false;
                    return Frame("S");
                case "F":
                    return Frame(new object[] { "F" }.Concat(Formats.Keys).ToArray());
                case "D":
                    Formats.Remove(f[1]);
                    return Frame("D", f[1]);
                case "LO":
                    if (!Formats.ContainsKey(f[1]))
                        return Frame("ERR", "LO");
                    return Frame("LO", f[1]).Concat(Formats[f[1]]).ToArray();
                case "RS":
                    RsField = string.Join(",", f.Skip(1));
                    return Frame("RS");
                case "DEF":
                    if (f[1] == "P7")
                    {
                        SevenDayBatch = new[] { "0", "0", "0" };
                        TimeOffset = new[] { "0", "0" };
                    }
                    else
                        foreach (string key in DefaultGroups[f[1]])
                            Properties[key] = DefaultProperties[key];
                    return Frame("DEF", f[1]);
                case "MQ":
                    Formats.Clear();
                    CurrentFormat = "";
                    Printing = false;
                    return Frame("MQ");
                case "M":
                    FactoryReset();
                    return Frame("M");
                case "?VO":
                    return Frame("VO", f[1], CommonVariables[int.Parse(f[1])] ?? "");
                case "VO":
                    CommonVariables[int.Parse(f[1])] = rest;
                    return Frame("VO", f[1], rest);
                case "?SB":
                    return Frame(new object[] { "SB" }.Concat(SevenDayBatch).ToArray());
                case "SB":
                    SevenDayBatch = f.Skip(1).Take(3).ToArray();
                    return Answer("?SB");
                case "?TO":
                    return Frame(new object[] { "TO" }.Concat(TimeOffset).ToArray());
                case "TO":
                    TimeOffset = f.Skip(1).Take(2).ToArray();
                    return Answer("?TO");
                case "?AC":
                    return Frame(new object[] { "AC" }.Concat(AuditCode).ToArray());
                case "AC":
                    AuditCode = f.Skip(1).Take(3).ToArray();
                    return Answer("?AC");
                case "?DT":
                    return Frame(new object[] { "DT", f[1] }.Concat(DateTables[int.Parse(f[1])]).ToArray());
                case "DT":
                    DateTables[int.Parse(f[1])] = f.Skip(2).ToList();
                    return Answer("?DT," + f[1]);
                case "?PR":
                    return Frame(new object[] { "PR" }.Concat(Properties.Select(p => p.Key + "=" + p.Value))
                        .Concat(new object[] { "Time=" + DateTime.Now.Add(ClockOffset).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) }).ToArray());
                case "PR":
                    foreach (string field in f.Skip(1))
                    {
                        string[] pair = field.Split('=');
                        if (pair[0] == "Time")
                            ClockOffset = DateTime.ParseExact(pair[1], "yyyyMMddHHmmss", CultureInfo.InvariantCulture) - DateTime.Now;
                        else if (Properties.ContainsKey(pair[0]))
                            Properties[pair[0]] = int.Parse(pair[1], CultureInfo.InvariantCulture);
                    }
                    return Frame("PR");
                case "?P":
                    List<byte[]> lines = Postviews[f.Length > 1 ? int.Parse(f[1]) : 0];
                    return Frame((lines.Count >> 8).ToString("000") + (lines.Count & 255).ToString("000"));
                case "?p":
                    List<byte[]> rows = Postviews[f.Length > 2 ? int.Parse(f[1]) : 0];
                    int row = int.Parse(f[f.Length - 1], CultureInfo.InvariantCulture) - 1;
                    if (row < 0 || row >= rows.Count)
                        return Frame("ERR", "p");
                    return Frame(string.Concat(rows[row].Select(v => v.ToString("000"))));
                default:
                    return Frame("ERR", f[0]);
            }
        }

        private string State
        {
            get { return ErrorCode != 0 ? "Error" : Printing ? "Printing" : "Ready"; }
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        private static byte[] FromHex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber)).ToArray();
        }

        private byte[] SetError(int code, string text)
        {
            Errors.Add(text);
            ErrorCode = code;
            ErrorText = text;
            return Frame("ERR", code, text);
        }

        private void ClearErrors()
        {
            Errors.Clear();
            ErrorCode = 0;
            ErrorText = "No error";
        }

        private void ResetTables()
        {
            for (int t = 1; t <= 10; t++)
                DateTables[t] = Enumerable.Range(1, 7).Select(d => "D" + d).Concat(Enumerable.Range(1, 12).Select(m => "M" + m)).ToList();
        }

        private void FactoryReset()
        {
            foreach (var pair in DefaultProperties)
                Properties[pair.Key] = pair.Value;
            ClockOffset = TimeSpan.Zero;
            for (int i = 0; i < CommonVariables.Length; i++)
                CommonVariables[i] = null;
            ResetTables();
            SevenDayBatch = new[] { "0", "0", "0" };
            TimeOffset = new[] { "0", "0" };
            AuditCode = new[] { "", "", "" };
            ClearErrors();
            foreach (ConfigKey key in Configuration.Values)
                key.Value = key.Default;
        }

        /// <summary>
        /// One print of the current format: the count rises, the quantity may end the job, and the
        /// postview shows the format's text.
        /// </summary>
        private void Print()
        {
            PrintCount++;
            if (Quantity > 0 && PrintCount >= Quantity)
                Printing = false;
            byte[] label = CurrentFormat != "" && Formats.ContainsKey(CurrentFormat) ? Formats[CurrentFormat] : new byte[0];
            string labelText = new string(Cp1252.GetString(label).Select(c => char.IsControl(c) ? ' ' : c).ToArray());
            using (var font = new Font(FontFamily.GenericSansSerif, 14f))
            for (int head = 0; head < Postviews.Length; head++)
            {
                string text = CurrentFormat + " #" + PrintCount + " head " + (head + 1) + " " + RsField + "\n" + labelText;
                using (var bitmap = new Bitmap(640, 100))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        g.DrawString(text, font, Brushes.Black, new RectangleF(4, 4, 632, 92));
                    }
                    Postviews[head].Clear();
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        var bytes = new byte[80];
                        for (int x = 0; x < 640; x++)
                            if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                                bytes[x / 8] |= (byte)(0x80 >> (x % 8));
                        Postviews[head].Add(bytes);
                    }
                }
            }
        }
    }
}
