namespace ZenriRen
{
    /// <summary>
    /// Display name paired with the byte value for a selectable protocol.
    /// </summary>
    public class InverterProtocol
    {
        public string Name { get; set; }

        public byte Value { get; set; }
    }
}
