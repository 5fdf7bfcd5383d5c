/*
 * Declares a late-bound COM dispatch interface for an HDL project, extending IProject and
 * IDMObject; each call is routed by its DispId, so changing a DispId breaks the binding. Include
 * paths and macros are read as a count plus indexed access: take the count first and pass indexes
 * within it.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IAbstractVHDLProject : IProject, IDMObject
{
    [DispId(500136)]
    string DM_GetTargetDeviceName(string argConfigurationName);

    [DispId(500137)]
    bool DM_GetVHDL87();

    [DispId(500138)]
    bool DM_GetVerilog95();

    [DispId(500139)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_GetSchematicNetlister();

    [DispId(500140)]
    bool DM_GetRequiresHDLGeneration();

    [DispId(500141)]
    bool DM_GenerateHDL(string argParameters, bool argRebuild);

    [DispId(500142)]
    string DM_GetGeneratedHDLFilenames(string argConfigurationName);

    [DispId(500143)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetHarnessDefinitionList();

    [DispId(500144)]
    void DM_Abort();

    [DispId(508212)]
    int DM_IncludePathCount();

    [DispId(508213)]
    string DM_IncludePath(int argIndex);

    [DispId(510311)]
    int DM_MacroCount();

    /// <summary>
    /// DM_MacroName and DM_MacroValue take the same kind of index, so one index read through both
    /// gives a name and its value.
    /// </summary>
    [DispId(510312)]
    string DM_MacroName(int argIndex);

    [DispId(510313)]
    string DM_MacroValue(int argIndex);
}
