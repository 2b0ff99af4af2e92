/*
 * Responses parse a message string and expose its text and an error code.
 */
namespace SydaLia.GarroVik
{
    public interface IKMsgResponse : IKMsg
    {
        void ParseResponseMsg(string msg);
        string MsgResponse { set; get; }
        string ErrorCode { set; get; }
    }
}
