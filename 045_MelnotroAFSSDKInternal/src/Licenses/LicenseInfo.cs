/*
 * Holds one license's details as read from the license manager; the A365 entry fills only Guid and
 * the two permission-set fields.
 */
using System;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public class LicenseInfo
    {
        public string Guid { get; set; }
        public string ActivationCode { get; set; }
        public string PermissionSetName { get; set; }
        public string PermissionSetGuid { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? RightToUpgradeExpiryDate { get; set; }
    }
}
