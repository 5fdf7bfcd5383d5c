/*
 * Holds the parameter name strings for vault, item, revision and content type GUIDs. Its content
 * type key has the same value as Constants.CVaultParameterContentTypeGuid.
 */
namespace Melnotro.Designer.Mechatronic.VaultUtils
{
    public static class ParamConstants
    {
        public const string ParamNameVaultGuid = "VaultGUID";
        public const string ParamNameItemGuid = "ItemGUID";
        public const string ParamNameRevisionGuid = "RevisionGUID";
        public const string ParamNameContentTypeGUID = "ContentTypeGUID";
    }
}
