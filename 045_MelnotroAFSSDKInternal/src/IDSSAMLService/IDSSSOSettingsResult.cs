/*
 * Wraps a service-proxy SSO settings result and turns its Status and SettingsGUID into three
 * yes/no checks, along with read-only access to the partner name and GUID. The enabled and
 * not-active checks require both the matching status and a non-empty GUID. The not-exists check
 * looks at status alone.
 */
using Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService
{
    public class IDSSSOSettingsResult
    {
        internal IDS_SSOSettingsResult SSOSettingsResult { get; set; }

        /// <summary>
        /// Used internally to wrap an existing result; the public constructor starts from a fresh
        /// empty one instead.
        /// </summary>
        internal IDSSSOSettingsResult(IDS_SSOSettingsResult settingsResult)
        {
            this.SSOSettingsResult = settingsResult;
        }

        public IDSSSOSettingsResult()
        {
            this.SSOSettingsResult = new IDS_SSOSettingsResult();
        }

        /// <summary>
        /// Example: Status Exists with a null GUID gives false here. IsSSONotActive and
        /// IsSSONotExists are also false in that case, so none of the three flags is set.
        /// </summary>
        public bool IsSSOEnabled
        {
            get
            {
                return SSOSettingsResult.Status == IDS_SSOStatusResult.Exists &&
                       !string.IsNullOrEmpty(SettingsGUID);
            }
        }

        public bool IsSSONotActive
        {
            get
            {
                return SSOSettingsResult.Status == IDS_SSOStatusResult.ExistsNotActive &&
                       !string.IsNullOrEmpty(SettingsGUID);
            }
        }

        public bool IsSSONotExists
        {
            get
            {
                return SSOSettingsResult.Status == IDS_SSOStatusResult.NotFound;
            }
        }

        public string? PartnerName
        {
            get
            {
                return SSOSettingsResult.PartnerName;
            }
        }

        public string? SettingsGUID
        {
            get
            {
                return SSOSettingsResult.SettingsGUID;
            }
        }
    }
}
