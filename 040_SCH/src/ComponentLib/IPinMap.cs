/*
 * Maps a pin to a pad. Pin name, pin number, pad number and the pad owner's revision GUID are each
 * a string Get/Set pair bound by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IPinMap : ComponentLib.IAbstractObject
	{
		[
			DispId(523790)
		]
		string GetPinName();

		[
			DispId(523791)
		]
		void SetPinName(string argValue);

		[
			DispId(523792)
		]
		string GetPinNumber();

		[
			DispId(523793)
		]
		void SetPinNumber(string argValue);

		/// <summary>
		/// This pair's DispIds sit apart from the other pairs, which is harmless because binding
		/// ignores the order of members in source.
		/// </summary>
		[
			DispId(523890)
		]
		string GetPadOwnerRevisionGUID();

		[
			DispId(523891)
		]
		void SetPadOwnerRevisionGUID(string argValue);

		[
			DispId(523794)
		]
		string GetPadNumber();

		[
			DispId(523795)
		]
		void SetPadNumber(string argValue);
	}
}
