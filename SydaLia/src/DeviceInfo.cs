namespace SydaLia
{
    /// <summary>
    /// What the connected device reported about itself; cleared on every connect or disconnect.
    /// </summary>
    public class DeviceInfo
    {
        public string ModelName { get; set; }
        public string Sn { get; set; }
        public string Version { get; set; }
        public string UnitName { get; set; }

        public void Reset()
        {
            ModelName = Sn = Version = UnitName = null;
        }
    }
}
