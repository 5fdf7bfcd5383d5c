/*
 * Paints a page by index onto argDC, converting that UIntPtr with UIntPtrHelper.ToObject before
 * the call.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class ITextPrintHelper
	{
		public static void PaintPage(this EDP.ITextPrint textprintIntf, int argIndex, UIntPtr argDC)
		{
			object i=UIntPtrHelper.ToObject(argDC);
			textprintIntf.PaintPage(argIndex, i);
		}
	}
}
