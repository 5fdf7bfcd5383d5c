/*
 * Prints a wave document, passing print parameters by reference.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IWaveDocumentPrintHelper
	{
		public static void Print(this EDP.IWaveDocumentPrint wavedocumentprintIntf, ref EDP.PrintParams argPrintParams)
		{
			EDP.IPrintParams i=(EDP.IPrintParams)argPrintParams;
			wavedocumentprintIntf.Print(ref i);
			// A returned IPrintParams that isn't a PrintParams is wrapped in a new one before it
			// is assigned back.
			if (!(i is EDP.PrintParams))
			{
				i = new EDP.PrintParams(i);
			}
			argPrintParams = (EDP.PrintParams)i;
		}
	}
}
