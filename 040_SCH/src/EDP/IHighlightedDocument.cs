/*
 * Declares the highlighting contract of a server document, with every call bound by DispId through
 * IDispatch. HL_Begin, HL_End and HL_Perform sit beside calls that add, remove, clear and test
 * highlight methods given as integer codes. A family of HL_Register_ calls each takes one kind of
 * design object, plus one that takes a rectangle. Registered objects can be counted, read back by
 * index, and unregistered singly or all at once.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHighlightedDocument : DXP.IServerDocument
{
    [DispId(501569)]
    void HL_Begin();
    [DispId(501570)]
    void HL_End();
    [DispId(501571)]
    void HL_Perform();
    /// <summary>
    /// The highlight method is a plain int, and this interface defines no enum or range for it.
    /// </summary>
    [DispId(501572)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_HighlightMethod_Add(
		[In] int argHighlightMethod);
    [DispId(501573)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_HighlightMethod_Remove(
		[In] int argHighlightMethod);
    [DispId(501574)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_HighlightMethod_Clear(
		[In] int argHighlightMethod);
    [DispId(501575)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool HL_HighlightMethod_IsApplicable(
		[In] int argHighlightMethod);
    /// <summary>
    /// Each HL_Register_ call takes its argument as object, marshalled as a VARIANT, so the
    /// parameter type alone does not stop the wrong kind of object from being passed.
    /// </summary>
    [DispId(501576)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_DMObject(
		[In] object argnObject);
    [DispId(501577)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_NetItem(
		[In] object argNetItem);
    [DispId(501578)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_Net(
		[In] object argNet);
    [DispId(501579)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_Bus(
		[In] object argBus);
    [DispId(501580)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_Part(
		[In] object argPart);
    [DispId(501581)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_Component(
		[In] object argComponent);
    [DispId(501582)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_VHDLEntity(
		[In] object argVHDLEntity);
    /// <summary>
    /// Unlike the other registration calls, the area is typed as DXP.IRect rather than object.
    /// </summary>
    [DispId(501583)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_Register_Area(
		[In] DXP.IRect argnArea);
    [DispId(501584)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_UnRegister_Object(
		[In] object argnObject);
    [DispId(501585)]
    void HL_UnRegister_AllObjects();
    [DispId(501586)]
    int HL_ObjectCount();
    /// <summary>
    /// The index is meant to be read against HL_ObjectCount, and the untyped result has to be cast
    /// by the caller.
    /// </summary>
    [DispId(501587)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_HL_Objects(
		[In] int argnIndex);
    /// <summary>
    /// Its name pairs it with Internal_HL_GetHighlightedNet below, and both carry the net as an
    /// untyped object.
    /// </summary>
    [DispId(501588)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	void HL_SetHighlightedNet(
		[In] object argNet);
    [DispId(501589)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_HL_GetHighlightedNet();
    [DispId(501590)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_HL_GetLinkedObject(
		[In] object argDMObject);
    /// <summary>
    /// argDMObject is In/Out by ref and marshalled as an interface pointer, so the callee can
    /// replace the object the caller holds, separately from the bool it returns.
    /// </summary>
    [DispId(507074)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool HL_ChooseObjectGraphically(
		[In, Out, MarshalAs(UnmanagedType.Interface)] ref object argDMObject);
    /// <summary>
    /// It has the same in-out shape as HL_ChooseObjectGraphically, so the caller's reference may
    /// come back changed.
    /// </summary>
    [DispId(507075)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	bool HL_XProbeChooseObject(
		[In, Out, MarshalAs(UnmanagedType.Interface)] ref object argDMObject);
}
