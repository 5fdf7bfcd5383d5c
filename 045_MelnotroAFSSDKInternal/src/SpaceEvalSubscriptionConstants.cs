/*
 * Display names of evaluation subscription kinds, kept as compile-time constants so callers can
 * match a subscription name by equality.
 */
namespace Melnotro.AFSSDK.Internal
{
    public class SpaceEvalSubscriptionConstants
    {
        public const string MelnotroDesignerEvaluation = "Melnotro Designer Evaluation";
        public const string BomEvaluation = "BOM Evaluation";
        public const string ProEvaluation = "Pro Evaluation";
        public const string NonAdEcadEvaluation = "Non-AD ECAD Evaluation";
    }
}
