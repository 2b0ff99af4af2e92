/*
 * Defines XML-serializable types nested in XmlDeviceInfoFile: DevInfoVar name, type and content
 * triples, and the P3001 command model. A P3001 holds commands, each with name, group, type and
 * numeric ID attributes plus lists of send and reply parameters. Each parameter carries an order,
 * an optional flag, a repeat count and a _Format that describes allowed values through limits, a
 * regex, excluded characters, a constant, option lists or indexed complex-type entries. Fields
 * marked XmlIgnore are neither read from nor written to XML and are set only in code.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace SydaLia.XmlDevice
{
    public partial class XmlDeviceInfoFile
    {
        public class DevInfoVar
        {
            /// <summary>
            /// Name, Type and Content are all XML attributes and default to empty strings when
            /// absent.
            /// </summary>
            [XmlAttribute("Name")]
            public string Name = string.Empty;
            [XmlAttribute("Type")]
            public string Type = string.Empty;
            [XmlAttribute("Content")]
            public string Content = string.Empty;

            public DevInfoVar()
            {

            }

            public DevInfoVar(string name, string type, string content)
            {
                Name = name;
                Type = type;
                Content = content;
            }
        }

        [System.Serializable]
        public class P3001
        {

            /// <summary>
            /// Starts empty, so a device with no commands has an empty list rather than null.
            /// </summary>
            public List<Command> Commands = new List<Command>();

            public P3001()
            {

            }

            public class Command
            {
                public enum CommandType
                {
                    Send,
                    Reply
                }

                public enum SpecialCommands
                {
                    NONE, // not special
                    HANDSHAKE, // Handshake command
                    ERROR // Error command
                }

                [XmlAttribute("Name")]
                public string Name = "";

                [XmlAttribute("FriendlyName")]
                public string FriendlyName = "";

                [XmlAttribute("Group")]
                public string Group = "";

                [XmlAttribute("Type")]
                public string Type = "";

                /// <summary>
                /// Deserializes as 0 when the attribute is absent.
                /// </summary>
                [XmlAttribute("ID")]
                public int ID;

                /// <summary>
                /// Not read from XML; it stays null until code sets it.
                /// </summary>
                [XmlIgnore]
                public int? KNetID = null;

                /// <summary>
                /// Not serialized; every command starts as NONE.
                /// </summary>
                [XmlIgnore]
                public SpecialCommands SpecialCommandType = SpecialCommands.NONE;
        
                public List<Parameter> SendParameters = new List<Parameter>();

                public List<Parameter> ReplyParameters = new List<Parameter>();

                public Command()
                {
                }

                /// <summary>
                /// Copies every instance field, public or not, from command by reflection. The copy
                /// is shallow: SendParameters and ReplyParameters become the same list objects as
                /// in command, so changes to the parameters of one show in the other, and the empty
                /// lists from the field initializers are discarded.
                /// </summary>
                public Command(Command command)
                {
                    FieldInfo[] origFields = this.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (FieldInfo fld in origFields)
                    {
                        fld.SetValue(this, fld.GetValue(command));
                    }
                }

                /// <summary>
                /// Leaves both parameter lists empty and the XmlIgnore fields at their defaults.
                /// </summary>
                public Command(string name, string friendly_name, string group, string type, int id)
                {
                    Name = name;
                    FriendlyName = friendly_name;
                    Group = group;
                    Type = type;
                    ID = id;
                }

                /// <summary>
                /// Returns the live list, not a copy; a CommandType value other than Send or Reply,
                /// such as a cast integer, returns null.
                /// </summary>
                public List<Parameter> getParameters(CommandType cmdType)
                {
                    if (cmdType == CommandType.Reply)
                    {
                        return ReplyParameters;
                    }
                    else if (cmdType == CommandType.Send)
                    {
                        return SendParameters;
                    }

                    return null;
                }
                
                public class Parameter
                {
                    [XmlAttribute("Name")]
                    public string Name = "";

                    [XmlAttribute("Order")]
                    public int Order;

                    [XmlAttribute("Optional")]
                    public bool Optional;

                    /// <summary>
                    /// Defaults to 1 when the attribute is missing.
                    /// </summary>
                    [XmlAttribute("RepeatCounter")]
                    public int RepeatCounter = 1;

                    /// <summary>
                    /// Not serialized; it holds a value only when set in code, for example by the
                    /// five-argument constructor.
                    /// </summary>
                    [XmlIgnore]
                    public string Content;

                    /// <summary>
                    /// Created up front, so a parameter without a Format element still has a
                    /// non-null Format.
                    /// </summary>
                    public _Format Format = new _Format();

                    public Parameter()
                    {

                    }

                    /// <summary>
                    /// Create a general Parameter class
                    /// </summary>
                    /// <param name="name"></param>
                    /// <param name="order"></param>
                    /// <param name="optional"></param>
                    /// <param name="repeatCounter"></param>
                    public Parameter(string name, int order, bool optional, int repeatCounter)
                    {
                        Name = name;
                        Order = order;
                        Optional = optional;
                        RepeatCounter = repeatCounter;
                    }

                    /// <summary>
                    /// Create a general Parameter class with value
                    /// </summary>
                    /// <param name="name"></param>
                    /// <param name="order"></param>
                    /// <param name="optional"></param>
                    /// <param name="repeatCounter"></param>
                    /// <param name="content"></param>
                    public Parameter(string name, int order, bool optional, int repeatCounter, string content)
                    {
                        Name = name;
                        Order = order;
                        Optional = optional;
                        RepeatCounter = repeatCounter;
                        Content = content;
                    }

                    public class _Format
                    {
                        /// <summary>
                        /// Null when the attribute is absent, unlike the string fields below, which
                        /// default to empty.
                        /// </summary>
                        [XmlAttribute("FormatType")]
                        public string FormatType;

                        /// <summary>
                        /// Numeric limits default to 0 when their attributes are missing, so an
                        /// explicit 0 reads the same as an absent value.
                        /// </summary>
                        [XmlAttribute("MinChars")]
                        public int MinChars;

                        [XmlAttribute("MaxChars")]
                        public int MaxChars;

                        [XmlAttribute("Max")]
                        public int Max;

                        [XmlAttribute("Min")]
                        public int Min;

                        [XmlAttribute("Regex")]
                        public string Regex = "";

                        [XmlAttribute("NotAllowedChars")]
                        public string NotAllowedChars = "";

                        [XmlAttribute("ConstValue")]
                        public string ConstValue = "";

                        /// <summary>
                        /// No initializer, so both lists are null on a newly constructed _Format.
                        /// </summary>
                        public List<OptionsListItem> OptionsList;

                        public List<ComplexTypeListItem> ComplexTypeList;

                        public class OptionsListItem
                        {
                            [XmlAttribute("Name")]
                            public string Name { get; set; }

                            [XmlAttribute("Value")]
                            public string Value { get; set; }

                            public OptionsListItem()
                            {

                            }

                            public OptionsListItem(string name, string value)
                            {
                                Name = name;
                                Value = value;
                            }
                        }

                        public class ComplexTypeListItem
                        {
                            [XmlAttribute("Index")]
                            public int Index { get; set; }

                            [XmlAttribute("Name")]
                            public string Name { get; set; }

                            [XmlAttribute("Type")]
                            public string Type { get; set; }

                            /// <summary>
                            /// Not serialized; filled in code.
                            /// </summary>
                            [XmlIgnore]
                            public string Value { get; set; }

                            public ComplexTypeListItem()
                            {

                            }

                            /// <summary>
                            /// Value is left null.
                            /// </summary>
                            public ComplexTypeListItem(int index, string name, string type)
                            {
                                Index = index;
                                Name = name;
                                Type = type;
                            }
                        }
                    }
                }
            }
        }
    }
}
