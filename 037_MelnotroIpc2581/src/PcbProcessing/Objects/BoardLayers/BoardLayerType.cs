/*
 * Layer kinds without XML mapping, numbered from Dielectric at 0 to Other at 10.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers {
	public enum BoardLayerType {
		Dielectric,
		Signal,
		InternalPlane,
		PasteMask,
		KeepOut,
		SolderMask,
		DrillGuide,
		Legend,
		Documentation,
		Coverlay,
		Other
	}
}
