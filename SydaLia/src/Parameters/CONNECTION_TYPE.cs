/*
 * Lists the four transport kinds a connection can use.
 */
namespace SydaLia.Parameters
{
    public enum CONNECTION_TYPE
    {
        UDP,
        TCP,
        USB,
        SERIAL
    };
}
