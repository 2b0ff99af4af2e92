/*
 * Requests add full-message text output, example setup and a nullable NbLineInResponse count.
 */
namespace SydaLia.GarroVik
{
    public interface IKMsgRequest : IKMsg
    {
        string GetCompleteMsg();
        void InitExample();
        

        int? NbLineInResponse { set; get; }
    }
}
