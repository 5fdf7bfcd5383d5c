/*
 * Declares the late-bound COM members shared by result objects: a message string and a success
 * flag, each with a setter and a getter, plus SetError, which takes a message.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_Result : IEDM_Object
	{
		[DispId(1261)]
		void SetMessage(string argValue);

		[DispId(1262)]
		void SetSuccess(bool argValue);

		[DispId(1263)]
		string GetMessage();

		[DispId(1264)]
		bool GetSuccess();

		[DispId(1265)]
		void SetError(string argMessage);
	}
}
