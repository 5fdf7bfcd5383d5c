/*
 * Declares a late-bound COM record carrying four permission flags (read, update, create and
 * delete), each with a getter and a setter; the DispIds place all four getters before all four
 * setters.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_ShareableRecord : IEDM_Record, IEDM_Object
	{
		[DispId(1282)]
		bool GetCanRead();

		[DispId(1283)]
		bool GetCanUpdate();

		[DispId(1284)]
		bool GetCanCreate();

		[DispId(1285)]
		bool GetCanDelete();

		[DispId(1286)]
		void SetCanRead(bool argValue);

		[DispId(1287)]
		void SetCanUpdate(bool argValue);

		[DispId(1288)]
		void SetCanCreate(bool argValue);

		[DispId(1289)]
		void SetCanDelete(bool argValue);
	}
}
