/*
 * Late-bound COM contract over a signal, called by DispId. It exposes namers, subnets, driver and
 * target links, and per-bit drivers and targets, plus range, width and power data. Each indexed
 * Internal_ accessor returns an untyped object and has a matching count method. The bit accessors
 * take a bit number first and an index second. Internal_ members are hidden from editor completion
 * but can still be called.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISignal : IDMObject
	{
		[DispId(500710)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Namers(int argIndex);

		[DispId(500711)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_SubNets(int argIndex);

		[DispId(500712)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_DriverLinks(int argIndex);

		[DispId(500713)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_TargetLinks(int argIndex);

		[DispId(500714)]
		int DM_NamerCount();

		[DispId(500715)]
		int DM_SubNetCount();

		[DispId(500716)]
		int DM_DriverLinkCount();

		[DispId(500717)]
		int DM_TargetLinkCount();

		/// <summary>
		/// Two-level lookup: argBitNo selects the bit and argIndex selects the entry within it,
		/// bounded by DM_DriverBitCount called with the same argBitNo.
		/// </summary>
		[DispId(500718)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_DriverBits(int argBitNo, int argIndex);

		[DispId(500719)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_TargetBits(int argBitNo, int argIndex);

		[DispId(500720)]
		int DM_DriverBitCount(int argBitNo);

		[DispId(500721)]
		int DM_TargetBitCount(int argBitNo);

		[DispId(500722)]
		string DM_Prefix();

		[DispId(500723)]
		string DM_Range1();

		[DispId(500724)]
		string DM_Range2();

		[DispId(500725)]
		int DM_RangeValue1();

		[DispId(500726)]
		int DM_RangeValue2();

		/// <summary>
		/// The bus kind comes back as a raw int, since this interface declares no enum type for it.
		/// </summary>
		[DispId(500727)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		int Internal_DM_BusKind();

		[DispId(500728)]
		int DM_Width();

		[DispId(500729)]
		int DM_RangeMax();

		[DispId(500730)]
		int DM_RangeMin();

		[DispId(500731)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_PrimaryNode();

		[DispId(500732)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_PowerNode();

		[DispId(500733)]
		string DM_PowerName();
	}
}
