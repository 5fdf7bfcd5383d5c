/*
 * Selects whether a chart shows all plots (0) or one plot (1).
 */
namespace SCH
{
public enum TChartView
{
eAllPlots = 0,
ePlot = 1,
}
}
