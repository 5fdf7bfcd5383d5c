/*
 * Board-side values without XML mapping, in the same order as SideType, numbered 0 to 5.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers {
	public enum BoardLayerSide {
		Top,
		Bottom,
		Both,
		Internal,
		All,
		None
	}
}
