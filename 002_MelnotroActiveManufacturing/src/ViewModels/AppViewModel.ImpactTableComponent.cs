/*
 * Defines the time or cost view modes and the three impact grid columns.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
	public enum ViewMode
	{
		Time,
		Cost,
	}

	public enum ImpactGridColumns
	{
		Parameter,
		Time,
		Cost
	}
}
