/*
 * Four testpoint validity states valued 0 to 3, defaulting to eRequire.
 */
namespace PCB
{
	public enum TTestpointValid
	{
		 eRequire,
		 eInvalid,
		 eIgnore,
		 eRequireAtLeafs
	}
}
