namespace Melnotro.AFSSDK.Internal.DigitalSalesService.DTO
{
    /// <summary>
    /// Current subscription level of an organization, as IDSSPublicApiClient.GetSubscriptionLevelAsync returns it.
    /// Nothing in the part reads its fields, so it declares none.
    /// </summary>
    public class DTOSubscriptionLevel
    {
    }
}
