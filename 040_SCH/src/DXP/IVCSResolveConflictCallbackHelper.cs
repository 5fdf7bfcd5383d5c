/*
 * Asks the resolver callback to resolve one file path and casts its integer answer to
 * TVcsResolutionResult.
 */
namespace DXP;

public static class IVCSResolveConflictCallbackHelper
{
    extension(IVCSResolveConflictCallback vcsresolveconflictcallbackIntf)
    {
        public TVcsResolutionResult ResolveForFile(string argFilePath)
        {
            return (TVcsResolutionResult)vcsresolveconflictcallbackIntf.Internal_ResolveForFile(argFilePath);
        }
    }
}
