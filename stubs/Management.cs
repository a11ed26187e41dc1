// Stand-in for WMI (System.Management), which Mono does not implement: the query for serial ports
// yields one device per COM number that the VxCAN stand-in reports, and the object
// "Win32_Process.Handle='n'" gives process n's ParentProcessId from /proc.
using System.Collections.Generic;
using System.IO;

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

        /// <summary>Takes a serial device's caption, or the path of a process.</summary>
        public ManagementObject(string caption)
        {
            Caption = caption;
        }

        public object GetPropertyValue(string propertyName)
        {
            if (propertyName == "ParentProcessId")
            {
                // The parent is the second field after the name in /proc/n/stat.
                string Stat = File.ReadAllText("/proc/" + Caption.Split('\'')[1] + "/stat");
                return uint.Parse(Stat.Substring(Stat.LastIndexOf(')') + 2).Split(' ')[1]);
            }
            return propertyName == "Caption" ? Caption : null;
        }
    }
}
