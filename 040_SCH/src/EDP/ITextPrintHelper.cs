using System;
using DXP;
using Cylelor.Collections;
using Cylelor.Collections.Interfaces;
using Cylelor.Common;
using Cylelor.Common.Interfaces;
using Cylelor.Controls;
using Cylelor.Controls.Interfaces;
using System.Drawing.Design;
using Cylelor.SDK.Interfaces.IEditor.Sch;
using Cylelor.SDK.Interfaces.IEditor.WaveSchComponents;
using Cylelor.SDK.Interfaces.General;
using Cylelor.Design.Interfaces;
using Cylelor.PCB.Interfaces;

namespace EDP
{
	public static class ITextPrintHelper
	{
		public static void PaintPage(this EDP.ITextPrint textprintIntf, int argIndex, UIntPtr argDC)
		{
			// The device context handle is boxed to an object by UIntPtrHelper before it crosses
			// the boundary.
			object i=UIntPtrHelper.ToObject(argDC);
			textprintIntf.PaintPage(argIndex, i);
		}
	}
}
