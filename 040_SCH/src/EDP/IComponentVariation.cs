/*
 * Dispatch interface for a component variation within a project variant. Its kind, physical
 * designator, unique ID and alternate part each have a getter and a setter. It also holds a list
 * of parameter variations that can be counted, read by index, added, removed by index and found by
 * name. Hidden members return untyped objects or raw ints that the caller converts.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComponentVariation : IDMObject
{
    [DispId(500528)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ProjectVariant();

    [DispId(500529)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_VariationKind();

    [DispId(500530)]
    string DM_PhysicalDesignator();

    [DispId(500531)]
    string DM_UniqueId();

    [DispId(500532)]
    string DM_AlternatePart();

    [DispId(500533)]
    int DM_VariationCount();

    [DispId(500534)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Variations(int argIndex);

    /// <summary>
    /// The variation kind is set as a raw int, the same type the hidden Internal_DM_VariationKind
    /// returns.
    /// </summary>
    [DispId(500535)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DM_SetVariationKind(int argValue);

    [DispId(500536)]
    void DM_SetPhysicalDesignator(string argValue);

    [DispId(500537)]
    void DM_SetUniqueId(string argValue);

    [DispId(500538)]
    void DM_SetAlternatePart(string argValue);

    /// <summary>
    /// Adding takes no arguments and returns an untyped object. Removal works by index and lookup
    /// works by name, so the three operations use different keys.
    /// </summary>
    [DispId(500539)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_AddParameterVariation();

    [DispId(500540)]
    void DM_RemoveParameterVariation(int argIndex);

    [DispId(500541)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FindParameterVariation(string argName);

    /// <summary>
    /// Takes the component as an untyped object and returns a string; the member is hidden from
    /// editor completion.
    /// </summary>
    [DispId(500542)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string DM_CalculatedAlternatePart(object argComponent);

    [DispId(510089)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_AlternateLibraryLink();

    /// <summary>
    /// The _1 form takes argComponent in addition to argSchComponent; both forms report their
    /// outcome as a bool.
    /// </summary>
    [DispId(510315)]
    bool DM_EditAlternateLibraryLink(object argSchComponent);

    [DispId(524116)]
    bool DM_EditAlternateLibraryLink_1(object argSchComponent, object argComponent);
}
