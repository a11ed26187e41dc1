// Stand-in for WMI (System.Management), which Mono does not implement: the query for serial ports
// yields one device per COM number that the VxCAN stand-in reports.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        public IEnumerable<ManagementObject> Get()
        {
            byte Count = 0;
            byte[] COMPorts = new byte[255];
            VxCAN_DotNET.VxCAN_DotNET.VxCAN_GetCurrentCOMPorts(ref Count, COMPorts);
            for (int i = 0; i < Count; i++)
                yield return new ManagementObject("USB Serial Port (COM" + COMPorts[i] + ")");
        }
    }

    public class ManagementObject
    {
        readonly string Caption;

        public ManagementObject(string caption)
        {
            Caption = caption;
        }

        public object GetPropertyValue(string propertyName)
        {
            return propertyName == "Caption" ? Caption : null;
        }
    }
}
