/*
 * Gives callers the schematic server's entry points over IDispatch. These cover shared preferences
 * and managers, finding or loading schematic documents, creating objects, libraries, readers and
 * painters, loading components, painting thumbnails and comparing two objects. Most members are
 * hidden from IntelliSense and return an untyped object, which the caller must cast to the
 * interface it needs. Several creation calls have Destroy methods alongside them that take an
 * object by ref.
 */
using System;
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_ServerInterface

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_ServerInterface
{

    /// <summary>
    /// Returns a bare object, as the other Internal_ getters on this interface do, so a wrong cast
    /// only fails when the caller casts it.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502817)]
    object Internal_GetState_SchPreferences();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502818)]
    object Internal_GetState_RobotManager();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502819)]
    object Internal_GetState_FontManager();

    [DispId(502820)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_ProbesTimerEnabled();

    /// <summary>
    /// Sets the probes timer flag; GetState_ProbesTimerEnabled reads it back as a VariantBool.
    /// </summary>
    [DispId(502821)]
    void SetState_ProbesTimerEnabled(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502822)]
    object Internal_GetState_JunctionConvertSettings();

    /// <summary>
    /// The path goes across as a BSTR. A null C# string arrives as a null BSTR and is not checked
    /// on this side.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502823)]
    object Internal_GetSchDocumentByPath(
        [MarshalAs(UnmanagedType.BStr)] [In] String argPath);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502824)]
    object Internal_GetCurrentSchDocument();

    /// <summary>
    /// Both arguments are plain 32-bit integers, so the object kind and the creation mode are
    /// numeric codes. An unknown code is not rejected before the call reaches the server.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502825)]
    object Internal_SchObjectFactory(
        [MarshalAs(UnmanagedType.I4)] [In] int argObjectId,
        [MarshalAs(UnmanagedType.I4)] [In] int argCreationMode);

    /// <summary>
    /// Identifies the component by two separate BSTR strings, a library reference and a library
    /// name, and returns the result as an untyped object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502826)]
    object Internal_LoadComponentFromLibrary(
        [MarshalAs(UnmanagedType.BStr)] [In] String argLibReference,
        [MarshalAs(UnmanagedType.BStr)] [In] String argLibraryName);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502827)]
    object Internal_LoadComponentFromDatabaseLibrary(
        [MarshalAs(UnmanagedType.BStr)] [In] String argLibraryName,
        [MarshalAs(UnmanagedType.BStr)] [In] String argDatabaseTableName,
        [MarshalAs(UnmanagedType.BStr)] [In] String argDatabaseKeys);

    /// <summary>
    /// Returns a 32-bit integer and also writes text into argDiffDescription. Because that string
    /// is passed by ref, the caller's variable holds the server's text after the call, and whatever
    /// it held before is replaced.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502828)]
    [return: MarshalAs(UnmanagedType.I4)]
    int ReportSchObjectsDifferences(
        [In] object argObject1,
        [In] object argObject2,
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argIgnoreSpatialAttributes,
        [MarshalAs(UnmanagedType.BStr)] ref String argDiffDescription);

    /// <summary>
    /// Takes a library file name and returns an untyped reader; DestroyCompInfoReader takes an
    /// object of this kind by ref.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502829)]
    object Internal_CreateLibCompInfoReader(
        [MarshalAs(UnmanagedType.BStr)] [In] String argLibFileName);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502830)]
    object Internal_CreateComponentPainter();

    /// <summary>
    /// The three painter factories take no arguments and, unlike the readers and libraries, have no
    /// Destroy method on this interface.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502831)]
    object Internal_CreateComponentMetafilePainter();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502832)]
    object Internal_CreateDocumentPainter();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502833)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool UpdateSignalValueDisplay(
        [In] object argDMObject,
        [MarshalAs(UnmanagedType.I4)] [In] int argValue,
        [MarshalAs(UnmanagedType.I4)] [In] int argBitIndex);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502834)]
    object Internal_LoadComponent(
        [MarshalAs(UnmanagedType.I4)] [In] int argLibIdentifierKind,
        [MarshalAs(UnmanagedType.BStr)] [In] String argLibraryIdentifier,
        [MarshalAs(UnmanagedType.BStr)] [In] String argDesignItemID);

    /// <summary>
    /// Returns a 32-bit unsigned value. Width, height and part index are signed, so a negative size
    /// passes marshalling unchecked.
    /// </summary>
    [DispId(502835)]
    [return: MarshalAs(UnmanagedType.U4)]
    uint PaintComponentThumbnail(
        [MarshalAs(UnmanagedType.BStr)] [In] String argSymbolName,
        [MarshalAs(UnmanagedType.BStr)] [In] String argSymbolLibraryFullPath,
        [MarshalAs(UnmanagedType.I4)] [In] int argPartIndex,
        [MarshalAs(UnmanagedType.I4)] [In] int argWidth,
        [MarshalAs(UnmanagedType.I4)] [In] int argHeight);

    /// <summary>
    /// Same shape as PaintComponentThumbnail, but takes a part object the caller already holds in
    /// place of a symbol name and library path.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502836)]
    [return: MarshalAs(UnmanagedType.U4)]
    uint PaintLoadedComponentThumbnail(
        [In] object argSchPart,
        [MarshalAs(UnmanagedType.I4)] [In] int argPartIndex,
        [MarshalAs(UnmanagedType.I4)] [In] int argWidth,
        [MarshalAs(UnmanagedType.I4)] [In] int argHeight);

    [DispId(502837)]
    [return: MarshalAs(UnmanagedType.U4)]
    uint PaintDeviceSheetThumbnail(
        [MarshalAs(UnmanagedType.BStr)] [In] String argDeviceSheetName,
        [MarshalAs(UnmanagedType.I4)] [In] int argWidth,
        [MarshalAs(UnmanagedType.I4)] [In] int argHeight);

    /// <summary>
    /// Takes the location as separate X and Y integers, not as a point interface, after the same
    /// kind, identifier and design item ID triple that Internal_LoadComponent uses.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502838)]
    object Internal_LoadDesignItemDeviceSheet(
        [MarshalAs(UnmanagedType.I4)] [In] int argLibIdentifierKind,
        [MarshalAs(UnmanagedType.BStr)] [In] String argLibraryIdentifier,
        [MarshalAs(UnmanagedType.BStr)] [In] String argDesignItemID,
        [MarshalAs(UnmanagedType.I4)] [In] int argLocationX,
        [MarshalAs(UnmanagedType.I4)] [In] int argLocationY);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502839)]
    object Internal_CreateSchLibrary();

    /// <summary>
    /// The object is passed by ref as an interface pointer, so the call may change the caller's
    /// variable; read it again afterwards and don't reuse the old reference.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(507078)]
    void DestroySchObject(
        [MarshalAs(UnmanagedType.Interface)] ref object argSchObject);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(507079)]
    void DestroyCompInfoReader(
        [MarshalAs(UnmanagedType.Interface)] ref object argLibCompReader);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(507080)]
    void DestroySchLibrary(
        [MarshalAs(UnmanagedType.Interface)] ref object argSchLib);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(509467)]
    void UpdateDocumentTemplate(
        [In] object argDocument,
        [MarshalAs(UnmanagedType.BStr)] [In] String argVaultGUID,
        [MarshalAs(UnmanagedType.BStr)] [In] String argItemRevisionGUID);

    /// <summary>
    /// Same signature as Internal_CreateLibCompInfoReader under a different DispId;
    /// DestroyCompFullInfoReader takes its result by ref.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(510201)]
    object Internal_CreateLibCompFullInfoReader(
            [MarshalAs(UnmanagedType.BStr)] [In] String argLibFileName);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(510202)]
    void DestroyCompFullInfoReader(
            [MarshalAs(UnmanagedType.Interface)] ref object argLibCompReader);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(510203)]
    object Internal_LoadSchDocumentByPath(
        [MarshalAs(UnmanagedType.BStr)] [In] String argFullPath);

    /// <summary>
    /// Looks a document up by a 32-bit integer document ID, not by a path.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(510478)]
    object Internal_GetSchDocumentBySchDocID(
        [MarshalAs(UnmanagedType.I4)] [In] int argDocID);

    /// <summary>
    /// Takes the same object ID as Internal_SchObjectFactory, but its second integer is a unit
    /// code, not a creation mode.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(513361)]
    object Internal_SchObjectFactoryBySettings(
        [MarshalAs(UnmanagedType.I4)] [In] int argObjectId,
        [MarshalAs(UnmanagedType.I4)] [In] int argUnit);

    /// <summary>
    /// EnableScrapCompile and DisableScrapCompile take no arguments and return nothing, so the
    /// caller cannot read the current state through this interface and has to track it.
    /// </summary>
    [DispId(513656)]
    void EnableScrapCompile();

    [DispId(513657)]
    void DisableScrapCompile();
}
}
