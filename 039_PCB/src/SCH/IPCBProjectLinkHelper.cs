/*
 * Extension methods on IPCBProjectLink return its project and its schematic component links as
 * typed interfaces, narrowing with as so that null or mismatched results become null.
 * ContainsProjectLink widens its argument to object and returns the interface's boolean unchanged.
 */
namespace SCH
{
    public static class IPCBProjectLinkHelper
    {
        public static EDP.IProject GetProject(this IPCBProjectLink pcbprojectlinkIntf)
        {
            object TempObj0 = pcbprojectlinkIntf.Internal_GetProject();
            return TempObj0 as EDP.IProject;
        }
        public static ISchComponentLink GetSchComponentLink(this IPCBProjectLink pcbprojectlinkIntf, int argIndex)
        {
            object TempObj1 = pcbprojectlinkIntf.Internal_GetSchComponentLink(argIndex);
            return TempObj1 as ISchComponentLink;
        }
        public static bool ContainsProjectLink(this IPCBProjectLink pcbprojectlinkIntf, IProjectLink argProjectLink)
        {
            object TempObj2 = argProjectLink;
            System.Boolean result = pcbprojectlinkIntf.ContainsProjectLink(TempObj2);
            return result;
        }
    }
}
