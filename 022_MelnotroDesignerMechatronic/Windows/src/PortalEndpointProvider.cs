// The portal's addresses for the MCAD add-ins' server layer (IPortalEndpointProvider: 041's PluginServerConnectionService
// signs in through them, 044's legacy sign-in view asks whether the portal is the global one): PortalConstants' URLs of
// the chosen region (Global unless set) for production, UAT and dev. A portal endpoint stored for the user under
// PortalConstants.EndpointPortal365Path/Name (HKCU) takes the place of the production portal address. No part held the
// class; written from its callers and PortalConstants.
using System;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using Microsoft.Win32;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IPortalEndpointProvider))]
    public class PortalEndpointProvider : IPortalEndpointProvider
    {
        private PortalVariant variant = PortalVariant.Global;

        public bool IsGlobalPortal => variant == PortalVariant.Global;

        public PortalVariant GetVariant() => variant;

        public void SetVariant(PortalVariant variant) => this.variant = variant;

        public Uri GetBaseUri()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(PortalConstants.EndpointPortal365Path))
            {
                var stored = key?.GetValue(PortalConstants.EndpointPortal365Name) as string;
                return string.IsNullOrWhiteSpace(stored) ? Pick(PortalConstants.GlobalUrl, PortalConstants.ChinaUrl) : new Uri(stored);
            }
        }

        public Uri GetDevBaseUri() => Pick(PortalConstants.GlobalDevUrl, PortalConstants.ChinaDevUrl);
        public Uri GetUatBaseUri() => Pick(PortalConstants.GlobalUatUrl, PortalConstants.ChinaUatUrl);

        public Uri GetBaseIDSUri() => Pick(PortalConstants.IdsGlobalUrl, PortalConstants.IdsChinaUrl);
        public Uri GetDevBaseIDSUri() => Pick(PortalConstants.IdsGlobalDevUrl, PortalConstants.IdsChinaDevUrl);
        public Uri GetUatBaseIDSUri() => Pick(PortalConstants.IdsGlobalUatUrl, PortalConstants.IdsChinaUatUrl);

        public Uri GetBaseLiveUri() => Pick(PortalConstants.LiveGlobalUrl, PortalConstants.LiveChinaUrl);
        public Uri GetDevLiveUri() => Pick(PortalConstants.LiveGlobalDevUrl, PortalConstants.LiveChinaDevUrl);
        public Uri GetUatLiveUri() => Pick(PortalConstants.LiveGlobalUatUrl, PortalConstants.LiveChinaUatUrl);

        public Uri GetBaseSSOUri() => Pick(PortalConstants.SsoGlobalUrl, PortalConstants.SsoChinaUrl);
        public Uri GetDevBaseSSOUri() => Pick(PortalConstants.SsoGlobalDevUrl, PortalConstants.SsoChinaDevUrl);
        public Uri GetUatBaseSSOUri() => Pick(PortalConstants.SsoGlobalUatUrl, PortalConstants.SsoChinaUatUrl);

        public Uri GetBaseActionWaitUri() => Pick(PortalConstants.ActionWaitGlobalUrl, PortalConstants.ActionWaitChinaUrl);
        public Uri GetDevActionWaitUri() => Pick(PortalConstants.ActionWaitGlobalDevUrl, PortalConstants.ActionWaitChinaDevUrl);
        public Uri GetUatActionWaitUri() => Pick(PortalConstants.ActionWaitGlobalUatUrl, PortalConstants.ActionWaitChinaUatUrl);

        private Uri Pick(string global, string china) => new Uri(variant == PortalVariant.China ? china : global);
    }
}
