/*
 * Extensions for IDeviceSheetManager that bridge the typed EDP.IProject and object-typed calls:
 * the getter narrows with as, the setter widens to object before forwarding.
 */
using EDP;
using SCH;

namespace SCH
{
    public static class IDeviceSheetManagerHelper
    {
        public static EDP.IProject GetCurrentProject(this IDeviceSheetManager devicesheetmanagerIntf)
        {
            return devicesheetmanagerIntf.Internal_GetCurrentProject() as EDP.IProject;
        }// GetCurrentProject()
        public static void MakeCurrentProject(this IDeviceSheetManager devicesheetmanagerIntf, EDP.IProject argProject)
        {
            object project = (object)(argProject);
            devicesheetmanagerIntf.MakeCurrentProject(project);
        }// MakeCurrentProject()
    }
}
