/*
 * Names the three columns of an estimation grid: parameter, time and cost.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
	public enum EstimationGridColumns
	{
		Parameter,
		Time,
		Cost
	};
}
