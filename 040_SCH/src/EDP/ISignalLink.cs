/*
 * Late-bound COM contract for a link between a driver and a target, called by DispId. Node and
 * signal getters return untyped objects. Each end also exposes its range as two strings, two ints,
 * and a min and a max.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISignalLink : IDMObject
	{
		/// <summary>
		/// The result is typed object, so the caller must cast it before use.
		/// </summary>
		[DispId(500694)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_DriverNode();

		[DispId(500695)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_TargetNode();

		[DispId(500696)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_DriverSignal();

		/// <summary>
		/// The driver-side range comes as text here and, through the RangeValue methods, as ints.
		/// </summary>
		[DispId(500697)]
		string DM_DriverNodeRange1();

		[DispId(500698)]
		string DM_DriverNodeRange2();

		[DispId(500699)]
		int DM_DriverNodeRangeValue1();

		[DispId(500700)]
		int DM_DriverNodeRangeValue2();

		[DispId(500701)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_TargetSignal();

		[DispId(500702)]
		string DM_TargetNodeRange1();

		[DispId(500703)]
		string DM_TargetNodeRange2();

		[DispId(500704)]
		int DM_TargetNodeRangeValue1();

		[DispId(500705)]
		int DM_TargetNodeRangeValue2();

		[DispId(500706)]
		int DM_DriverRangeMax();

		[DispId(500707)]
		int DM_DriverRangeMin();

		[DispId(500708)]
		int DM_TargetRangeMax();

		[DispId(500709)]
		int DM_TargetRangeMin();
	}
}
