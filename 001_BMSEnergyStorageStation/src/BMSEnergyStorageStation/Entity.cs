/*
 * Plain holder that pairs a one-byte Cid2 value with a data byte array.
 */
namespace BMSEnergyStorageStation
{
    public class Entity
    {
        public byte Cid2 { get; set; }
        public byte[] Data { get; set; }
    }
}
