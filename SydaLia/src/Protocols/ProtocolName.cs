/*
 * Names the known protocols; UNKNOWN is first, so it is the enum's default value.
 */
namespace SydaLia.Protocols
{
    public enum ProtocolName
    {
        UNKNOWN,
        P3001,
        P3000,
        P2000,
        PLumens,
        PLumensVP460,
        PLumens747,
        PLumens728,
        RFC,
        MV5,
        P3K,
        P2K
    }
}
