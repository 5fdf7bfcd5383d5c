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
	public static class ITextCommandsHelper
	{
		public static EDP.TXPSplittingKind GetEditorSplitting(this EDP.ITextCommands textcommandsIntf)
		{
			// Casts the raw int back to the splitting enum, so an out-of-range int yields an
			// unnamed value.
			return (EDP.TXPSplittingKind)(textcommandsIntf.Internal_GetEditorSplitting());
		}
	}
}
