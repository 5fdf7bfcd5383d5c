/*
 * Typed get and set of a placement grid's origin, its two draw modes and its display unit. Reads
 * cast raw integers to TDrawGridMode or TUnit, or wrap the origin in a new CoordPoint. Writes
 * reverse this, sending enums as their underlying integers and the origin through an implicit
 * conversion to ICoordPoint. DrawMode and DrawModeLarge are separate properties and must be set
 * one at a time.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_PlacementGridHelper
    {
        public static CoordPoint GetProperty_Origin(this IPCB_PlacementGrid pcb_placementgridIntf /* this */)
        {
            // Each read builds a new CoordPoint around the as-narrowed ICoordPoint.
            return new CoordPoint(pcb_placementgridIntf.Internal_GetProperty_Origin() as ICoordPoint);
        }

        public static void SetProperty_Origin(this IPCB_PlacementGrid pcb_placementgridIntf /* this */, CoordPoint argValue)
        {
            // This relies on an implicit conversion from CoordPoint to ICoordPoint.
            ICoordPoint argValue_Convert = argValue;
            pcb_placementgridIntf.SetProperty_Origin(argValue_Convert);
        }

        public static TDrawGridMode GetProperty_DrawMode(this IPCB_PlacementGrid pcb_placementgridIntf /* this */)
        {
            return (TDrawGridMode)pcb_placementgridIntf.Internal_GetProperty_DrawMode();
        }

        public static TDrawGridMode GetProperty_DrawModeLarge(this IPCB_PlacementGrid pcb_placementgridIntf /* this */)
        {
            return (TDrawGridMode)pcb_placementgridIntf.Internal_GetProperty_DrawModeLarge();
        }

        public static TUnit GetProperty_DisplayUnit(this IPCB_PlacementGrid pcb_placementgridIntf /* this */)
        {
            // The enum casts here do not validate, so an integer outside TUnit comes back as an
            // unnamed value.
            return (TUnit)pcb_placementgridIntf.Internal_GetProperty_DisplayUnit();
        }

        public static void SetProperty_DrawMode(this IPCB_PlacementGrid pcb_placementgridIntf /* this */, TDrawGridMode argValue)
        {
            // The enum's underlying integer is what the grid's setter receives, and any
            // TDrawGridMode value is passed on unchanged.
            var argValue_Convert = (int)argValue;
            pcb_placementgridIntf.SetProperty_DrawMode(argValue_Convert);
        }

        public static void SetProperty_DrawModeLarge(this IPCB_PlacementGrid pcb_placementgridIntf /* this */, TDrawGridMode argValue)
        {
            var argValue_Convert = (int)argValue;
            pcb_placementgridIntf.SetProperty_DrawModeLarge(argValue_Convert);
        }

        public static void SetProperty_DisplayUnit(this IPCB_PlacementGrid pcb_placementgridIntf /* this */, TUnit argValue)
        {
            var argValue_Convert = (int)argValue;
            pcb_placementgridIntf.SetProperty_DisplayUnit(argValue_Convert);
        }

    }
}
