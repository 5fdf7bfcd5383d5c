/*
 * Pad outline kinds; Round is 0 and the default, Other is 3.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad {
	public enum BoardPadShape {
		Round,
		Slot,
		Rectangular,
		Other
	}
}
