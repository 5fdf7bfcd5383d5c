/*
 * Reads and sets a library link's identifier kind as a TLibIdentifierKind, the enum
 * ILibraryInterfaceHelper casts before lookups; int casts are unchecked.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IComponentLibraryLinkHelper
	{
		public static EDP.TLibIdentifierKind DM_LibIdentifierKind(this EDP.IComponentLibraryLink componentlibrarylinkIntf)
		{
			return (EDP.TLibIdentifierKind)(componentlibrarylinkIntf.Internal_DM_LibIdentifierKind());
		}
		public static void DM_SetLibIdentifierKind(this EDP.IComponentLibraryLink componentlibrarylinkIntf, EDP.TLibIdentifierKind argValue)
		{
			int i=(int)argValue;
			componentlibrarylinkIntf.DM_SetLibIdentifierKind(i);
		}
	}
}
