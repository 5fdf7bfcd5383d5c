namespace Melnotro.Designer.Mechatronic.Contracts
{
    // HostingApplicationType
    public enum HostingApplicationType
    {
        /// <summary>
        /// HostPlatform is the zero value, so an unset field reads as the platform.
        /// </summary>
        HostPlatform,
        HostPlugin
    }
}
