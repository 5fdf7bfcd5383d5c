/*
 * Identifies each element of a waveform plot by a fixed hex id; ids are consecutive, not bit
 * flags, since PlotTitle 0x3 equals ChartTitle 0x1 OR WaveLegend 0x2.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TViewablePrimitiveId
    // ---------------------------------------------------------------------------
    // Used to specify which item of the waveform plot you are interested in.

    public enum  TViewablePrimitiveId
    {
        /// <summary>
        /// Zero means no element and is the default of an unset field.
        /// </summary>
        eViewablePrimitive_None = 0,
        eViewablePrimitive_ChartTitle = 0x1,
        eViewablePrimitive_WaveLegend = 0x2,
        eViewablePrimitive_PlotTitle = 0x3,
        eViewablePrimitive_WaveLabel = 0x4,
        eViewablePrimitive_ScrollArrow = 0x5,
        eViewablePrimitive_SelectionButton = 0x6,
        eViewablePrimitive_MeasurementCursorData = 0x7,
        /// <summary>
        /// Standard chart parts take the eight ids 0x8 through 0xF.
        /// </summary>
        eViewablePrimitive_StandardChart = 0x8,
        eViewablePrimitive_StandardPlot = 0x9,
        eViewablePrimitive_StandardWave = 0xA,
        eViewablePrimitive_StandardMeasurementCursor = 0xB,
        eViewablePrimitive_StandardGridArea = 0xC,
        eViewablePrimitive_StandardGridlines = 0xD,
        eViewablePrimitive_StandardXAxis = 0xE,
        eViewablePrimitive_StandardYAxis = 0xF,
        /// <summary>
        /// Each cellular id is its standard counterpart plus 8, e.g. CellularXAxis 0x16 is
        /// StandardXAxis 0xE plus 8.
        /// </summary>
        eViewablePrimitive_CellularChart = 0x10,
        eViewablePrimitive_CellularPlot = 0x11,
        eViewablePrimitive_CellularWave = 0x12,
        eViewablePrimitive_CellularMeasurementCursor = 0x13,
        eViewablePrimitive_CellularGridArea = 0x14,
        eViewablePrimitive_CellularGridlines = 0x15,
        eViewablePrimitive_CellularXAxis = 0x16,
        eViewablePrimitive_CellularYAxis = 0x17,
        /// <summary>
        /// Table and pole-zero parts follow, ending at 0x1B.
        /// </summary>
        eViewablePrimitive_TableChart = 0x18,
        eViewablePrimitive_TableWave = 0x19,
        eViewablePrimitive_PoleZeroStandardWave = 0x1A,
        eViewablePrimitive_PoleZeroCellularWave = 0x1B
    }
    
}
