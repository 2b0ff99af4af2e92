/*
 * Declares the three message kinds and the id and kind that every message carries.
 */
namespace SydaLia.GarroVik
{
    public enum KMsgType
    {
        GEDID,
        GEDID_RESPONSE,
        GEDID_EXT
    }


    public interface IKMsg
    {
        int Kid { get; set; }
        KMsgType MsgType { get; set; }
    }
}
