/*
 * Extension methods that let callers read and set an axis origin as a CoordPoint3D instead of the
 * interface-level ICoordPoint3D type the underlying calls use. Reading wraps the returned point in
 * a new CoordPoint3D on each call.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_AxisHelper
{
    public static CoordPoint3D GetState_Origin (this IPCB_Axis pcb_axisIntf)
    {
        return new CoordPoint3D((object)pcb_axisIntf.Internal_GetState_Origin ()as ICoordPoint3D );
    }

    public static void SetState_Origin (this IPCB_Axis pcb_axisIntf, CoordPoint3D argValue)
    {
        ICoordPoint3D i = argValue;
        pcb_axisIntf.SetState_Origin ( i) ;
    }
}
