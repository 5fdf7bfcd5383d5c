/*
 * Reads a repository's provider and kind by casting the stored ints to TProviderType and
 * TRepositoryType, without any range check.
 */
namespace DXP {
    public static class IVCSRepositoryHelper {
        public static TProviderType GetProvider(this IVCSRepository vcsrepositoryIntf) {
        	return (TProviderType)vcsrepositoryIntf.Internal_GetProvider();
        }
        
        public static TRepositoryType GetKind(this IVCSRepository vcsrepositoryIntf) {
        	return (TRepositoryType)vcsrepositoryIntf.Internal_GetKind();
        }
    }
}
