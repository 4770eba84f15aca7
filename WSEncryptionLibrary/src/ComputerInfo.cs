/*
 * Reads hardware identifiers through WMI. Each read-only property runs a fresh WMI query every
 * time it is read, so nothing is cached. Each query walks every instance of its class and keeps
 * only the last value it sees. On machines with several processors, disks or IP-enabled adapters,
 * the result therefore depends on enumeration order.
 */
using System.Management;//需要添加引用

namespace WSEncryptionLibrary
{
    /// <summary>
    /// 获取CPU、硬盘、MAC信息
    /// </summary>
    public class ComputerInfo
    {
        public string _CUPID
        {
            get { 
                return getCUPID(); }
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
        /// <summary>
        /// 获取CPU序列号 
        /// </summary>
        /// <returns>CPU序列</returns>
        private string getCUPID()
        {
            string CpuID = "";    //存储获取到的CUP序列   
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // Overwritten on each pass, so the last processor instance wins; with no instances
                // the method returns an empty string.
                CpuID = mo.Properties["ProcessorId"].Value.ToString();
            }
            
            return CpuID.ToString();
        }

        private string getHDID()
        {

            string HDID = "";    //存储获取到的硬盘型号   
            ManagementClass mc = new ManagementClass("Win32_DiskDrive");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // This is the drive's Model text, and as above only the last drive enumerated is
                // kept.
                HDID = (string)mo.Properties["Model"].Value;
            }

            return HDID.ToString();      
        }

        private string getMAC()
        {
            string str = "";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                // Only adapters with IP enabled count, so the result looks like "MAC address:"
                // followed by the last such adapter's address, or is empty when none is enabled.
                if ((bool)mo["IPEnabled"] == true)
                {
                    str = "MAC address:" + mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            return str;
        }


    }

}
