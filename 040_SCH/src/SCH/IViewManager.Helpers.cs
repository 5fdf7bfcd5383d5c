/*
 * Adds typed helpers to the view manager for selecting a wave, scrolling, and passing a primitive
 * to Export_ToScreen_Paint or DestroyingPrimitive. Only Scroll converts its argument, sending
 * TScrollDirection on as an int.
 */
namespace SCH
{
	public static class IViewManagerHelper
	{
		public static void SelectWave
		(
			this IViewManager viewmanagerIntf,
			IPlottedWave argWave
		) 
		{
			viewmanagerIntf.SelectWave(argWave); 
		}

		public static void Scroll
		(
			this IViewManager viewmanagerIntf,
			TScrollDirection argScrollDirection
		) 
		{
			viewmanagerIntf.Scroll((int)argScrollDirection); 
		}

		public static void Export_ToScreen_Paint
		(
			this IViewManager viewmanagerIntf,
			IPrimitive argPrimitive
		) 
		{
			viewmanagerIntf.Export_ToScreen_Paint(argPrimitive); 
		}

		public static void DestroyingPrimitive
		(
			this IViewManager viewmanagerIntf,
			IPrimitive argPrimitive
		) 
		{
			viewmanagerIntf.DestroyingPrimitive(argPrimitive); 
		}
	}
}
