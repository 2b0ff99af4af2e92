/*
 * Maps command names to Protocol 3000 opcodes and back through a table deserialized once and kept
 * in static fields shared by all instances. command and replyOpcode use the Get or Set entry and
 * fall back to the other side when it is empty; typeOf turns reply opcodes into command names for
 * dataReceived subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SydaLia.Protocols
{
    /// <summary>
    /// Protocol 3000. Command names map to opcodes through Protocol3000.xml (a ProtocolXmlFile beside
    /// the assembly: Name = command name, Get/Set Request = opcode, Response = reply opcode); names
    /// that are not in the table are sent as opcodes. Reply opcodes map back to the command name.
    /// </summary>
    public class Protocol3000 : Protocol
    {
        public class MessageRecievedEventArgs : EventArgs
        {
            public string Data { get; set; }
        }

        public event EventHandler<MessageRecievedEventArgs> MsgReceived;

        /// <summary>
        /// load sets types before table, so once table is non-null the reverse map is already
        /// there.
        /// </summary>
        private static ProtocolXmlFile table;
        private static Dictionary<string, string> types;

        /// <summary>
        /// Only the first instance loads the file; later ones reuse the static table.
        /// </summary>
        public Protocol3000(bool flag)
        {
            if (table == null)
                load();
        }

        public override byte[] handshake()
        {
            return text("#\r");
        }

        private static void load()
        {
            ProtocolXmlFile t = new ProtocolXmlFile();
            // A missing or unreadable file is swallowed, leaving t as a fresh ProtocolXmlFile.
            try
            {
                string file = Path.Combine(Path.GetDirectoryName(typeof(Protocol3000).Assembly.Location), "Protocol3000.xml");
                using (FileStream fs = File.OpenRead(file))
                    t = (ProtocolXmlFile)new XmlSerializer(typeof(ProtocolXmlFile)).Deserialize(fs);
            }
            catch
            {
            }
            // Case-insensitive; when two commands share a response opcode the first in file order
            // keeps it, since existing keys are not overwritten.
            var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (ProtocolXmlFile.Command c in t.Commands)
                foreach (string r in new[] { c.Get.Response, c.Set.Response })
                    if (!string.IsNullOrEmpty(r) && !map.ContainsKey(r))
                        map[r] = c.Name;
            types = map;
            table = t;
        }

        private static ProtocolXmlFile.Command find(string name)
        {
            // Linear, case-insensitive search by name; null when no entry matches.
            return table.Commands.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A command whose table entry has no opcode (STAM) is sent as the handshake.</summary>
        internal override string command(string name, string[] parameters, bool isGet)
        {
            ProtocolXmlFile.Command c = find(name);
            if (c == null)
                return format(name, parameters, isGet);
            // Example: a command with only Set Request "X" still works as a get, giving
            // format("X", …, true) = "#X?\r".
            string op = isGet ? c.Get.Request : c.Set.Request;
            if (op.Length == 0)
                op = isGet ? c.Set.Request : c.Get.Request;
            return op.Length == 0 ? "#\r" : format(op, parameters, isGet);
        }

        internal override string replyOpcode(string name, bool isGet)
        {
            ProtocolXmlFile.Command c = find(name);
            if (c == null)
                return name.ToUpper();
            string r = isGet ? c.Get.Response : c.Set.Response;
            // Same fallback as command: an empty Get response uses the Set response, and the other
            // way round.
            return (r.Length == 0 ? (isGet ? c.Set.Response : c.Get.Response) : r).ToUpper();
        }

        internal override bool isHandshakeReply(string message)
        {
            // The handshake reply "~01@ OK" has a space right after '@', so opcodeOf returns "".
            return opcodeOf(message) == "";
        }

        protected override string typeOf(string opcode)
        {
            string name;
            // Opcodes not in the table pass through unchanged as the type.
            return types.TryGetValue(opcode, out name) ? name : opcode;
        }

        internal override void receive(string message)
        {
            // Raised before parsing, so subscribers also see lines that base.receive drops because
            // they have no "~…@" form.
            if (MsgReceived != null)
                MsgReceived(this, new MessageRecievedEventArgs { Data = message });
            base.receive(message);
        }
    }
}
