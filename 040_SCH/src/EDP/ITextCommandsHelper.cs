/*
 * Returns the text editor's splitting mode as a TXPSplittingKind, cast from the interface's
 * integer.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class ITextCommandsHelper
	{
		public static EDP.TXPSplittingKind GetEditorSplitting(this EDP.ITextCommands textcommandsIntf)
		{
			return (EDP.TXPSplittingKind)(textcommandsIntf.Internal_GetEditorSplitting());
		}
	}
}
