/*
 * Setting key names for the company component ID and the DMS model name.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class MCADSettingKeys
    {
        public const string CompanyComponentId = "CompanyComponentId";
        public const string DMSModelName = "DMSMODELNAME";
    }
}
