/*
 * Returns the provider's service file names as IVcsFileNames, or null on a type mismatch.
 */
namespace DXP;

public static class IVcsProvider3Helper
{
    extension(IVcsProvider3 vcsprovider3Intf)
    {
        public IVcsFileNames? GetServiceFilenames()
        {
            return vcsprovider3Intf.Internal_GetServiceFilenames() as IVcsFileNames;
        }
    }
}
