/*
 * Pairs DM_Begin and DM_End with five editor-hidden object operations: add, remove, add member,
 * remove member and change. Each operation takes an integer mode plus untyped object references
 * and returns a bool.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IECO
{
	[DispId(501548)]
	void DM_Begin();

	[DispId(501549)]
	void DM_End();

	[DispId(501550)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool DM_AddObject(int argMode, object argReferenceObject);

	[DispId(501551)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool DM_RemoveObject(int argMode, object argObjectToRemove);

	[DispId(501552)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool DM_AddMemberToObject(int argMode, object argReferenceMember, object argReferenceParent, object argTargetParent);

	[DispId(501553)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool DM_RemoveMemberFromObject(int argMode, object argMemberObject, object argParentObject);

	/// <summary>
	/// Takes an integer kind in addition to the mode, and passes the update options as an untyped
	/// object rather than a typed one.
	/// </summary>
	[DispId(501554)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool DM_ChangeObject(int argMode, int argKind, object argObjectToChange, object argReferenceObject, object argUpdateParameterOptions);
}
