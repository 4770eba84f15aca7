/*
 * Stand-in for WMI / System.Management.ManagementObjectCollection: the instances
 * ManagementClass.GetInstances found on this machine, walked with foreach.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> items)
        {
            this.items = items.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
