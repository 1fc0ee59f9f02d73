// Stand-in (stubs/) for WMI's System.Management, a host service that Mono leaves unimplemented.
// Win32_PnPentity lists one serial port per file named COM<n> in the working folder (on Linux
// such a file, or a link to a pty, is the port that SerialPort opens by that name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            if (string.Equals(className, "Win32_PnPentity", StringComparison.OrdinalIgnoreCase))
                foreach (string file in Directory.GetFileSystemEntries("."))
                {
                    string port = Path.GetFileName(file);
                    if (Regex.IsMatch(port, "^COM[0-9]+$"))
                        instances.Add(new ManagementObject(className, "Serial port (" + port + ")"));
                }
            return new ManagementObjectCollection(instances);
        }

        /// <summary>
        /// Nothing to release: the stand-in holds no WMI connection.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            objects = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
            objects.Clear();
        }
    }

    public class ManagementObject
    {
        private readonly string className;
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string wmiClass, string name)
        {
            className = wmiClass;
            properties["Name"] = name;
        }

        /// <summary>
        /// A property by name, whatever its case; null when the object has no such property.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                properties.TryGetValue(propertyName, out value);
                return value;
            }
        }

        public override string ToString()
        {
            return className + ".Name=\"" + properties["Name"] + "\"";
        }
    }
}
