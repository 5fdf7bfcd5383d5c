/*
 * Names four lengthener styles, numbered 0 to 3; the numbers are not angles, since
 * eLengthenerStyle_90 is 0.
 */
namespace PCB
{
	public enum TLengthenerStyle
	{
		 eLengthenerStyle_90,
		 eLengthenerStyle_45,
		 eLengthenerStyle_Round,
		 eLengthenerStyle_Mitered90
	}
}
