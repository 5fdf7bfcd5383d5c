/*
 * Exposes a part choice over IDispatch, with one catalog GUID string read by GetCatalogGuid and
 * written by SetCatalogGuid.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IPartChoice : IAbstractObject
	{
		[
			DispId(510616)
		]
		string GetCatalogGuid();

		[
			DispId(510617)
		]
		void SetCatalogGuid(string argValue);
	}
}
