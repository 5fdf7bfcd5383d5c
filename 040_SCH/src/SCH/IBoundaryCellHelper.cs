/*
 * Typed views of an IBoundaryCell. Five getters convert raw values to the TCellKind,
 * TCellFunction, TBitValue and TDisableResult enums. Three more narrow related objects to IScanPin
 * or IBoundaryCell with as casts and return null on a type mismatch. GetControlCell and
 * GetTargetCell let callers walk from one cell to another.
 */
namespace SCH
{
  public static class IBoundaryCellHelper
  {
    public static TCellKind GetCellKind(this IBoundaryCell boundarycellIntf)
    {
      return (TCellKind) boundarycellIntf.Internal_GetCellKind();
    }

    public static TCellFunction GetCellFunction(this IBoundaryCell boundarycellIntf)
    {
      return (TCellFunction) boundarycellIntf.Internal_GetCellFunction();
    }

    /// <summary>
    /// GetSafeBit and GetDisableValue share the TBitValue enum. Like the other enum getters, they
    /// do not validate the raw value they convert.
    /// </summary>
    public static TBitValue GetSafeBit(this IBoundaryCell boundarycellIntf)
    {
      return (TBitValue) boundarycellIntf.Internal_GetSafeBit();
    }

    public static TBitValue GetDisableValue(this IBoundaryCell boundarycellIntf)
    {
      return (TBitValue) boundarycellIntf.Internal_GetDisableValue();
    }

    public static TDisableResult GetDisableResult(this IBoundaryCell boundarycellIntf)
    {
      return (TDisableResult) boundarycellIntf.Internal_GetDisableResult();
    }

    public static IScanPin GetPin(this IBoundaryCell boundarycellIntf)
    {
      IScanPin _GetPin;
      _GetPin = boundarycellIntf.Internal_GetPin() as IScanPin;
      return _GetPin;
    }

    public static IBoundaryCell GetControlCell(this IBoundaryCell boundarycellIntf)
    {
      IBoundaryCell _GetControlCell;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetControlCell = boundarycellIntf.Internal_GetControlCell() as IBoundaryCell;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetControlCell;
    }

    public static IBoundaryCell GetTargetCell(this IBoundaryCell boundarycellIntf)
    {
      IBoundaryCell _GetTargetCell;
      _GetTargetCell = boundarycellIntf.Internal_GetTargetCell() as IBoundaryCell;
      return _GetTargetCell;
    }
  } // of IBoundaryCellHelper

} // of namespace SCH
