/*
 * Pairs a protocol's name and full name with its byte value and mask bit index.
 */
namespace ZenriRen
{
    public class InverterProtocol
    {
        public string Name { get; set; }

        public byte Value { get; set; }

        /// <summary>
        /// 协议在BMS支持掩码中的位序号
        /// </summary>
        public int BitIndex { get; set; }

        public string FullName { get; set; }
    }
}
