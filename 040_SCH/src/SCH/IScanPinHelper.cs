/*
 * Typed views of an IScanPin. Direction and kind are cast from raw values to EDP.TPinElectrical
 * and TScanPinKind. The pin mapping and the indexed boundary cells are narrowed with as casts,
 * giving null on a mismatch.
 */
namespace SCH
{
  public static class IScanPinHelper
  {
    public static EDP.TPinElectrical GetDirection(this IScanPin scanpinIntf)
    {
      // Direction reuses the EDP pin electrical enum, and the raw value is converted with no range
      // check.
      return (EDP.TPinElectrical) scanpinIntf.Internal_GetDirection();
    }

    public static TScanPinKind GetKind(this IScanPin scanpinIntf)
    {
      return (TScanPinKind) scanpinIntf.Internal_GetKind();
    }

    public static IPinMapping GetPinMapping(this IScanPin scanpinIntf)
    {
      IPinMapping _GetPinMapping;
      _GetPinMapping = scanpinIntf.Internal_GetPinMapping() as IPinMapping;
      return _GetPinMapping;
    }

    public static IBoundaryCell GetBoundaryCell(this IScanPin scanpinIntf, int argIndex)
    {
      IBoundaryCell _GetBoundaryCell;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetBoundaryCell = scanpinIntf.Internal_GetBoundaryCell(argIndex) as IBoundaryCell;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetBoundaryCell;
    }
  } // of IScanPinHelper

} // of namespace SCH
