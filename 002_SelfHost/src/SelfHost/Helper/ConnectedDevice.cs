/*
 * Lists Plug and Play devices through a WMI query and keeps only those whose device ID begins with
 * "USB". Each kept device becomes a small record whose text form is its name. GetUSBDevices builds
 * a new list on every call and disposes the searcher and result collection before returning it.
 * The identity fields are fixed at construction, while PropertyId and PropertyValue stay writable.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace SelfHost.Helper
{
    class ConnectedDevice
    {
        public int PropertyId { get; set; }
        public int PropertyValue { get; set; }
        public string DeviceId { get; }
        public string Name { get; }
        public string Description { get; }

        public ConnectedDevice(string deviceId, string name, string description, int propertyValue)
        {
            DeviceId = deviceId;
            Name = name;
            Description = description;
            PropertyValue = propertyValue;
        }
        public override string ToString()
        {
            return Name;
        }
        public static List<ConnectedDevice> GetUSBDevices()
        {
            List<ConnectedDevice> devices = new List<ConnectedDevice>();

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_PnPEntity"))
            {
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementBaseObject device in collection)
                    {
                        // A missing DeviceId becomes an empty string, which fails the prefix test,
                        // so that entry is skipped instead of throwing.
                        string deviceId = device.GetPropertyValue("DeviceId")?.ToString() ?? "";
                        if (!deviceId.StartsWith("USB", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        string name = device.GetPropertyValue("Name")?.ToString() ?? "";
                        string description = device.GetPropertyValue("Description")?.ToString() ?? "";

                        // PropertyValue starts at 0, and PropertyId keeps its default of 0.
                        devices.Add(new ConnectedDevice(deviceId, name, description, 0));
                    }
                }
            }

            return devices;
        }
    }
}
