/*
 * Holds four read-only values, all set once by the constructor: whether to update the current
 * variant, the variant's name and unique id, and whether the vault supports MCAD advanced history.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class ChangeDetectionContext
    {
        public bool UpdateCurrentVariant { get; }

        public string VariantName { get; }

        public string VariantUniqueId { get; }

        public bool DoesVaultSupportMcadAdvancedHistory { get; }

        public ChangeDetectionContext(
            bool updateCurrentVariant,
            string variantName,
            string variantUniqueId,
            bool doesVaultSupportMcadAdvancedHistory)
        {
            this.UpdateCurrentVariant = updateCurrentVariant;
            this.VariantName = variantName;
            this.VariantUniqueId = variantUniqueId;
            this.DoesVaultSupportMcadAdvancedHistory = doesVaultSupportMcadAdvancedHistory;
        }
    }
}
