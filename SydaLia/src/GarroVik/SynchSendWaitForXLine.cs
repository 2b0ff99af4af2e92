using SydaLia.Connections;

namespace SydaLia.GarroVik
{
    /// <summary>Sends a request and waits for its NbLineInResponse reply parts, returned joined by
    /// CR LF ("" on a time-out).</summary>
    public class SynchSendWaitForXLine
    {
        private static readonly SynchSendWaitForXLine instance = new SynchSendWaitForXLine();

        public static SynchSendWaitForXLine GetInstance()
        {
            return instance;
        }

        public string SendMsg(Connection connection, IKMsgRequest request)
        {
            return connection.waitLines(request.GetCompleteMsg(), request.NbLineInResponse ?? 1, 3000);
        }
    }
}
