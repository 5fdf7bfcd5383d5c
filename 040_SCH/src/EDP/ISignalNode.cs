/*
 * Late-bound COM contract for one signal node, called by DispId. It reaches its net item, subnet,
 * signal and entity port, and its target and driver links by index. It also exposes direction,
 * range, bus index, width and a constant expression. Object-returning members are hidden and need
 * a cast.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISignalNode : IDMObject
	{
		[DispId(500249)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_NetItem();

		[DispId(500250)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_SubNet();

		[DispId(500251)]
		string DM_GetDescription();

		[DispId(500252)]
		string DM_GetName();

		/// <summary>
		/// Direction comes back as a raw int, and DM_IsDriver is a separate bool query.
		/// </summary>
		[DispId(500253)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		int Internal_DM_Direction();

		[DispId(500254)]
		bool DM_IsDriver();

		[DispId(500255)]
		string DM_Range1();

		[DispId(500256)]
		string DM_Range2();

		[DispId(500257)]
		int DM_RangeValue1();

		[DispId(500258)]
		int DM_RangeValue2();

		[DispId(500259)]
		int DM_RangeMax();

		[DispId(500260)]
		int DM_RangeMin();

		[DispId(500261)]
		int DM_BusIndex();

		[DispId(500262)]
		int DM_Width();

		/// <summary>
		/// Target links come before driver links in DispId order here, the reverse of ISignal.
		/// Match each accessor to its own count method, not by position.
		/// </summary>
		[DispId(500263)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_TargetLinks(int argIndex);

		[DispId(500264)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_DriverLinks(int argIndex);

		[DispId(500265)]
		int DM_TargetLinkCount();

		[DispId(500266)]
		int DM_DriverLinkCount();

		[DispId(500267)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Signal();

		[DispId(500268)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_EntityPort();

		[DispId(500269)]
		string DM_ConstantExpression();
	}
}
