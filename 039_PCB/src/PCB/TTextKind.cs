/*
 * Three text kinds valued 0 to 2, with eText_StrokeFont as default.
 */
namespace PCB
{
	public enum TTextKind
	{
		 eText_StrokeFont,
		 eText_TrueTypeFont,
		 eText_BarCode
	}
}
