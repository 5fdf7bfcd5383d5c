/*
 * Two plotter languages: ePlotterLanguageHPGL is 0 and ePlotterLanguageDMPL is 1.
 */
namespace PCB
{
	public enum TPlotterLanguage
	{
		 ePlotterLanguageHPGL,
		 ePlotterLanguageDMPL
	}
}
