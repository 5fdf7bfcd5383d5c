/*
 * Returns a generated page metafile's handle as a UIntPtr, converted from the interface's object
 * result by UIntPtrHelper.FromObject.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IGeneratedPageMetafile2Helper
	{
		public static UIntPtr GetMetafileHandle(this EDP.IGeneratedPageMetafile2 generatedpagemetafile2Intf)
		{
			return UIntPtrHelper.FromObject(generatedpagemetafile2Intf.Internal_GetMetafileHandle());
		}
	}
}
