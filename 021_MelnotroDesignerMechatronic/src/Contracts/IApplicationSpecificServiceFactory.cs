namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Instantiates and returns application-specific services of a desired type. If there is no
    /// service of such type for the required application, null is returned.
    /// </summary>
    public interface IApplicationSpecificServiceFactory
    {
        /// <summary>
        /// Gets a service of a desired service type. If there is no service of such type for the
        /// required application, an exception is thrown.
        /// </summary>
        /// <param name="application">The application type.</param>
        /// <param name="optional">If true, optional imports will be taken into account as well</param>
        T GetService<T>(HostingApplicationType application, bool optional=false) where T : IApplicationSpecific;
    }
}
