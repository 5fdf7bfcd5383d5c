/*
 * Bundle kinds numbered from zero, with NONE set apart at minus one.
 */
namespace CreoApp.CreoHost
{
	public enum ProBundleType
	{

		PRO_BUNDLE_NONE = -1,
		PRO_BUNDLE_SHRINK = 0,
		PRO_BUNDLE_TUBE = 1,
		PRO_BUNDLE_TAPE = 2,
	}
}
