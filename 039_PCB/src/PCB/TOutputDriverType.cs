/*
 * Six output driver types valued 0 to 5, so eUnknownDriver is the default.
 */
namespace PCB
{
	public enum TOutputDriverType
	{
		 eUnknownDriver,
		 eProtelGerber,
		 eProtelPlot_Composite,
		 eProtelPlot_Final,
		 eStandardDriver_Composite,
		 eStandardDriver_Final
	}
}
