// Stand-in for System.Management (WMI), which Mono cannot serve: only what GuarderUI.isLaptop
// calls. Win32_SystemEnclosure gives one enclosure whose ChassisTypes are read from the
// environment variable CHASSIS_TYPES (comma-separated SMBIOS chassis numbers, such as 10 for a
// notebook or 3 for a desktop), and no enclosure when it is unset.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementClass
    {
        private string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public List<ManagementObject> GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            string chassisTypes = Environment.GetEnvironmentVariable("CHASSIS_TYPES");
            if (path == "Win32_SystemEnclosure" && chassisTypes != null)
            {
                ManagementObject enclosure = new ManagementObject();
                enclosure.properties["ChassisTypes"] = Array.ConvertAll(chassisTypes.Split(','), ushort.Parse);
                instances.Add(enclosure);
            }
            return instances;
        }
    }

    public class ManagementObject
    {
        internal Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
