/*
 * Returns a copy of a pack record by copying the whole pack and then copying its analog, alarm and
 * GPS members one by one.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace telreZo
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        private ZenriRen.PackInfo Copy_Monitor_Pack(ZenriRen.PackInfo pack)
        {
            ZenriRen.PackInfo pack2 = new ZenriRen.PackInfo();
            pack2 = (ZenriRen.PackInfo)ZenriRen.ObjectCopy.Copy(pack);
            // Each member is copied on its own, replacing whatever the whole-pack copy left there.
            pack2.AnalogPackNinfo = (ZenriRen.AnalogInfo)ZenriRen.ObjectCopy.Copy(pack.AnalogPackNinfo);
            pack2.AlarmPackNinfo = (ZenriRen.AlarmInfo)ZenriRen.ObjectCopy.Copy(pack.AlarmPackNinfo);
            pack2.GpsData_monitoring = (ZenriRen.GpsData)ZenriRen.ObjectCopy.Copy(pack.GpsData_monitoring);
            return pack2;
        }

    }
}
