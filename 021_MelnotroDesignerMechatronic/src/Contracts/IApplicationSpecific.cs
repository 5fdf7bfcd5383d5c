namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Identifies an application-specific service.
    /// </summary>
    public interface IApplicationSpecific
    {
        /// <summary>
        /// Checks whether the Service supports the specific <see cref="HostingApplicationType"/>.
        /// </summary>
        /// <param name="applicationId">The applicationId.</param>
        bool SupportsApplication(HostingApplicationType applicationId);
    }
}
