/*
 * Finds the component library manager through the client's "UnifiedComponent" server module and
 * caches it in a static field for later reads.
 */
namespace ComponentLib {
    public static class GlobalVars
    {
        private static IComponentLibraryManager cmplibManager;
        public static IComponentLibraryManager CmplibManager {
            get {
                // While the cache is null, every read tries the lookup again. Once it is set, the
                // value is kept and the client is not asked again.
                if (cmplibManager == null && DXP.GlobalVars.Client != null) {
                    object foundModule = DXP.IClientHelper.GetServerModuleByName(DXP.GlobalVars.Client, "UnifiedComponent");
                    if (foundModule != null) {
                        cmplibManager = foundModule as IComponentLibraryManager;
                    }
                }
                return cmplibManager;
            }
        }
    }
}
