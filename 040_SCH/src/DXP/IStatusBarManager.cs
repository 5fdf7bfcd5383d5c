/*
 * A dispatch interface for status bar state: state strings by index, a weight held as a double,
 * and a percent-state stack that is pushed and popped as untyped objects.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IStatusBarManager
	{

		#region COM Interface Wrapper Methods

		[DispId(4908)]
		string GetState(int argIndex);

		[DispId(4909)]
		void SetState(int argIndex, string argS);

		[DispId(4910)]
		double GetMTPercentWeight();

		[DispId(4911)]
		void SetMTPercentWeight(double argMTWeight);

		[DispId(4913)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_PercentStack_Pop();

		[DispId(4914)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_PercentStack_Top();

		/// <summary>
		/// This member is declared last but binds by DispId 4912, so declaration order does not
		/// matter in this dispatch interface.
		/// </summary>
		[DispId(4912)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void PercentStack_Push(object argPercentState);

		#endregion

	}
}
