/*
 * Holds shared string constants: the vault's name and two parameter keys, for content type and
 * latest revision.
 */
namespace Melnotro.Designer.Mechatronic.VaultUtils
{
    public static class Constants
    {
        public const string VaultName = "Vault";
        
        public const string CVaultParameterContentTypeGuid = "ContentTypeGUID";
        public const string CVaultParameterLatestRevision = "LatestRevision";
    }
}
