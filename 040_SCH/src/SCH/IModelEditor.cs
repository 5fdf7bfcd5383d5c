/*
 * Declares a dispatch interface for editing, preparing, creating and drawing models. Most calls
 * take COM objects as raw IUnknown pointers and report success as a VARIANT_BOOL. Drawing
 * overloads take an external form marshalled as a VARIANT together with a source, which may be
 * names plus a path, a model, an implementation or a STEP file. Library compiles are bracketed by
 * a starting call and a finishing call.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelEditor
{
	/// <summary>
	/// Both object arguments are passed as IUnknown, so type checking happens on the server side.
	/// The context is a plain int that only the server interprets.
	/// </summary>
	[DispId(503170)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool EditModel([In][MarshalAs(UnmanagedType.IUnknown)] object argSchModel, [In][MarshalAs(UnmanagedType.IUnknown)] object argSchComp, [In] int argContext);

	/// <summary>
	/// Takes a path as a BSTR and returns the created data file as an untyped object.
	/// </summary>
	[DispId(503171)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_CreateDatafile([In][MarshalAs(UnmanagedType.BStr)] string argDatafilePath);

	/// <summary>
	/// StartingLibraryCompile and FinishedLibraryCompile take no arguments. They bracket a compile,
	/// so any state between them stays inside the editor object.
	/// </summary>
	[DispId(503172)]
	void StartingLibraryCompile();

	[DispId(503173)]
	void FinishedLibraryCompile();

	[DispId(503174)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool PrepareModel([In][MarshalAs(UnmanagedType.IUnknown)] object argModel);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(503175)]
	object Internal_CreateServerModel([In][MarshalAs(UnmanagedType.IUnknown)] object argModel);

	[DispId(503176)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetExternalForm();

	/// <summary>
	/// The external form is marshalled as a VARIANT, and this call returns nothing. The
	/// DrawModel_From* variants return a VARIANT_BOOL instead.
	/// </summary>
	[DispId(503177)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void DrawModel([In][MarshalAs(UnmanagedType.Struct)] object argExternalForm, [In][MarshalAs(UnmanagedType.BStr)] string argModelName, [In][MarshalAs(UnmanagedType.BStr)] string argDatafilePath);

	/// <summary>
	/// Looks up an entity by its name plus its data-file path and returns the parameters as a
	/// single BSTR.
	/// </summary>
	[DispId(503178)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetEntityParameters([In][MarshalAs(UnmanagedType.BStr)] string argEntityName, [In][MarshalAs(UnmanagedType.BStr)] string argDatafilePath);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(503179)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool SetDefaultModelState([In][MarshalAs(UnmanagedType.IUnknown)] object argSchModel, [In][MarshalAs(UnmanagedType.IUnknown)] object argSchComp, [In][MarshalAs(UnmanagedType.VariantBool)] bool argIsLibrary);

	[DispId(503180)]
	void CrossProbeEntity([In][MarshalAs(UnmanagedType.BStr)] string argEntityName, [In][MarshalAs(UnmanagedType.BStr)] string argDatafilePath);

	/// <summary>
	/// Paints to the named metafile. The colour and scale modes are ints whose values are defined
	/// by the server.
	/// </summary>
	[DispId(503181)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void DrawModelToMetaFile([In][MarshalAs(UnmanagedType.BStr)] string argFileName, [In][MarshalAs(UnmanagedType.BStr)] string argModelName, [In][MarshalAs(UnmanagedType.BStr)] string argDatafilePath, [In] int argPaintColorMode, [In] int argPaintScaleMode);

	/// <summary>
	/// Has the same shape as EditModel, but takes a model together with two further IUnknown
	/// objects instead of a component and a context.
	/// </summary>
	[DispId(503182)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool EditModel_1([In][MarshalAs(UnmanagedType.IUnknown)] object argModel, [In][MarshalAs(UnmanagedType.IUnknown)] object argDItemRevision, [In][MarshalAs(UnmanagedType.IUnknown)] object argltiumLibrary);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(503183)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool DrawModel_FromModel([In][MarshalAs(UnmanagedType.Struct)] object argExternalForm, [In][MarshalAs(UnmanagedType.IUnknown)] object argModel);

	[DispId(503184)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool DrawModel_FromSchImpl([In][MarshalAs(UnmanagedType.Struct)] object argExternalForm, [In][MarshalAs(UnmanagedType.IUnknown)] object argSchComp, [In][MarshalAs(UnmanagedType.IUnknown)] object argSchImpl);

	/// <summary>
	/// The map string and the excluded-parts string are passed by reference, unlike every other
	/// string argument in this interface.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(503185)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool EditModelMap([In][MarshalAs(UnmanagedType.IUnknown)] object argModelRevision, [In][MarshalAs(UnmanagedType.IUnknown)] object argVault, [In][MarshalAs(UnmanagedType.IUnknown)] object argSchComp, [In][MarshalAs(UnmanagedType.BStr)] ref string argMapAsString, [In][MarshalAs(UnmanagedType.BStr)] ref string argExcludedParts);

	/// <summary>
	/// Draws into the external form from a STEP file path and returns a VARIANT_BOOL.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(503186)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool DrawModel_FromStepFile([In][MarshalAs(UnmanagedType.Struct)] object argExternalForm, [In][MarshalAs(UnmanagedType.BStr)] string argStepFilePath);
}
