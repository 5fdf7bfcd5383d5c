/*
 * Lists the chart kinds a simulation view can use, with explicit values 0 to 2 fixing each kind's
 * integer.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TSimViewChartType
    // ---------------------------------------------------------------------------

    public enum TSimViewChartType
    {
        eSimViewChartType_XYscatter = 0,
        eSimViewChartType_Table = 1,
        eSimViewChartType_PoleZero = 2
    }
}
