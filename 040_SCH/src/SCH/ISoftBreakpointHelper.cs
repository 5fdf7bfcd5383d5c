/*
 * Returns the INexusDevice behind an ISoftBreakpoint by narrowing the result of
 * Internal_GetNexusDevice with an as cast, so a result of another type comes back as null.
 */
namespace SCH
{
  public static class ISoftBreakpointHelper
  {
    public static INexusDevice GetNexusDevice(this ISoftBreakpoint softbreakpointIntf)
    {
      INexusDevice _GetNexusDevice;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetNexusDevice = softbreakpointIntf.Internal_GetNexusDevice() as INexusDevice;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetNexusDevice;
    }
  } // of ISoftBreakpointHelper

} // of namespace SCH
