/*
 * Defines the connection-support states used with workspaces and the property set that describes
 * one workspace, most of it nullable so that an unknown value can stay unset.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Auto, NotAuto and Session are aliases with the values of Yes, No and Exclusively, so they
    /// compare equal to them; Exclusive is a separate value from Exclusively.
    /// </summary>
    public enum ServerConnectionSupportWS
    {
        Yes,
        No,
        Exclusively,
        Default,
        Disabled,
        Exclusive,

        /// <summary>
        /// The names 041's SupportWorkspaces gives the "SupportWS" setting's yes/no/ex: the same states as
        /// Yes, No and Exclusively.
        /// </summary>
        Auto = Yes,
        NotAuto = No,
        Session = Exclusively
    }

    /// <summary>
    /// OwnerID and WorkspaceID are the only members that cannot be null; every date, every other
    /// number and every flag is nullable.
    /// </summary>
    public interface IWorkspaceDefinition
    {
        DateTime? Created { get; set; }
        string Creator { get; set; }
        int? CurrentUser { get; set; }
        string Description { get; set; }
        string DisplayHostingURL { get; set; }
        DateTime? ExpirationDate { get; set; }
        string HostingURL { get; set; }
        bool? IsAdministrator { get; set; }
        bool? IsDefault { get; set; }
        string LicenseID { get; set; }
        int? LocationID { get; set; }
        string LocationName { get; set; }
        int? MaxUserCount { get; set; }
        string Name { get; set; }
        int OwnerID { get; set; }
        string SessionID { get; set; }
        string SpaceSubscriptionGUID { get; set; }
        bool? IsSecure { get; set; }
        DateTime? StartDate { get; set; }
        int? Status { get; set; }
        string StatusName { get; set; }
        int WorkspaceID { get; set; }
        int? WorkspaceType { get; set; }
        string WorkspaceTypeName { get; set; }
        string ZouraID { get; set; }
    }
}
