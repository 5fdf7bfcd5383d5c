/*
 * Three unit display styles valued 0 to 2, defaulting to eNoUnits.
 */
namespace PCB
{
	public enum TUnitStyle
	{
		 eNoUnits,
		 eYesUnits,
		 eParenthUnits
	}
}
