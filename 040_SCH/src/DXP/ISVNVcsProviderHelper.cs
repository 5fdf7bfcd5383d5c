/*
 * Typed creation of an SVN connection string, and a module selection form call that takes that
 * connection string.
 */
namespace DXP;

public static class ISVNVcsProviderHelper
{
	public static ISVNConnectionString CreateSVNConnectionString(this ISVNVcsProvider svnvcsproviderIntf)
	{
		return svnvcsproviderIntf.Internal_CreateSVNConnectionString() as ISVNConnectionString;
	}

	public static bool RunModuleSelectForm(this ISVNVcsProvider svnvcsproviderIntf, ISVNConnectionString argSVNConnectionString, ref string argDirectoryInRepository)
	{
		object i = argSVNConnectionString;
		// argDirectoryInRepository is passed by ref, so any value the provider writes reaches the
		// caller; the bool result is returned as is.
		return svnvcsproviderIntf.RunModuleSelectForm(i, ref argDirectoryInRepository);
	}
}
