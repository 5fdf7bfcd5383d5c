/*
 * Declares a dispatch-only COM contract that gives a release handler its inputs and lets it steer
 * the outcome. Project, snapshot, vault, item and revision all come back as untyped objects
 * through hidden getters. Mode and stage are plain ints, and the output folder is a string. The
 * handler can overwrite two things: whether release is allowed, and a parameter string.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForProjectReleaseNotification
{
    /// <summary>
    /// The five Internal_ getters all return object, so each caller casts the result to the type it
    /// expects.
    /// </summary>
    [DispId(3204)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProject();

    [DispId(3205)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSnapshotProject();

    [DispId(3206)]
    int GetMode();

    [DispId(3207)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVault();

    [DispId(3208)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem();

    [DispId(3209)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemRevision();

    [DispId(3210)]
    string GetOutputFolder();

    [DispId(3211)]
    bool GetAllowRelease();

    /// <summary>
    /// This is the write side of GetAllowRelease, and the value is passed straight to the
    /// implementer.
    /// </summary>
    [DispId(3212)]
    void SetAllowRelease(bool argValue);

    [DispId(3213)]
    string GetParameters();

    [DispId(3214)]
    void SetParameters(string argValue);

    /// <summary>
    /// Like GetMode, this is an int whose values are not named here.
    /// </summary>
    [DispId(3215)]
    int GetStage();
}
}
