/*
 * Typed access to a harness connector. Line width travels as an int cast to and from TSize, the
 * connector type is narrowed from object, and the master entry location is wrapped in a new Point.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_HarnessConnector.
    /// </summary>
    public static class ISch_HarnessConnectorHelper
    {
        public static void SetState_LineWidth(this ISch_HarnessConnector sch_harnessconnectorIntf, TSize argValue)
        {
            int arg1 = (int)argValue;
            
            sch_harnessconnectorIntf.SetState_LineWidth(arg1);
        }
        public static TSize GetState_LineWidth(this ISch_HarnessConnector sch_harnessconnectorIntf)
        {
            int Data = sch_harnessconnectorIntf.Internal_GetState_LineWidth();
            return (TSize)Data;
        }
        public static ISch_HarnessConnectorType GetState_SchHarnessConnectorType(this ISch_HarnessConnector sch_harnessconnectorIntf)
        {
            // Yields null if the returned object is null or not an ISch_HarnessConnectorType.
            object Data = sch_harnessconnectorIntf.Internal_GetState_SchHarnessConnectorType();
            return Data as ISch_HarnessConnectorType;
        }
        public static Point GetState_MasterEntryLocation(this ISch_HarnessConnector sch_harnessconnectorIntf)
        {
            object Data = sch_harnessconnectorIntf.Internal_GetState_MasterEntryLocation();
            // The object is narrowed to IPoint before wrapping, so a result that is not an IPoint
            // reaches the Point constructor as null.
            return new Point(Data as IPoint);
        }
    }
}
