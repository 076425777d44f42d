/*
 * Holds pack state keyed by pack number, filled at construction with packs 1 to 63 whose PackIndex
 * matches their key.
 */
namespace ZenriRen
{
    public class MonitorInfo
    {
        public System.Collections.Generic.Dictionary<int, PackInfo> PackDic { get; set; }
        public MonitorInfo()
        {
            this.PackDic = new System.Collections.Generic.Dictionary<int, PackInfo>();
            for (int i = 1; i <= 63; i++)
            {
                this.PackDic.Add(i, new PackInfo() { PackIndex = i });
            }
        }
    }
}
