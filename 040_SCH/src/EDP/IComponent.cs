/*
 * Declares a late-bound IDispatch interface for a component that extends IPart and IDMObject. It
 * exposes sub-parts and physical components through hidden indexed getters paired with count
 * methods, and string queries for physical path and identifiers. Its Guid value is shared by all
 * the interfaces declared alongside it, so callers tell members apart by DispId, and those numbers
 * must stay stable.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComponent : IPart, IDMObject
{
    [DispId(500518)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_SubParts(int argIndex);

    [DispId(500519)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_PhysicalComponents(int argIndex);

    [DispId(500520)]
    int DM_SubPartCount();

    [DispId(500521)]
    int DM_PhysicalComponentCount();

    [DispId(500522)]
    string DM_PhysicalPath();

    [DispId(500523)]
    string DM_UniqueId_1();

    [DispId(500524)]
    string DM_UniqueIdName_1();

    [DispId(500525)]
    string DM_UniqueIdPath_1();

    [DispId(500526)]
    string DM_NexusDeviceId();

    /// <summary>
    /// All three new values arrive together in one call: two flags and the designator string.
    /// </summary>
    [DispId(500527)]
    void DM_IncrementallyUpdatePhysicalDesignators(bool argNewHasDesignatorRecord, bool argNewDesignatorLocked, string argNewPhysicalDesignator);

    [DispId(510088)]
    void DM_DoCrossProbe();
}
