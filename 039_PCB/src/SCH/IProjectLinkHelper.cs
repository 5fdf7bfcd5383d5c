/*
 * Extension methods on IProjectLink narrow object results to typed project and core interfaces,
 * and a null or mismatched result comes back as null. GetProject, GetFPGAProject and
 * GetEmbeddedProject read three separate members and narrow to EDP.IProject, EDP.IFPGAProject and
 * EDP.IEmbeddedProject in turn. Whatever one of those members returns that is not of the requested
 * type yields null.
 */
namespace SCH
{
    public static class IProjectLinkHelper
    {
        public static EDP.IProject GetProject(this IProjectLink projectlinkIntf)
        {
            object TempObj0 = projectlinkIntf.Internal_GetProject();
            return TempObj0 as EDP.IProject;
        }
        public static EDP.IFPGAProject GetFPGAProject(this IProjectLink projectlinkIntf)
        {
            object TempObj1 = projectlinkIntf.Internal_GetFPGAProject();
            return TempObj1 as EDP.IFPGAProject;
        }
        public static EDP.IEmbeddedProject GetEmbeddedProject(this IProjectLink projectlinkIntf)
        {
            object TempObj2 = projectlinkIntf.Internal_GetEmbeddedProject();
            return TempObj2 as EDP.IEmbeddedProject;
        }
        /// <summary>
        /// The designator is passed unchanged. Unlike the workbench version, this lookup takes no
        /// project argument.
        /// </summary>
        public static INexusCore GetCoreFromDesignator(this IProjectLink projectlinkIntf, System.String argDesignator)
        {
            object TempObj3 = projectlinkIntf.Internal_GetCoreFromDesignator(argDesignator);
            return TempObj3 as INexusCore;
        }
        /// <summary>
        /// GetNexusCore_All and GetNexusCore_Instrument index separate Internal_ members, and both
        /// narrow to INexusCore.
        /// </summary>
        public static INexusCore GetNexusCore_All(this IProjectLink projectlinkIntf, int argIndex)
        {
            object TempObj4 = projectlinkIntf.Internal_GetNexusCore_All(argIndex);
            return TempObj4 as INexusCore;
        }
        public static INexusCore GetNexusCore_Instrument(this IProjectLink projectlinkIntf, int argIndex)
        {
            object TempObj5 = projectlinkIntf.Internal_GetNexusCore_Instrument(argIndex);
            return TempObj5 as INexusCore;
        }
    }
}
