/*
 * Typed wrappers over a part catalog's checks for whether part choices can change, narrowing each
 * untyped Internal_ result with as so mismatches return null.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IPartCatalog2Ext2Helper
	{
		
		public static ICanChangePartChoicesResult CanChangePartChoices(this IPartCatalog2Ext2 partcatalog2ext2Intf)
		{
			return (partcatalog2ext2Intf.Internal_CanChangePartChoices() as ICanChangePartChoicesResult);
		}
		public static ICanChangeComponentPartChoicesListResult CanChangeComponentsPartChoices(this IPartCatalog2Ext2 partcatalog2ext2Intf, DXP.IStrings argComponentGuidList)
		{
			// The GUID list is passed as Object to match the internal method's untyped parameter.
			Object i = argComponentGuidList;
			return (partcatalog2ext2Intf.Internal_CanChangeComponentsPartChoices(i) as ICanChangeComponentPartChoicesListResult);
		}
	}
}
