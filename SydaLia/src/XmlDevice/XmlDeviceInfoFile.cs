using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using SydaLia;

namespace SydaLia.XmlDevice
{
    [System.Serializable]
    public partial class XmlDeviceInfoFile
    {
        /// <summary>
        /// Not read anywhere in this library; a RepeatCounter of 1 means the parameter appears
        /// once.
        /// </summary>
        public const int NO_REPEAT = 1;

        [XmlAttribute("FormatVersion")]
        public string FormatVersion = "1.0";

        /// <summary>
        /// Each entry is looked up by Name through getDevInfoVar, which returns the first match, so
        /// duplicate names hide later entries.
        /// </summary>
        public List<DevInfoVar> devInfoVarList = new List<DevInfoVar>();

        public P3001 Protocol3001 = new P3001();

        public XmlDeviceInfoFile()
        {
        }

        /// <summary>
        /// Returns null when no variable has this exact, case-sensitive name.
        /// </summary>
        public DevInfoVar getDevInfoVar(string devInfoVarName)
        {
            foreach (DevInfoVar devInfoVar in devInfoVarList)
            {
                if (devInfoVar.Name == devInfoVarName)
                {
                    return devInfoVar;
                }
            }
            return null;
        }

        /// <summary>
        /// Search in XML for Command according name and Id
        /// </summary>
        /// <param name="commandName"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public P3001.Command getCommand(string commandName, int commandId)
        {
            // Both name and ID must match; the first match wins and null is returned when nothing
            // matches.
            foreach (P3001.Command command in Protocol3001.Commands)
            {
                if ((command.Name == commandName) && (command.ID == commandId))
                {
                    return command;
                }
            }

            return null;
        }

        /// <summary>
        /// Search in XML for Command according name,type and Id
        /// </summary>
        /// <param name="commandName"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public P3001.Command getCommand(string commandName, string commandType, int commandId)
        {
            // Like the two-argument overload but also requires an exact Type match, so a GET and a
            // SET sharing name and ID can be told apart.
            foreach (P3001.Command command in Protocol3001.Commands)
            {
                if ((command.Name == commandName) && (command.Type == commandType) && (command.ID == commandId))
                {
                    return command;
                }
            }

            return null;
        }

        /// <summary>
        /// Search in XML for all Query Commands in given group name
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public List<string> getQueryCommandsNamesByGroup(string groupName)
        {
            List<string> commandsList = new List<string>();
            // Only commands whose Type is exactly "GET" count as queries; the comparison is
            // case-sensitive.
            foreach (P3001.Command command in Protocol3001.Commands)
            {
                if ((command.Group == groupName) && (command.Type == "GET"))
                {
                    commandsList.Add(command.Name);
                }
            }

            // Callers get null rather than an empty list when the group has no query commands, so
            // they must check for null.
            if (commandsList.Count <= 0)
            {
                return null;
            }

            return commandsList;
        }

        /// <summary>
        /// Save the XML to file
        /// </summary>
        /// <param name="filename">Output XML file name</param>
        /// <param name="xml">XmlDeviceInfoFile object</param>
        /// <returns></returns>
        public static String SaveXml(string filename, XmlDeviceInfoFile xml)
        {
            try
            {
                // Serialize XML
                XmlSerializer ser = new XmlSerializer(typeof(XmlDeviceInfoFile));
                // Serializing to memory first means the file is only written after serialization
                // succeeds, so a failure leaves any existing file untouched.
                MemoryStream memStream = new MemoryStream();
                StreamWriter sw = new StreamWriter(memStream);
                // The writer is not flushed before ToArray is read, so bytes still sitting in the
                // StreamWriter buffer may not reach the file.
                ser.Serialize(sw, xml);
                
                // Save Xml to file
                File.WriteAllBytes(filename, memStream.ToArray());

                // close stream io
                sw.Close();
            }
            catch (Exception ex)
            {
                // Failures are reported as the exception message instead of being thrown; success
                // is the literal string "OK".
                return ex.Message;
            }
            return "OK";
        }

        /// <summary>
        /// Load XML from file into XmlDeviceInfoFile object
        /// </summary>
        /// <param name="filename">Input XML file name</param>
        /// <param name="device">Reference to XmlDeviceInfoFile object</param>
        /// <returns></returns>
        public static string LoadXml(string filename, ref XmlDeviceInfoFile device)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(XmlDeviceInfoFile));
                // FileMode.Open throws when the file is missing, which comes back as the error
                // message.
                using (FileStream fStream = new FileStream(filename, FileMode.Open))
                {
                    // The ref target is replaced only when deserialization succeeds; on error the
                    // caller's object is left as it was.
                    device = (XmlDeviceInfoFile)ser.Deserialize(fStream);
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "OK";
        }

    }

}
