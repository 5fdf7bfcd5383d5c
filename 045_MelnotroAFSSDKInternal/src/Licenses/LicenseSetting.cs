/*
 * Pairs a license GUID with an enabled flag; only those two are written to the saved JSON, so the
 * [JsonIgnore] details are filled only on freshly built settings and are null after a reload.
 */
using System;
using Newtonsoft.Json;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public class LicenseSetting
    {
        public string LicenseGuid { get; set; }
        public bool Enabled { get; set; }

        [JsonIgnore]
        public string ActivationCode { get; set; }
        [JsonIgnore]
        public string PermissionSetName { get; set; }
        [JsonIgnore]
        public DateTime? StartDate { get; set; }
        [JsonIgnore]
        public DateTime? EndDate { get; set; }
        [JsonIgnore]
        public DateTime? RightToUpgradeExpiryDate { get; set; }
    }
}
