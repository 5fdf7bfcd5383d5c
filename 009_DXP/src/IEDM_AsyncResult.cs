/*
 * Base interface for asynchronous results. Callers can poll IsDone, call WaitUntilDone with a time
 * in seconds, or cancel the callback. They can also read the context, the output and the vault
 * GUID. The object-typed getters return values the caller must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncResult
	{

		[DispId(1290)]
		bool IsDone();

		[DispId(1291)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetContext();

		[DispId(1292)]
		void CancelCallback();

		[DispId(1293)]
		bool WaitUntilDone([In, MarshalAs(UnmanagedType.I4)] int argSeconds);

		[DispId(1294)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetOutput();

		[DispId(1295)]
		string VaultGUID();
	}
}
