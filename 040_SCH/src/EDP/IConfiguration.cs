/*
 * Dispatch interface for a configuration that extends IBaseConfiguration and IDMObject. Constraint
 * groups and constraint file paths are each read by index alongside their own count. It also adds
 * a constraint file by path and reports a target device name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IConfiguration : IBaseConfiguration, IDMObject
{
    [DispId(500270)]
    int DM_ConstraintGroupCount();

    [DispId(500271)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ConstraintGroups(int argIndex);

    [DispId(500272)]
    int DM_ConstraintsFileCount();

    [DispId(500273)]
    string DM_ConstraintsFilePath(int argIndex);

    [DispId(500274)]
    void DM_AddConstraintFile(string argConstraintFilePath);

    [DispId(500275)]
    string DM_GetTargetDeviceName();
}
