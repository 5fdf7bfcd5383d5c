/*
 * Four layer stack styles, valued 0 to 3, with eLayerStack_Pairs as the zero default.
 */
namespace PCB
{
	public enum TLayerStackStyle
	{
		 eLayerStack_Pairs,
		 eLayerStacks_InsidePairs,
		 eLayerStackBuildup,
		 eLayerStackCustom
	}
}
