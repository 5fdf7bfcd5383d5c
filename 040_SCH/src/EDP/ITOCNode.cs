/*
 * Late-bound COM contract for a tree node. It reads name, display name, rectangles, highlight key,
 * page, component flag and kind, and walks children by count and index. It edits the tree by
 * adding, removing, sorting and finding children, and by adding or removing attributes.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITOCNode
	{
		[DispId(521617)]
		string GetState_Name();

		[DispId(521618)]
		string GetState_DisplayName();

		/// <summary>
		/// Returns DXP.IRect directly, unlike the child accessor, which is typed object.
		/// </summary>
		[DispId(521577)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		DXP.IRect Internal_GetState_BoundingRectangle();

		[DispId(521578)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		DXP.IRect Internal_GetState_HighlightRectangle();

		[DispId(521579)]
		string GetState_HighlightKey();

		[DispId(521580)]
		int GetState_PageIndex();

		[DispId(521581)]
		bool GetState_IsComponent();

		[DispId(521582)]
		int GetState_ChildCount();

		[DispId(521583)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_GetState_Children(int argIndex);

		[DispId(521619)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		int Internal_GetState_Kind();

		/// <summary>
		/// Supplies the values the GetState_ getters read, except the display name, with kind as a
		/// raw int, and returns an int.
		/// </summary>
		[DispId(521585)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		int AddChild(string argName, DXP.IRect argBoundingRectangle, DXP.IRect argHighlightRectangle, string argHighlightKey, int argPageIndex, bool argIsComponent, int argKind);

		[DispId(521586)]
		void RemoveChild(int argIndex);

		[DispId(521620)]
		void SortChildrenByName();

		/// <summary>
		/// Returns the child found by name as an untyped object, so cast it before use.
		/// </summary>
		[DispId(521621)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_FindChildByName(string argName);

		[DispId(521622)]
		void AddAttribute(string argttribute);

		[DispId(521623)]
		void RemoveAttribute(string argttribute);
	}
}
