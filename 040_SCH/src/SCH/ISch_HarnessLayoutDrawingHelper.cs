/*
 * Looks up a bundle's content in a layout drawing: the bundle is upcast to Object, and the untyped
 * result is narrowed with as, giving null on mismatch.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessLayoutDrawingHelper
	{
		
		public static ISch_HarnessBundleContent GetBundleContent(this ISch_HarnessLayoutDrawing sch_harnesslayoutdrawingIntf, ISch_HarnessBundle argBundle)
		{
			Object i = argBundle;
			return (sch_harnesslayoutdrawingIntf.Internal_GetBundleContent(i) as ISch_HarnessBundleContent);
		}
	}
}
