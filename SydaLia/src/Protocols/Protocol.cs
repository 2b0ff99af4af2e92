using System;
using System.Linq;
using System.Text;

namespace SydaLia.Protocols
{
    /// <summary>
    /// Turns command names into request text and received messages into dataReceived events.
    /// The base works with opcodes as names ("~01@VID 3>1" gives type "VID").
    /// </summary>
    public abstract class Protocol
    {
        public enum DATA_TYPE { NORMAL }
        public DATA_TYPE data_type;

        public delegate void dataReceivedHandler(string[] data, string type, int kid);
        public event dataReceivedHandler dataReceived;

        public abstract byte[] handshake();

        internal virtual string command(string name, string[] parameters, bool isGet)
        {
            return format(name, parameters, isGet);
        }

        internal virtual string replyOpcode(string name, bool isGet)
        {
            return name.ToUpper();
        }

        internal virtual bool isHandshakeReply(string message)
        {
            return true;
        }

        protected virtual string typeOf(string opcode)
        {
            return opcode;
        }

        /// <summary>
        /// Raises dataReceived for a "~NN@OPCODE params" line: data = the params with a trailing OK
        /// removed, split on ','; type = typeOf(opcode), or HANDSHAKE for "~01@ OK".
        /// </summary>
        internal virtual void receive(string message)
        {
            string op = opcodeOf(message);
            if (op == null || dataReceived == null)
                return;
            int kid;
            int.TryParse(message.Substring(1, message.IndexOf('@') - 1), out kid);
            string body = bodyOf(message).Trim();
            if (body.EndsWith(" OK", StringComparison.OrdinalIgnoreCase))
                body = body.Substring(0, body.Length - 3).TrimEnd();
            dataReceived(body.Split(',').Select(s => s.Trim()).ToArray(), op.Length == 0 ? "HANDSHAKE" : typeOf(op), kid);
        }

        internal static string format(string opcode, string[] parameters, bool isGet)
        {
            return "#" + opcode + (isGet ? "?" : "") + (parameters != null && parameters.Length > 0 ? " " + string.Join(",", parameters) : "") + "\r";
        }

        /// <summary>The upper-case opcode of a "~NN@OPCODE ..." reply ("" for the handshake reply), or null.</summary>
        internal static string opcodeOf(string message)
        {
            int at = message == null ? -1 : message.IndexOf('@');
            if (at < 0 || !message.StartsWith("~"))
                return null;
            string rest = message.Substring(at + 1).TrimEnd();
            int sp = rest.IndexOf(' ');
            return (sp < 0 ? rest : rest.Substring(0, sp)).TrimEnd('?').ToUpper();
        }

        /// <summary>The text after the opcode of a reply line ("" if there is none).</summary>
        internal static string bodyOf(string message)
        {
            int at = message.IndexOf('@');
            string rest = message.Substring(at + 1);
            int sp = rest.IndexOf(' ');
            return sp < 0 ? "" : rest.Substring(sp + 1).TrimEnd();
        }

        /// <summary>The upper-case opcode of a raw request such as "#VMUTE? 2\r" or "#01@NAME x\r".</summary>
        internal static string opcodeOfRequest(string request)
        {
            string s = request.Trim().TrimStart('#');
            int at = s.IndexOf('@');
            if (at >= 0 && at <= 3)
                s = s.Substring(at + 1);
            int end = s.IndexOfAny(new[] { ' ', '?', '\r' });
            return (end < 0 ? s : s.Substring(0, end)).ToUpper();
        }

        protected static byte[] text(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }
    }
}
