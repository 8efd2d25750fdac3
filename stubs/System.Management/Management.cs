// Stand-in for WMI (System.Management), a Windows service these machines lack. It answers the five
// Win32_ classes SysRegister's HWKLoader asks for from this machine's own identity on Linux:
// /sys/block, /sys/class/dmi/id, /proc/cpuinfo and /etc/machine-id.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            // A property that is absent gives null in this stub, unlike System.Management, which
            // throws a ManagementException.
            get { return _properties.TryGetValue(propertyName, out object value) ? value : null; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string _query;

        /// <summary>
        /// The scope argument is ignored here, whereas System.Management runs the query in the
        /// given namespace.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString)
        {
            _query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var objects = new List<ManagementObject>();
            // Only the class name after FROM is read, so selected properties and any WHERE clause
            // are ignored. An unknown class gives an empty collection, whereas WMI throws for an
            // invalid class.
            string className = _query.Split(' ').SkipWhile(w => !w.Equals("FROM", StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault() ?? "";
            switch (className)
            {
                case "Win32_DiskDrive":
                    foreach (string disk in BlockDevices(removable: false))
                        objects.Add(Object("Signature", Read(disk + "/device/serial") ?? Read(disk + "/device/wwid") ?? Path.GetFileName(disk) + Read(disk + "/size")));
                    break;
                case "Win32_CDROMDrive":
                    foreach (string drive in BlockDevices(removable: true).Where(d => Path.GetFileName(d).StartsWith("sr")))
                        objects.Add(Object("DeviceID", Path.GetFileName(drive)));
                    break;
                case "Win32_BIOS":
                    objects.Add(Object("Manufacturer", Read("/sys/class/dmi/id/bios_vendor"), "Caption", Read("/sys/class/dmi/id/bios_version"), "ReleaseDate", Read("/sys/class/dmi/id/bios_date")));
                    break;
                case "Win32_Processor":
                    objects.Add(Object("MaxClockSpeed", Read("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq"),
                        "Name", CpuInfo("model name") ?? CpuInfo("CPU implementer") + CpuInfo("CPU part"),
                        "ProcessorId", CpuInfo("cpu family") + CpuInfo("model") + CpuInfo("CPU variant") + CpuInfo("CPU revision")));
                    break;
                case "Win32_OperatingSystem":
                    objects.Add(Object("SerialNumber", Read("/etc/machine-id") ?? Environment.MachineName));
                    break;
            }
            return new ManagementObjectCollection(objects);
        }

        private static ManagementObject Object(params string[] namesAndValues)
        {
            var properties = new Dictionary<string, object>();
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
                if (namesAndValues[i + 1] != null)
                    properties[namesAndValues[i]] = namesAndValues[i + 1];
            return new ManagementObject(properties);
        }

        private static IEnumerable<string> BlockDevices(bool removable)
        {
            if (!Directory.Exists("/sys/block"))
                return new string[0];
            return Directory.GetDirectories("/sys/block").OrderBy(d => d)
                .Where(d => !Path.GetFileName(d).StartsWith("loop") && !Path.GetFileName(d).StartsWith("ram"))
                .Where(d => (Read(d + "/removable") == "1") == removable);
        }

        private static string CpuInfo(string key)
        {
            string info = Read("/proc/cpuinfo") ?? "";
            foreach (string line in info.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim() == key)
                    return line.Substring(colon + 1).Trim();
            }
            return null;
        }

        private static string Read(string file)
        {
            try
            {
                return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
