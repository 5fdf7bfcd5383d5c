/*
 * Exposes a boundary cell's settings and links as typed values. Enum getters cast the int from the
 * matching Internal_ member, and link getters cast the returned object with as. GetControlCell and
 * GetTargetCell return further IBoundaryCell objects, so a caller can step from one cell to
 * related cells, and to its pin with GetPin, checking each step for null.
 */
namespace SCH
{
    public static class IBoundaryCellHelper
    {
        public static SCH.TCellKind GetCellKind(this SCH.IBoundaryCell boundarycellIntf)
        {
            int dmproxy_result = boundarycellIntf.Internal_GetCellKind();
            return (SCH.TCellKind)(dmproxy_result);
        }

        public static SCH.TCellFunction GetCellFunction(this SCH.IBoundaryCell boundarycellIntf)
        {
            int dmproxy_result = boundarycellIntf.Internal_GetCellFunction();
            return (SCH.TCellFunction)(dmproxy_result);
        }

        /// <summary>
        /// GetSafeBit and GetDisableValue both yield TBitValue, and neither range-checks the raw
        /// int before the cast.
        /// </summary>
        public static SCH.TBitValue GetSafeBit(this SCH.IBoundaryCell boundarycellIntf)
        {
            int dmproxy_result = boundarycellIntf.Internal_GetSafeBit();
            return (SCH.TBitValue)(dmproxy_result);
        }

        public static SCH.TBitValue GetDisableValue(this SCH.IBoundaryCell boundarycellIntf)
        {
            int dmproxy_result = boundarycellIntf.Internal_GetDisableValue();
            return (SCH.TBitValue)(dmproxy_result);
        }

        public static SCH.TDisableResult GetDisableResult(this SCH.IBoundaryCell boundarycellIntf)
        {
            int dmproxy_result = boundarycellIntf.Internal_GetDisableResult();
            return (SCH.TDisableResult)(dmproxy_result);
        }

        public static SCH.IScanPin GetPin(this SCH.IBoundaryCell boundarycellIntf)
        {
            object dmproxy_result = boundarycellIntf.Internal_GetPin();
            return dmproxy_result as SCH.IScanPin;
        }

        /// <summary>
        /// A null result comes both when the cell returns null and when it returns an object that
        /// is not an IBoundaryCell; the two cases cannot be told apart here.
        /// </summary>
        public static SCH.IBoundaryCell GetControlCell(this SCH.IBoundaryCell boundarycellIntf)
        {
            object dmproxy_result = boundarycellIntf.Internal_GetControlCell();
            return dmproxy_result as SCH.IBoundaryCell;
        }

        public static SCH.IBoundaryCell GetTargetCell(this SCH.IBoundaryCell boundarycellIntf)
        {
            object dmproxy_result = boundarycellIntf.Internal_GetTargetCell();
            return dmproxy_result as SCH.IBoundaryCell;
        }
    }
}
