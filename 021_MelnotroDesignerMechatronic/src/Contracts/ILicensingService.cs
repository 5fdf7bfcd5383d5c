namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Manages the license state of the application.
    /// </summary>
    public interface ILicensingService : IApplicationSpecific
    {
        /// <summary>Checks the license.</summary>
        /// <returns>True if the current machine has a valid license, false otherwise.</returns>
        bool CheckLicense();
    }
}
