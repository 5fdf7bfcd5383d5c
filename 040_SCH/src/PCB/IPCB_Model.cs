/*
 * Describes a 3D model on top of the shared model properties: its file name, placement state,
 * embed flag, staleness checks, origin and rotation, STEP export, data size, hash and checksum,
 * and source and vault identifiers. Every member is dispatched by DispId. Several hidden Internal_
 * members return untyped objects or raw int codes that the caller must interpret.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Model : IPCB_ModelProperties_Base
{
    [DispId(506175)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_I_Replicate();

    [DispId(506176)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_I_ReplicateToGeneric();

    [DispId(506177)]
    string GetFileName();

    /// <summary>
    /// Returns three rotation angles as doubles and a separate integer dz through out parameters.
    /// SetState takes the same four values in the same order.
    /// </summary>
    [DispId(506178)]
    void GetState(out double argRotX, out double argRotY, out double argRotZ, out int argDz);

    [DispId(506179)]
    void SetState(double argRotX, double argRotY, double argRotZ, int argDz);

    [DispId(506180)]
    bool GetEmbed();

    [DispId(506181)]
    void SetEmbed(bool argValue);

    [DispId(506182)]
    bool IsStale();

    [DispId(506183)]
    bool ForceCheck_IsStale();

    [DispId(506184)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ModelType();

    [DispId(506185)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ModelType(int argValue);

    [DispId(506186)]
    bool IsEmpty();

    /// <summary>
    /// SetRotation takes a single double, while SetState sets three axis rotations. GetRotation
    /// reads the single value back.
    /// </summary>
    [DispId(506187)]
    void SetRotation(double argNewValue);

    [DispId(506188)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordPoint Internal_GetOrigin();

    [DispId(506189)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetOrigin(ICoordPoint argValue);

    [DispId(506190)]
    double GetRotation();

    [DispId(506191)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddTo(object argViewWrapper, object argITransformation, string argName);

    [DispId(506192)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddToAssembly(object argViewWrapper, int argssemblyIndex, object argITransformation, string argName);

    [DispId(508838)]
    void ExportToStep(string argFileName);

    /// <summary>
    /// The size is a long, so it can hold values beyond the int range.
    /// </summary>
    [DispId(510453)]
    long GetDataSize();

    [DispId(510454)]
    string GetDataHash(string argHashType);

    [DispId(510455)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetModelSource();

    [DispId(510456)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetModelSource(int argValue);

    /// <summary>
    /// The vault, item and item-revision identifiers are each a plain string get/set pair, and this
    /// interface enforces no format on them.
    /// </summary>
    [DispId(510457)]
    string GetVaultGUID();

    [DispId(510458)]
    void SetVaultGUID(string argValue);

    [DispId(510459)]
    string GetItemGUID();

    [DispId(510460)]
    void SetItemGUID(string argValue);

    [DispId(510461)]
    string GetItemRevisionGUID();

    [DispId(510462)]
    void SetItemRevisionGUID(string argValue);

    [DispId(510676)]
    uint GetChecksum();

    /// <summary>
    /// Takes the same parameter list as AddToAssembly, plus a trailing uint color argument.
    /// </summary>
    [DispId(510878)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddToAssembly2(object argViewWrapper, int argssemblyIndex, object argITransformation, string argName, uint argColor);
}
