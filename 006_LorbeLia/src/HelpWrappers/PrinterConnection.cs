using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace LorbeLia.HelpWrappers.ac.NGLibrary.NWModels
{
    /// <summary>
    /// A driver's connection to its printer: "TCP" with "host:port" or a serial port "name:baud".
    /// </summary>
    public class PrinterConnection
    {
        public string ConnectionType { get; set; }
        public string ConnectionString { get; set; }
        public SerialPort SerialPort { get; set; }
        public TcpClient TcpClient { get; set; }

        public Stream Stream
        {
            get { return TcpClient != null ? (Stream)TcpClient.GetStream() : SerialPort.BaseStream; }
        }
    }
}
