using System;
using SydaLia.Connections;

namespace KRouter.UnitsDatabase
{
    /// <summary>
    /// One row of the port properties editor, built from a UnitPropertiesCommands entry of
    /// devices.xml. getCommand is the opcode that is queried as "#getCommand? getCommandValueFormat"
    /// and getCommandResponse the reply opcode; the value is the last field of the reply. setCommand
    /// is sent as "#setCommand". In the formats {io} is 0 for an input and 1 for an output, {n} the
    /// 1-based port, {value} the value and {native} 1 when the value is NATIVE (then {value} is 0).
    /// Rows with a null connection (Label, Icon, EDID) keep their value and send nothing.
    /// </summary>
    public class PropertiesGetter
    {
        public UnitPropertiesCommands properties;
        public int max = 0;
        public int min = 0;
        private Connection connection;
        private int source;
        private int index;
        private int ioType;

        public PropertiesGetter(Connection connection, int source, int index, UnitPropertiesCommands properties, int ioType)
        {
            this.connection = connection;
            this.source = source;
            this.index = index;
            this.properties = properties;
            this.ioType = ioType;
        }

        /// <summary>valueString0..3: the names of the values 0..3 when useValueString is set.</summary>
        private string[] valueNames
        {
            get { return new[] { properties.valueString0, properties.valueString1, properties.valueString2, properties.valueString3 }; }
        }

        private string format(string template, string value)
        {
            bool native = value == "NATIVE";
            return (template ?? "").Replace("{io}", "" + ioType).Replace("{n}", "" + index)
                .Replace("{native}", native ? "1" : "0").Replace("{value}", native ? "0" : value);
        }

        /// <summary>
        /// Reads the row's value from the device and returns the text to show. valueString0..3 name
        /// the values 0..3 when useValueString is set; resolution and colour-space indexes are shown
        /// by name.
        /// </summary>
        public string getCommandResponse()
        {
            if (connection == null || string.IsNullOrEmpty(properties.getCommand)) return properties.value;
            string expect = string.IsNullOrEmpty(properties.getCommandResponse) ? properties.getCommand : properties.getCommandResponse;
            string line = connection.SendWaitResponse("#" + properties.getCommand + "? " + format(properties.getCommandValueFormat, "") + "\r", expect);
            int start = line.IndexOf(' ');
            if (start < 0 || line.Contains("ERR")) return properties.valueStringDefault;
            string[] fields = line.Substring(start + 1).Trim().Split(',');
            string v = fields[fields.Length - 1].Replace(" OK", "").Trim();
            int i;
            bool isNumber = int.TryParse(v, out i);
            if (properties.useValueString)
            {
                string[] names = valueNames;
                return isNumber && i >= 0 && i < names.Length && names[i] != null ? names[i] : properties.valueStringDefault;
            }
            if (isNumber && (properties.type == "RESOLUTION" || properties.type == "GRESOLUTION"))
                return i >= 100 ? "[UD" + (i - 99) + "]" : i < Globals.resolutionList.Length ? Globals.resolutionList[i].toString() : v;
            if (isNumber && (properties.type == "COLORSPACE" || properties.type == "GCOLORSPACE") && i < TableConverter.COLORSPACE_TABLE.Length)
                return TableConverter.COLORSPACE_TABLE[i];
            return v;
        }

        /// <summary>
        /// Sends properties.value with the row's set command. A shown value name (valueString0..3)
        /// goes out as its number.
        /// </summary>
        public void sendSetCommand()
        {
            if (connection == null || string.IsNullOrEmpty(properties.setCommand)) return;
            string value = properties.value ?? "";
            if (properties.useValueString)
            {
                int i = Array.IndexOf(valueNames, value);
                if (i >= 0) value = "" + i;
            }
            connection.Send("#" + format(properties.setCommand, value) + "\r");
        }
    }
}
