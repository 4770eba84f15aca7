/*
 * Stand-in for WMI / System.Management.ManagementObject, PropertyDataCollection, PropertyData and
 * ManagementException: one WMI instance and the property values read for it.
 */
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> values;

        internal ManagementObject(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(values); }
        }

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }

        /// <summary>
        /// Does nothing in this stub, unlike System.Management, where disposing a ManagementObject
        /// releases the WMI object behind it.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                if (!values.ContainsKey(propertyName)) throw new ManagementException("Not found");
                return new PropertyData(values[propertyName]);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
