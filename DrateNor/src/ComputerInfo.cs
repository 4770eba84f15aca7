/*
 * Reads three hardware identifiers through WMI queries: a processor ID, a disk drive model string
 * and the MAC address of a network adapter that has IP enabled. Each property runs a fresh query
 * on every read. Values are never cached, so each access costs a full WMI enumeration.
 */
using System.Management;//需要引用程序集 System.Management.dll

namespace DrateNor
{
    public class ComputerInfo
    {

        public string _CUPID
        {
            get
            {
                return getCUPID();
            }
        }

        public string _HDID
        {
            get
            {
                return getHDID();
            }
        }
        public string _MAC
        {
            get
            {
                return getMAC();
            }
        }

        private string getCUPID()
        {
            string cpuInfo = "";
            ManagementClass cimobject = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = cimobject.GetInstances();
            // When several processors are reported, each pass overwrites cpuInfo, so the last
            // instance's ProcessorId is returned. With no instances the result is an empty string.
            foreach (ManagementObject mo in moc)
            {
                cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
            }
            return cpuInfo.ToString();
        }

        private string getHDID()
        {
            string hdInfo = "";
            ManagementClass cimobject1 = new ManagementClass("Win32_DiskDrive");
            ManagementObjectCollection moc1 = cimobject1.GetInstances();
            foreach (ManagementObject mo in moc1)
            {
                // Likewise the last enumerated drive's Model wins, so with two disks only the
                // second one appears in the result.
                hdInfo = (string)mo.Properties["Model"].Value;
            }
            return hdInfo.ToString();
        }

        private string getMAC()
        {
            string st = "";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc2 = mc.GetInstances();
            foreach (ManagementObject mo in moc2)
            {
                // Only IP-enabled adapters set st, and a later enabled adapter replaces an earlier
                // one. The result keeps the "MAC address:" prefix, or stays empty when no adapter
                // is enabled.
                if ((bool)mo["IPEnabled"] == true)
                    st = "MAC address:" + mo["MacAddress"].ToString();
                mo.Dispose();
            }
            return st;
        }
    }
}
