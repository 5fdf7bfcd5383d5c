/*
 * Defines the two fill modes, Discrete and Analog, that an indicator can use.
 */
namespace Melnotro.ActiveManufacturing.Controls
{
	public enum ImpactIndicatorFillMode
	{
		Discrete,
		Analog
	};
}
