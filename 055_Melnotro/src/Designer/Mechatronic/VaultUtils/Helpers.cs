/*
 * Holds the fixed vault parameter names that EncodingUtils treats as non-facet names, which it
 * encodes by appending a suffix only.
 */
namespace Melnotro.Designer.Mechatronic.VaultUtils
{
    public static class Helpers
    {
        public const string CParamNameId = "Id";
        public static readonly string CParamNameHrid = "HRID";
        public const string CParamNameText = "Text";
        public static readonly string CParamNameDescription = "Description";
        public static readonly string CParamNameComment = "Comment";
        public static readonly string CParamNameFolderFullPath = "FolderFullPath";
        public static readonly string CParamNameFolderGuid = "FolderGUID";
        public static readonly string CParamNameUpdated = "Updated";
        /// <summary>
        /// EncodingUtils matches these names ordinally, so the exact casing, such as
        /// "LifeCycleStateGUID", decides which names count as non-facet.
        /// </summary>
        public static readonly string CParamNameLifecycleStateGUID = "LifeCycleStateGUID";
        public static readonly string CParamNameSourceVaultGUID = "SourceVaultGUID";
        public static readonly string CParamNameSourceGUID = "SourceGUID";
        public const string CParamNameDynamicData = "DynamicData";
        public static readonly string CParamNameItemGUID = "ItemGUID";
    }
}
