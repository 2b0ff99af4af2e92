using System;
using System.Collections.Generic;
using SydaLia.Connections;

namespace SydaLia.GarroVik
{
    /// <summary>Reads the EDID of input EepromIdParam: "#GEDID n". The answer has 3 parts (header
    /// "~01@GEDID n,size", the EDID bytes, "~01@GEDID n OK").</summary>
    public class GedidKMsg : IKMsgRequest
    {
        public int Kid { get; set; }
        public KMsgType MsgType { get; set; }
        public int? NbLineInResponse { get; set; }
        public int EepromIdParam { get; set; }

        public GedidKMsg() { Kid = 1; MsgType = KMsgType.GEDID; NbLineInResponse = 3; }
        public string GetCompleteMsg() { return "#GEDID " + EepromIdParam + "\r"; }
        public void InitExample() { EepromIdParam = 1; }
    }

    /// <summary>Reads the EDID of output (sink) EepromIdParam: "#GEDID-EXT n".</summary>
    public class GedidExtKMsg : IKMsgRequest
    {
        public int Kid { get; set; }
        public KMsgType MsgType { get; set; }
        public int? NbLineInResponse { get; set; }
        public int EepromIdParam { get; set; }

        public GedidExtKMsg() { Kid = 1; MsgType = KMsgType.GEDID_EXT; NbLineInResponse = 3; }
        public string GetCompleteMsg() { return "#GEDID-EXT " + EepromIdParam + "\r"; }
        public void InitExample() { EepromIdParam = 1; }
    }

    /// <summary>Reads an EDID by stage (0 input, 1 output, 2 default) and id: "#GEDID stage,id".</summary>
    public class GedidKMsgVer2 : IKMsgRequest
    {
        public int Kid { get; set; }
        public KMsgType MsgType { get; set; }
        public int? NbLineInResponse { get; set; }
        public int StageParam { get; set; }
        public int StageIdParam { get; set; }

        public GedidKMsgVer2() { Kid = 1; MsgType = KMsgType.GEDID; NbLineInResponse = 3; }
        public string GetCompleteMsg() { return "#GEDID " + StageParam + "," + StageIdParam + "\r"; }
        public void InitExample() { StageParam = 0; StageIdParam = 1; }
    }

    /// <summary>Format 1: the EDID travels as raw bytes (Latin-1 text) after the header line, which
    /// ends with the byte count.</summary>
    public class GedidResponseKMsg : IKMsgResponse
    {
        public int Kid { get; set; }
        public KMsgType MsgType { get; set; }
        public string MsgResponse { get; set; }
        public string ErrorCode { get; set; }
        public byte[] Edid { get; set; }

        public GedidResponseKMsg() { Kid = 1; MsgType = KMsgType.GEDID_RESPONSE; }

        public void ParseResponseMsg(string msg)
        {
            MsgResponse = msg;
            Edid = null;
            try
            {
                int nl = msg.IndexOf("\r\n");
                string header = msg.Substring(0, nl);
                int size = int.Parse(header.Substring(header.LastIndexOf(',') + 1).Trim());
                Edid = Connection.Latin1.GetBytes(msg.Substring(nl + 2, size));
            }
            catch
            {
                ErrorCode = "ERR";
            }
        }
    }

    /// <summary>Format 2: the EDID travels as hex text ("00 FF FF ...") between the header and the
    /// OK line.</summary>
    public class GedidResponseKMsg2 : IKMsgResponse
    {
        public int Kid { get; set; }
        public KMsgType MsgType { get; set; }
        public string MsgResponse { get; set; }
        public string ErrorCode { get; set; }
        public byte[] Edid { get; set; }

        public GedidResponseKMsg2() { Kid = 1; MsgType = KMsgType.GEDID_RESPONSE; }

        public void ParseResponseMsg(string msg)
        {
            MsgResponse = msg;
            Edid = null;
            try
            {
                string[] parts = msg.Split(new[] { "\r\n" }, StringSplitOptions.None);
                var bytes = new List<byte>();
                foreach (string h in parts[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    bytes.Add(Convert.ToByte(h, 16));
                Edid = bytes.ToArray();
            }
            catch
            {
                ErrorCode = "ERR";
            }
        }
    }
}
