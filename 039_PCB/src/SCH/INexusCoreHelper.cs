/*
 * Extension methods replace the object and Int32 values that INexusCore uses with typed parameters
 * and results. Object results are narrowed with as and come back null when null or of another
 * type. Integer results are cast straight to the TNexusCoreKind and TFlowState enums. Typed
 * arguments, such as a device or another core, are widened to object before the call.
 */
namespace SCH
{
    public static class INexusCoreHelper
    {
        public static EDP.IProject GetEmbeddedProject(this INexusCore nexuscoreIntf)
        {
            object TempObj0 = nexuscoreIntf.Internal_GetEmbeddedProject();
            return TempObj0 as EDP.IProject;
        }
        public static EDP.IProject GetFPGAProject(this INexusCore nexuscoreIntf)
        {
            object TempObj1 = nexuscoreIntf.Internal_GetFPGAProject();
            return TempObj1 as EDP.IProject;
        }
        public static void DownloadProgramMemory(this INexusCore nexuscoreIntf, INexusDevice argNexusDevice)
        {
            object TempObj2 = argNexusDevice;
            nexuscoreIntf.DownloadProgramMemory(TempObj2);
        }
        public static INexusWorkbench GetNexusWorkbench(this INexusCore nexuscoreIntf)
        {
            object TempObj3 = nexuscoreIntf.Internal_GetNexusWorkbench();
            return TempObj3 as INexusWorkbench;
        }
        public static TNexusCoreKind GetCoreKind(this INexusCore nexuscoreIntf)
        {
            // The cast does not check the range, so an integer with no matching TNexusCoreKind
            // member still comes back as that numeric enum value.
            System.Int32 TempObj4 = nexuscoreIntf.Internal_GetCoreKind();
            return (TNexusCoreKind)TempObj4;
        }
        public static TFlowState GetHexFileState(this INexusCore nexuscoreIntf)
        {
            // As in GetCoreKind, the integer is cast to TFlowState without a range check.
            System.Int32 TempObj5 = nexuscoreIntf.Internal_GetHexFileState();
            return (TFlowState)TempObj5;
        }
        public static bool MatchesOtherCore(this INexusCore nexuscoreIntf, INexusCore argCore)
        {
            // The other core is widened to object so that the interface's own MatchesOtherCore is
            // called, and its boolean is returned unchanged.
            object TempObj6 = argCore;
            System.Boolean result = nexuscoreIntf.MatchesOtherCore(TempObj6);
            return result;
        }
        /// <summary>
        /// GetChildCore and GetChildProgramMemoryCore index two different Internal_ members. Both
        /// narrow to INexusCore, so the type of the result does not show which list it came from.
        /// </summary>
        public static INexusCore GetChildCore(this INexusCore nexuscoreIntf, int argIndex)
        {
            object TempObj7 = nexuscoreIntf.Internal_GetChildCore(argIndex);
            return TempObj7 as INexusCore;
        }
        public static INexusCore GetChildProgramMemoryCore(this INexusCore nexuscoreIntf, int argIndex)
        {
            object TempObj8 = nexuscoreIntf.Internal_GetChildProgramMemoryCore(argIndex);
            return TempObj8 as INexusCore;
        }
        public static void VerifyProgramMemory(this INexusCore nexuscoreIntf, INexusDevice argNexusDevice)
        {
            object TempObj9 = argNexusDevice;
            nexuscoreIntf.VerifyProgramMemory(TempObj9);
        }
    }
}
