/*
 * Declares five enumerations in namespace SCH, each member given an explicit integer value
 * counting up from zero without gaps, so casts to and from int stay fixed if members are reordered
 * in source.
 */
using System.Windows.Forms;

namespace SCH
{
	/// <summary>
	/// Values run 0 through 27, and the None member at zero is also the default of an unassigned
	/// field of this type.
	/// </summary>
	public enum TViewablePrimitiveId
	{
		eViewablePrimitive_None = 0,
		eViewablePrimitive_ChartTitle = 1,
		eViewablePrimitive_WaveLegend = 2,
		eViewablePrimitive_PlotTitle = 3,
		eViewablePrimitive_WaveLabel = 4,
		eViewablePrimitive_ScrollArrow = 5,
		eViewablePrimitive_SelectionButton = 6,
		eViewablePrimitive_MeasurementCursorData = 7,
		eViewablePrimitive_StandardChart = 8,
		eViewablePrimitive_StandardPlot = 9,
		eViewablePrimitive_StandardWave = 10,
		eViewablePrimitive_StandardMeasurementCursor = 11,
		eViewablePrimitive_StandardGridArea = 12,
		eViewablePrimitive_StandardGridlines = 13,
		eViewablePrimitive_StandardXAxis = 14,
		eViewablePrimitive_StandardYAxis = 15,
		eViewablePrimitive_CellularChart = 16,
		eViewablePrimitive_CellularPlot = 17,
		eViewablePrimitive_CellularWave = 18,
		eViewablePrimitive_CellularMeasurementCursor = 19,
		eViewablePrimitive_CellularGridArea = 20,
		eViewablePrimitive_CellularGridlines = 21,
		eViewablePrimitive_CellularXAxis = 22,
		eViewablePrimitive_CellularYAxis = 23,
		eViewablePrimitive_TableChart = 24,
		eViewablePrimitive_TableWave = 25,
		eViewablePrimitive_PoleZeroStandardWave = 26,
		eViewablePrimitive_PoleZeroCellularWave = 27
	}

	/// <summary>
	/// Four members, 0 through 3, and eSim at zero is the default.
	/// </summary>
	public enum TWaveType
	{
		eSim = 0,
		eGenerated = 1,
		eDatapoints = 2,
		eImported = 3
	}
	
	/// <summary>
	/// Zero is the None member, and 1 through 7 name the categories.
	/// </summary>
	public enum TVendorCategory
	{
		eVendorCategory_None = 0,
		eVendorCategory_Altera = 1,
		eVendorCategory_Xilinx = 2,
		eVendorCategory_XST = 3,
		eVendorCategory_Melnotro = 4,
		eVendorCategory_Synplicity = 5,
		eVendorCategory_ACTEL = 6,
		eVendorCategory_Lattice = 7
	}

	/// <summary>
	/// Six members, 0 through 5, with eVendorDir_Lib at zero as the default.
	/// </summary>
	public enum TVendorDir
	{
		eVendorDir_Lib = 0,
		eVendorDir_Fpga = 1,
		eVendorDir_Cpld = 2,
		eVendorDir_Prog = 3,
		eVendorDir_Bin = 4,
		eVendorDir_Syn = 5
	}

	/// <summary>
	/// eDotGrid is zero and so is the default.
	/// </summary>
	public enum TVisibleGrid
	{
		eDotGrid = 0,
		eLineGrid = 1
	}
}
