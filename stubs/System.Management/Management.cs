// Stand-in for WMI (System.Management), which Mono does not implement. Only the members the
// program calls: SelectQuery, ManagementObjectSearcher.Get(), ManagementClass.GetInstances() and
// the ManagementObject indexer, for the classes Win32_Process (rows from /proc; a Mono process
// reports the .exe it runs) and Win32_NetworkAdapterConfiguration (rows from NetworkInterface).
// A query may filter with one "WHERE Property = 'value'".
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class SelectQuery
    {
        public string QueryString { get; set; }
    }

    public class ManagementObject
    {
        internal Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException from the dictionary here,
            // whereas WMI throws ManagementException.
            get { return properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObjectSearcher
    {
        private SelectQuery query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query.QueryString, @"\bFROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s*=\s*'([^']*)')?", RegexOptions.IgnoreCase);
            ManagementObjectCollection result = new ManagementClass(m.Groups[1].Value).GetInstances();
            if (m.Groups[2].Success)
            {
                result.RemoveAll(o => !string.Equals(Convert.ToString(o[m.Groups[2].Value]), m.Groups[3].Value, StringComparison.OrdinalIgnoreCase));
            }
            return result;
        }
    }

    public class ManagementClass
    {
        private string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection result = new ManagementObjectCollection();
            if (className.Equals("Win32_Process", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    uint pid;
                    if (!uint.TryParse(Path.GetFileName(dir), out pid))
                    {
                        continue;
                    }
                    string[] args;
                    try
                    {
                        args = File.ReadAllText(dir + "/cmdline").Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (args.Length == 0)
                    {
                        continue;
                    }
                    // A Mono process runs "mono [options] path/X.exe args": X.exe is the program.
                    string exe = ReadLink(dir + "/exe") ?? args[0];
                    int first = Path.GetFileName(exe).StartsWith("mono") ? Array.FindIndex(args, a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)) : -1;
                    if (first < 0)
                    {
                        first = 0;
                    }
                    else
                    {
                        exe = Path.GetFullPath(Path.Combine(ReadLink(dir + "/cwd") ?? "/", args[first]));
                    }
                    ManagementObject o = new ManagementObject();
                    o.properties["ProcessId"] = pid;
                    o.properties["Name"] = Path.GetFileName(exe);
                    o.properties["ExecutablePath"] = exe;
                    o.properties["CommandLine"] = string.Join(" ", args.Skip(first));
                    result.Add(o);
                }
            }
            else if (className.Equals("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        continue;
                    }
                    // An adapter without a hardware address (a tunnel) is not IP-enabled: the caller
                    // reads MACAddress of the first IP-enabled row.
                    byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
                    ManagementObject o = new ManagementObject();
                    o.properties["MACAddress"] = mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2")));
                    o.properties["IPEnabled"] = mac.Length > 0 && ni.GetIPProperties().UnicastAddresses.Count > 0;
                    result.Add(o);
                }
            }
            // Any other class name gives an empty collection in this stub, whereas WMI throws
            // ManagementException for a class that does not exist.
            return result;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buf, int size);

        private static string ReadLink(string path)
        {
            byte[] buf = new byte[4096];
            int n = readlink(path, buf, buf.Length);
            return n < 0 ? null : Encoding.UTF8.GetString(buf, 0, n);
        }
    }
}
