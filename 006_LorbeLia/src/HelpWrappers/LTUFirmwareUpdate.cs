using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using PrinterDriverDLL;

namespace LorbeLia.HelpWrappers
{
    /// <summary>
    /// Sends a firmware file over the open serial port: "&lt;FW,size&gt;" ended by ETX, the file's
    /// bytes, then the printer's reply up to ETX, which is "&lt;FW,OK&gt;" when it took the file.
    /// </summary>
    public class LTUFirmwareUpdate
    {
        private const byte ETX = 0x03;

        public bool Update(string fileName, SerialPort port)
        {
            try
            {
                byte[] firmware = File.ReadAllBytes(fileName);
                byte[] header = Encoding.ASCII.GetBytes("<FW," + firmware.Length + ">\u0003");
                port.Write(header, 0, header.Length);
                for (int offset = 0; offset < firmware.Length; offset += 1024)
                    port.Write(firmware, offset, Math.Min(1024, firmware.Length - offset));
                port.ReadTimeout = 60000;
                var reply = new StringBuilder();
                int b;
                while ((b = port.ReadByte()) != ETX)
                    reply.Append((char)b);
                return reply.ToString() == "<FW,OK>";
            }
            catch (Exception exp)
            {
                Logger.Log(exp, "Update " + fileName, this);
                return false;
            }
        }
    }
}
