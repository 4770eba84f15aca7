/*
 * Stand-in for WMI / System.Management.ManagementClass (Mono's System.Management throws
 * NotImplementedException). Lists the instances of the WMI classes ComputerInfo asks for, read
 * from /proc and /sys of this machine: Win32_Processor (ProcessorId), Win32_DiskDrive (Model) and
 * Win32_NetworkAdapterConfiguration (IPEnabled, MacAddress).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            switch (path)
            {
                case "Win32_Processor": return new ManagementObjectCollection(processors());
                case "Win32_DiskDrive": return new ManagementObjectCollection(diskDrives());
                case "Win32_NetworkAdapterConfiguration": return new ManagementObjectCollection(networkAdapters());
                default: throw new ManagementException("Invalid class");
            }
        }

        // CPUID.1 EDX feature bits, as /proc/cpuinfo names them (null: reserved bit)
        private static readonly string[] edxFlags = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep",
            "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };

        // One instance per physical processor; ProcessorId is CPUID.1 EDX then EAX in hex, as WMI gives it.
        private static IEnumerable<ManagementObject> processors()
        {
            var seen = new HashSet<string>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var f = block.Split('\n').Where(l => l.Contains(':')).GroupBy(l => l.Substring(0, l.IndexOf(':')).Trim())
                    .ToDictionary(g => g.Key, g => g.First().Substring(g.First().IndexOf(':') + 1).Trim());
                string id;
                if (!f.ContainsKey("flags") || !seen.Add(f.TryGetValue("physical id", out id) ? id : "0")) continue;
                var flags = new HashSet<string>(f["flags"].Split(' '));
                uint edx = 0;
                for (int i = 0; i < 32; i++)
                    if (edxFlags[i] != null && flags.Contains(edxFlags[i])) edx |= 1u << i;
                uint family = uint.Parse(f["cpu family"]), model = uint.Parse(f["model"]), stepping = uint.Parse(f["stepping"]);
                uint eax = stepping | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4) << 16 | (family > 15 ? family - 15 : 0) << 20;
                yield return new ManagementObject(new Dictionary<string, object> { { "ProcessorId", edx.ToString("X8") + eax.ToString("X8") } });
            }
        }

        // Physical disks are the block devices with a device behind them; Model is the device's model,
        // or its vendor and device ids where the bus (virtio) gives no model.
        private static IEnumerable<ManagementObject> diskDrives()
        {
            foreach (string dev in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
            {
                string d = Path.Combine(dev, "device");
                if (!Directory.Exists(d)) continue;
                string model = read(Path.Combine(d, "model")) ?? (read(Path.Combine(d, "vendor")) + " " + read(Path.Combine(d, "device"))).Trim();
                yield return new ManagementObject(new Dictionary<string, object> { { "Model", model } });
            }
        }

        // Every network adapter but loopback, in interface order; IPEnabled when the interface is up.
        private static IEnumerable<ManagementObject> networkAdapters()
        {
            foreach (string dev in Directory.GetDirectories("/sys/class/net").OrderBy(d => int.Parse(read(Path.Combine(d, "ifindex")) ?? "0")))
            {
                if (read(Path.Combine(dev, "type")) == "772") continue;
                string mac = read(Path.Combine(dev, "address"));
                bool up = (Convert.ToInt32(read(Path.Combine(dev, "flags")) ?? "0", 16) & 1) != 0;
                yield return new ManagementObject(new Dictionary<string, object> {
                    { "IPEnabled", up && !string.IsNullOrEmpty(mac) },
                    { "MacAddress", string.IsNullOrEmpty(mac) ? null : mac.ToUpperInvariant() } });
            }
        }

        private static string read(string file)
        {
            try { return File.ReadAllText(file).Trim(); }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
        }
    }
}
