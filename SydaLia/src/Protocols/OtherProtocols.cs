namespace SydaLia.Protocols
{
    // The protocols below are offered by the connection dialog but not used by this program; they
    // carry only what their callers use.

    /// <summary>K-Command protocol 3001.</summary>
    public class Protocol3001 : Protocol
    {
        public override byte[] handshake() { return text("#\r"); }
    }

    /// <summary>Legacy Protocol 2000 (binary 4-byte frames); handshake = "identify machine".</summary>
    public class Protocol2000 : Protocol
    {
        public override byte[] handshake() { return new byte[] { 0x3D, 0x80, 0x81, 0x81 }; }
    }

    public class ProtocolLuments : Protocol
    {
        public ProtocolLuments(ProtocolName name) { }
        public override byte[] handshake() { return text("\r"); }
    }

    public class ProtocolMV5 : Protocol
    {
        public ProtocolMV5(ProtocolName name) { }
        public override byte[] handshake() { return text("#\r"); }
    }

    /// <summary>Remote firmware update protocol: no handshake.</summary>
    public class ProtocolRFC : Protocol
    {
        public override byte[] handshake() { return new byte[0]; }
    }

    /// <summary>PLumens native protocol, P3K or P2K flavour.</summary>
    public class PLumensNative : Protocol
    {
        private readonly ProtocolName name;
        public PLumensNative(ProtocolName name) { this.name = name; }
        public override byte[] handshake() { return name == ProtocolName.P2K ? new byte[] { 0x3D, 0x80, 0x81, 0x81 } : text("#\r"); }
    }
}
