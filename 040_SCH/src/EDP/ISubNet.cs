/*
 * Late-bound COM contract for a subnet, called by DispId. Ten hidden indexed accessors return
 * lines, signal links, signals and several node groups as untyped objects. Each has a public count
 * method, listed in the same order. Internal_DM_Net returns a net as an untyped object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISubNet : IDMObject
	{
		[DispId(500673)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Lines(int argIndex);

		[DispId(500674)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_SignalLinks(int argIndex);

		[DispId(500675)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Signals(int argIndex);

		/// <summary>
		/// Each node accessor from here down is bounded by its own count method, so an index that
		/// is valid for DM_NodeCount need not be valid for DM_PinNodeCount.
		/// </summary>
		[DispId(500676)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Nodes(int argIndex);

		[DispId(500677)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_PinNodes(int argIndex);

		[DispId(500678)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_PowerObjectNodes(int argIndex);

		[DispId(500679)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_PortNodes(int argIndex);

		[DispId(500680)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_NetLabelNodes(int argIndex);

		[DispId(500681)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_SheetEntryNodes(int argIndex);

		[DispId(500682)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_CrossSheetNodes(int argIndex);

		/// <summary>
		/// The counts run in the same order as the accessors above, and each DispId is ten higher
		/// than its accessor's; for example, Lines uses 500673 and DM_LineCount uses 500683.
		/// </summary>
		[DispId(500683)]
		int DM_LineCount();

		[DispId(500684)]
		int DM_SignalLinkCount();

		[DispId(500685)]
		int DM_SignalCount();

		[DispId(500686)]
		int DM_NodeCount();

		[DispId(500687)]
		int DM_PinNodeCount();

		[DispId(500688)]
		int DM_PowerObjectNodeCount();

		[DispId(500689)]
		int DM_PortNodeCount();

		[DispId(500690)]
		int DM_NetLabelNodeCount();

		[DispId(500691)]
		int DM_SheetEntryNodeCount();

		[DispId(500692)]
		int DM_CrossSheetNodeCount();

		/// <summary>
		/// Declared after the counts at DispId 500693; it returns an untyped object that the caller
		/// must cast.
		/// </summary>
		[DispId(500693)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Net();
	}
}
