/*
 * Dispatch interface for a component implementation: description, model name and type, and an
 * indexed list of datafiles. Each datafile's location, entity and kind can be read or written by
 * index. The list length has its own setter, DM_SetDatafileCount, separate from the per-index
 * setters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComponentImplementation : IDMObject
{
    [DispId(500496)]
    string DM_Description();

    [DispId(500497)]
    string DM_ModelName();

    [DispId(500498)]
    string DM_ModelType();

    [DispId(500499)]
    int DM_DatafileCount();

    [DispId(500500)]
    string DM_DatafileLocation(int argIndex);

    [DispId(500501)]
    string DM_DatafileEntity(int argIndex);

    [DispId(500502)]
    string DM_DatafileKind(int argIndex);

    [DispId(500503)]
    void DM_SetDatafileLocation(int argIndex, string argLocation);

    [DispId(500504)]
    void DM_SetDatafileEntity(int argIndex, string argEntity);

    [DispId(500505)]
    void DM_SetDatafileKind(int argIndex, string argKind);

    [DispId(500506)]
    void DM_SetDatafileCount(int argCount);

    /// <summary>
    /// Besides the returned path, this method writes back through the ref parameter argFoundIn. C#
    /// requires the caller's string variable to be assigned before the call, and the caller reads
    /// it afterward.
    /// </summary>
    [DispId(500507)]
    string DM_DatafileFullPath(int argIndex, string argEntityName, string argFileKind, ref string argFoundIn);

    [DispId(500508)]
    bool DM_IntegratedModel();

    [DispId(500509)]
    bool DM_DatalinksLocked();

    [DispId(500510)]
    bool DM_IsCurrent();

    /// <summary>
    /// Returns an untyped object that the caller must cast; it is hidden from editor completion
    /// like the other Internal_ members.
    /// </summary>
    [DispId(500511)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Part();

    [DispId(500512)]
    string DM_PortMap();

    [DispId(500513)]
    string DM_PortMapList();

    [DispId(500514)]
    bool DM_UseComponentLibrary();

    /// <summary>
    /// The identifier kind comes back as a raw int, while DM_DatafileLibraryIdentifier below
    /// returns the identifier text for the same index.
    /// </summary>
    [DispId(500515)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_DatafileLibIdentifierKind(int argIndex);

    [DispId(500516)]
    string DM_DatafileLibraryIdentifier(int argIndex);

    [DispId(500517)]
    void DM_SetUseComponentLibrary(bool argValue);
}
