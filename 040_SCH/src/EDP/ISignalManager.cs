/*
 * Late-bound COM contract that gives indexed access to subnets, instances, instance kinds, signals
 * and entity ports. Each collection has a hidden Internal_ accessor that returns an untyped
 * object, plus a public count method with its own DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISignalManager : IDMObject
	{
		/// <summary>
		/// Bound argIndex by this interface's DM_SubNetCount, not by the method of the same name on
		/// ISignal or ISubNet.
		/// </summary>
		[DispId(500740)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_SubNets(int argIndex);

		[DispId(500741)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Instances(int argIndex);

		[DispId(500742)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_InstanceKinds(int argIndex);

		[DispId(500743)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Signals(int argIndex);

		[DispId(500744)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_EntityPorts(int argIndex);

		[DispId(500745)]
		int DM_SubNetCount();

		[DispId(500746)]
		int DM_InstanceCount();

		[DispId(500747)]
		int DM_InstanceKindCount();

		[DispId(500748)]
		int DM_SignalCount();

		[DispId(500749)]
		int DM_EntityPortCount();
	}
}
