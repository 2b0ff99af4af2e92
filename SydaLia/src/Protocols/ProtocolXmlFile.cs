/*
 * Holds a protocol description for XML serialization: a protocol name and a list of commands, each
 * with an id, group, answer type and name, and separate Get and Set request settings. Fields
 * default to empty strings or new objects, and each class has the parameterless constructor
 * XmlSerializer needs. WaitForRes, Request and Response are written as XML attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace SydaLia.Protocols
{
    public class ProtocolXmlFile
    {
        public string ProtocolName = string.Empty;        

        public List<Command> Commands = new List<Command>();        

        public ProtocolXmlFile()
        {
        }

        public class Command
        {
            public string Id = string.Empty;
            public string GroupId = string.Empty;
            public string AnswerType = string.Empty;
            public string Name = string.Empty;

            public CommandParameters Get = new CommandParameters();
            public CommandParameters Set = new CommandParameters();            

            public Command()
            {
            }

            public class CommandParameters
            {
                [XmlAttribute("WaitForRes")]
                public bool WaitForRes;
                [XmlAttribute("Request")]
                public string Request = string.Empty;
                [XmlAttribute("Response")]
                public string Response = string.Empty;

                public CommandParameters()
                {
                }
            }
        }
    }
}
