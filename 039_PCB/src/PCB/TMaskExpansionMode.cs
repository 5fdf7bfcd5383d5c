/*
 * Three mask expansion modes valued 0 to 2, with eMaskExpansionMode_NoMask as the zero default.
 */
namespace PCB
{
	public enum TMaskExpansionMode
	{
		 eMaskExpansionMode_NoMask,
		 eMaskExpansionMode_Rule,
		 eMaskExpansionMode_Manual
	}
}
