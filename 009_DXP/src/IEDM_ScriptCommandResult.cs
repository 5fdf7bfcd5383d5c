/*
 * Declares a late-bound COM command result that extends the record result with operation and
 * object-type strings, each with a setter and a getter.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_ScriptCommandResult : IEDM_RecordResult, IEDM_Result, IEDM_Object
	{
		[DispId(1313)]
		void SetOperation(string argValue);

		[DispId(1314)]
		string GetOperation();

		[DispId(1315)]
		string GetObjectType();

		[DispId(1316)]
		void SetObjectType(string argValue);
	}
}
