/*
 * Gives IChartOptions a TScaleMode-typed view of its X scale mode, casting the value to the enum
 * on read and to int on write.
 */
namespace SCH
{
	public static class IChartOptionsHelper
	{
		public static TScaleMode GetProperty_XScaleMode
		(
			this IChartOptions chartoptionsIntf
		) 
		{
			return (TScaleMode)(chartoptionsIntf.Internal_GetProperty_XScaleMode());
		}

		public static void SetProperty_XScaleMode
		(
			this IChartOptions chartoptionsIntf,
			TScaleMode argValue
		) 
		{
			chartoptionsIntf.SetProperty_XScaleMode((int)argValue); 
		}
	}
}
