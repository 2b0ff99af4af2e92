/*
 * Lists plug-and-play devices through the WMI Win32_PnPEntity query and turns their display names
 * into COM port names. GetSerialDevices builds one SerialDevice per entity and keeps five string
 * properties, which stay empty when WMI reports no value. The two list methods call it and cut the
 * port out of names such as "USB Serial Device (COM3)"; one of them keeps only devices whose
 * manufacturer contains a fixed string.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace SydaLia.Devices
{
    // Implements General Serial Devices
    public class SerialDevice
    {
        /// <summary>
        /// Defaults to empty so the ToUpper calls in the list methods still work when WMI reports
        /// no value.
        /// </summary>
        string Name = string.Empty;
        string DeviceID = string.Empty;
        string Manufacturer = string.Empty;
        string Status = string.Empty;
        string Service = string.Empty;

        //Get all the serial devices
        public static List<SerialDevice> GetSerialDevices()
        {
            List<SerialDevice> DeviceList = new List<SerialDevice>();

            // Any failure in the query or loop is swallowed and the devices collected so far are
            // returned, possibly none.
            try
            {
                // Retrieve a list of all the plug and play devices
                string QueryString = "Select * From Win32_PnPEntity";

                ManagementObjectSearcher ManagementObjSearch = new ManagementObjectSearcher(QueryString);

                using (ManagementObjSearch)
                using (ManagementObjectCollection MngtObjects = ManagementObjSearch.Get())
                foreach (ManagementObject MngtObject in MngtObjects)
                {
                    var AddDevice = new SerialDevice();

                    if (MngtObject.GetPropertyValue("Name") != null)
                    {
                        AddDevice.Name = MngtObject.GetPropertyValue("Name").ToString();
                    }

                    if (MngtObject.GetPropertyValue("DeviceID") != null)
                    {
                        AddDevice.DeviceID = MngtObject.GetPropertyValue("DeviceID").ToString();
                    }

                    if (MngtObject.GetPropertyValue("Manufacturer") != null)
                    {
                        AddDevice.Manufacturer = MngtObject.GetPropertyValue("Manufacturer").ToString();
                    }

                    if (MngtObject.GetPropertyValue("Service") != null)
                    {
                        AddDevice.Service = MngtObject.GetPropertyValue("Service").ToString();
                    }

                    if (MngtObject.GetPropertyValue("Status") != null)
                    {
                        AddDevice.Status = MngtObject.GetPropertyValue("Status").ToString();
                    }

                    DeviceList.Add(AddDevice);
                }
            }
            catch
            {
                // Do Nothing
            }

            return DeviceList;
        }

        public static List<string> GetTelvilorSerialDevices()
        {
            var serialCOMs = new List<string>();
            var serDevices = GetSerialDevices();
            int startIndex;

            foreach (var serDev in serDevices)
            {
                // The manufacturer is compared case-insensitively by uppercasing it; devices from
                // other manufacturers are skipped.
                if (serDev.Manufacturer.ToUpper().Contains("TELVILOR ELECTRONICS"))
                {
                    // Takes the text after "(" up to the last character, assuming the name ends
                    // with ")". For "USB Serial Device (COM3)", with length 24, startIndex is 18
                    // and Substring(19, 4) gives "COM3"; the result is uppercase.
                    startIndex = serDev.Name.ToUpper().IndexOf("(COM");
                    if ((startIndex >= 0) && (startIndex < serDev.Name.Length))
                        serialCOMs.Add(serDev.Name.ToUpper().Substring(startIndex + 1, serDev.Name.Length - startIndex - 2));
                }
            }

            return serialCOMs;
        }

        public static List<string> GetGeneralSerialDevices()
        {
            var serialCOMs = new List<string>();
            var serDevices = GetSerialDevices();
            int startIndex;

            foreach (var serDev in serDevices)
            {                
                    // Same extraction as above, applied to every device whatever its manufacturer.
                    startIndex = serDev.Name.ToUpper().IndexOf("(COM");
                    if ((startIndex >= 0) && (startIndex < serDev.Name.Length))
                        serialCOMs.Add(serDev.Name.ToUpper().Substring(startIndex + 1, serDev.Name.Length - startIndex - 2));                
            }

            return serialCOMs;
        }

    }

}
