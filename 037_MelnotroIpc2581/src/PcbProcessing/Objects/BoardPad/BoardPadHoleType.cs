/*
 * Hole shapes for a board pad; Round is 0 and so the default.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad {
	public enum BoardPadHoleType {
		Round,
		Square,
		Slot
	}
}
