/*
 * Tags log text as one of three types, numbered 0 to 2, defaulting to eLogTextType_Error.
 */
namespace PCB
{
	public enum TLogTextType
	{
		 eLogTextType_Error,
		 eLogTextType_Warning,
		 eLogTextType_Event
	}
}
