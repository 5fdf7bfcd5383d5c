/*
 * Typed access to a list of model links: add, look up by a vault and revision GUID pair,
 * find-or-create by that pair, and get by index.
 */
namespace ComponentLib {
    public static class IModelLinkListHelper {
        public static int Add(this IModelLinkList modellinklistIntf, IModelLink argItem) {
            object d = argItem;
            var value = modellinklistIntf.Add(d);
            return value;
        }
        /// <summary>
        /// Both strings go to the list unchanged. A null result can mean the returned object was
        /// null or was not an IModelLink.
        /// </summary>
        public static IModelLink Find(this IModelLinkList modellinklistIntf, string argVaultGUID, string argRevisionGUID) {
            object value = modellinklistIntf.internal_Find(argVaultGUID, argRevisionGUID);
            return value as IModelLink;
        }
        /// <summary>
        /// Takes the same key pair as Find. Any creation happens inside internal_FindOrCreate, and
        /// this wrapper only casts what it returns.
        /// </summary>
        public static IModelLink FindOrCreate(this IModelLinkList modellinklistIntf, string argVaultGUID, string argRevisionGUID) {
            object value = modellinklistIntf.internal_FindOrCreate(argVaultGUID, argRevisionGUID);
            return value as IModelLink;
        }
        public static IModelLink Get(this IModelLinkList modellinklistIntf, int argI) {
            object value = modellinklistIntf.internal_Get(argI);
            return value as IModelLink;
        }
    }
}
