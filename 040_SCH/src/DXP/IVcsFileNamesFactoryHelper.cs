/*
 * Gets file name lists from the factory, either one made from a single file name or an empty list.
 * Each is cast to IVcsFileNames, or null.
 */
namespace DXP;

public static class IVcsFileNamesFactoryHelper
{
    extension(IVcsFileNamesFactory vcsfilenamesfactoryIntf)
    {
        public IVcsFileNames? CreateFromSingleFileName(string argFileName)
        {
            return vcsfilenamesfactoryIntf.Internal_CreateFromSingleFileName(argFileName) as IVcsFileNames;
        }

        public IVcsFileNames? GetEmptyList()
        {
            return vcsfilenamesfactoryIntf.Internal_GetEmptyList() as IVcsFileNames;
        }
    }
}
