/*
 * Locates and browses library content through late-bound COM calls. Most methods begin with the
 * same three arguments: an int identifier kind, a library identifier and a design item ID. They
 * return paths, bools or strings, and any further results come back through out parameters. The
 * Browse methods take several arguments by ref, so the values the caller passes in may be replaced
 * on return. The remaining methods work from file names, paths or GUID strings instead of those
 * three arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILibraryInterface
{
    /// <summary>
    /// This adds a model name and a model type to the shared three arguments and returns the found
    /// path as its string result.
    /// </summary>
    [DispId(508380)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	string FindModelLibraryPath(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID,
		[In] string argModelName,
		[In] string argModelType);
    [DispId(508381)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	string FindComponentDisplayPath(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID);
    /// <summary>
    /// The bool result comes alongside the symbol library path and symbol reference, which are out
    /// parameters, so callers should check the bool before using either string.
    /// </summary>
    [DispId(508382)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool FindComponentSymbol(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID,
		out string argSymbolLibraryPath,
		out string argSymbolReference);
    [DispId(508383)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool FindComponentDesignItemDeviceSheet(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID,
		out string argDeviceSheetPath);
    [DispId(508384)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	string FindComponentLibraryPath(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID);
    [DispId(508385)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool FindLibraryInformation(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID,
		out string argLibraryPath,
		out string argDBTableName);
    /// <summary>
    /// This is the widest signature here. The library identifier, design item ID, part ID and model
    /// name are ref and may be overwritten by the callee, argModelType is input only, and the
    /// symbol reference and both library paths are output only.
    /// </summary>
    [DispId(508386)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseComponent(
		[In] int argLibIdentifierKind,
		[In, Out] ref string argLibraryIdentifier,
		[In, Out] ref string argDesignItemID,
		[In, Out] ref int argPartID,
		out string argSymbolReference,
		out string argSymbolLibraryPath,
		[In, Out] ref string argModelName,
		[In] string argModelType,
		out string argModelLibraryPath);
    [DispId(508387)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseSymbol(
		[In] int argLibIdentifierKind,
		[In, Out] ref string argLibraryIdentifier,
		[In, Out] ref string argDesignItemID,
		out string argSymbolReference,
		out string argSymbolLibraryPath);
    /// <summary>
    /// Unlike BrowseSymbol, the revision variant passes argLibraryIdentifier as input only and adds
    /// an out revision status, leaving the design item ID as the only ref argument.
    /// </summary>
    [DispId(508388)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseSymbolRevision(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In, Out] ref string argDesignItemID,
		out string argSymbolReference,
		out string argSymbolLibraryPath,
		out string argRevisionStatus);
    [DispId(508389)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseDeviceSheet(
		[In] int argLibIdentifierKind,
		[In, Out] ref string argLibraryIdentifier,
		[In, Out] ref string argDesignItemID,
		out string argSymbolReference,
		out string argSymbolLibraryPath);
    [DispId(508390)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseDeviceSheetRevision(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In, Out] ref string argDesignItemID,
		out string argSymbolReference,
		out string argSymbolLibraryPath,
		out string argRevisionStatus);
    /// <summary>
    /// The revisions arrive as one out string named as comma text, and splitting it into entries is
    /// left to the caller.
    /// </summary>
    [DispId(508391)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool GetOrderedRevisionList(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID,
		out string argCommaTextList);
    [DispId(508392)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	string GetLifeCycleState(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID);
    /// <summary>
    /// The parameter order differs from the other methods here: the design item ID comes before the
    /// library identifier and there is no identifier kind, so arguments must not be passed in the
    /// shared order.
    /// </summary>
    [DispId(508393)]
    string GetDeviceSheetFullPath(
		[In] string argDesignItemID,
		[In] string argLibraryIdentifier,
		[In] string argCachedFileName);
    [DispId(508394)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	string GetComponentPlacementParameters(
		[In] int argLibIdentifierKind,
		[In] string argLibraryIdentifier,
		[In] string argDesignItemID);
    /// <summary>
    /// This works in reverse, going from a file name to the design item ID and library identifier,
    /// both returned as out strings.
    /// </summary>
    [DispId(508395)]
    bool FindDeviceSheetByFileName(
		[In] string argFileName,
		out string argDesignItemID,
		out string argLibraryIdentifier);
    [DispId(508396)]
    string GetSourceRelationshipsAsString(
		[In] string argDesignItemID);
    [DispId(508397)]
    bool IsPathToDesignItemDeviceSheet(
		[In] string argFullPath);
    /// <summary>
    /// The vault, item and revision are passed as GUID strings, and this schematic variant takes an
    /// extra params string that the PCB variant below lacks.
    /// </summary>
    [DispId(508398)]
    bool PlaceHWPartIntoSchematic(
		[In] string argVaultGUID,
		[In] string argItemGUID,
		[In] string argRevisionGUID,
		[In] string argParams);
    [DispId(508399)]
    bool PlaceHWPartIntoPCB(
		[In] string argVaultGUID,
		[In] string argItemGUID,
		[In] string argRevisionGUID);
    [DispId(508400)]
    bool IsEDMSLibrary(
		[In] string argLibraryIdentifier);
}
