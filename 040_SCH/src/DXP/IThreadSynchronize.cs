/*
 * A dispatch interface for running work synchronized with another thread: a run call, an after-run
 * call, the source thread id as a uint, and a hidden signal handle returned untyped.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IThreadSynchronize
	{

		#region COM Interface Wrapper Methods

		[DispId(688)]
		void RunSynchronized();

		[DispId(689)]
		void AfterRunSynchronized();

		[DispId(690)]
		uint GetSourceThreadID();

		[DispId(691)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSignalHandle();

		#endregion

	}
}
