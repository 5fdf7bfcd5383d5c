/*
 * Wraps project access on IDeviceSheetManager. Reading the current project narrows the result to
 * EDP.IProject, and setting it passes the typed project down as a plain object.
 */
namespace SCH
{
  public static class IDeviceSheetManagerHelper
  {
    // IDeviceSheetManager
    public static EDP.IProject GetCurrentProject(this IDeviceSheetManager devicesheetmanagerIntf)
    {
      EDP.IProject _GetCurrentProject;
      _GetCurrentProject = devicesheetmanagerIntf.Internal_GetCurrentProject() as EDP.IProject;
      return _GetCurrentProject;
    }

    public static void MakeCurrentProject(this IDeviceSheetManager devicesheetmanagerIntf, EDP.IProject argProject)
    {
      // The project is widened to object without any check, so a null argProject reaches the
      // manager as null.
      object _argProject = (object) argProject;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      devicesheetmanagerIntf.MakeCurrentProject(_argProject);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }
  } // of IDeviceSheetManagerHelper

} // of namespace SCH
