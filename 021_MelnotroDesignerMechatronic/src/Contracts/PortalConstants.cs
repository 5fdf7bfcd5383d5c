/*
 * Gathers a registry-style key path and value name for an endpoint override, and default addresses
 * for five services: portal, identity, live site, single sign-on and action wait. Each service has
 * six variants, covering the Global and China regions times the production, UAT and dev stages.
 * PortalVariant names only the two regions and has no stages. All of these are const strings that
 * are compiled into the code that uses them.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class PortalConstants
    {
        /// <summary>
        /// This is a verbatim string, so the backslash stays literal. The path names no hive, so
        /// the code that reads it picks the root key.
        /// </summary>
        public const string EndpointPortal365Path = @"Software\Melnotro\CoDesigner";
        /// <summary>
        /// This is the name of the value under the key above, not a second path.
        /// </summary>
        public const string EndpointPortal365Name = "EndpointPortal365";

        /// <summary>
        /// Portal and identity addresses keep their query string on the default value, so callers
        /// use them as they are rather than adding parts to them.
        /// </summary>
        public const string GlobalUrl = "https://portal.global.example/?cls=soap"; // a default endpoint
        public const string ChinaUrl = "https://portal.cnregion.example/?cls=soap"; // a default endpoint for china server                
        public const string GlobalUatUrl = "https://portal.uat.global.example/?cls=soap";
        public const string ChinaUatUrl = "https://portal.uat.cnregion.example/?cls=soap";
        public const string GlobalDevUrl = "https://portal.dev.global.example/?cls=soap";
        public const string ChinaDevUrl = "https://portal.dev.cnregion.example/?cls=soap";

        public const string IdsGlobalUrl = "https://ids.global.example/ids?ds=soap"; // a default endpoint
        public const string IdsChinaUrl = "https://ids.cnregion.example/ids?ds=soap"; // a default endpoint for china server
        public const string IdsGlobalUatUrl = "https://ids.uat.global.example/ids?ds=soap";
        public const string IdsChinaUatUrl = "https://ids.uat.cnregion.example/ids?ds=soap";
        public const string IdsGlobalDevUrl = "https://ids.dev.global.example/ids?ds=soap";
        public const string IdsChinaDevUrl = "https://ids.dev.cnregion.example/ids?ds=soap";

        /// <summary>
        /// Live-site addresses end in a slash, so a relative path can be appended without adding
        /// one.
        /// </summary>
        public const string LiveGlobalUrl = "https://live.global.example/";                                        
        public const string LiveChinaUrl = "https://live.cnregion.example/";                
        public const string LiveGlobalUatUrl = "https://uat.global.example/";                
        public const string LiveChinaUatUrl = "https://uat.cnregion.example/";                
        public const string LiveGlobalDevUrl = "https://dev.global.example/";                
        public const string LiveChinaDevUrl = "https://dev.cnregion.example/";

        /// <summary>
        /// SSO entries are templates for string.Format: {0} takes an id and {1} takes a token, in
        /// that order. For example, string.Format(SsoGlobalUrl, id, token). Format adds no URL
        /// escaping, so callers must pass values that are already encoded.
        /// </summary>
        public const string SsoGlobalUrl = "https://identity.live.global.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";
        public const string SsoChinaUrl = "https://identity.live.cnregion.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";
        public const string SsoGlobalUatUrl = "https://identity.uat.global.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";
        public const string SsoChinaUatUrl = "https://identity.uat.cnregion.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";
        public const string SsoGlobalDevUrl = "https://identity.dev.global.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";
        public const string SsoChinaDevUrl = "https://identity.dev.cnregion.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";

        /// <summary>
        /// Action-wait addresses end in a path segment and have no trailing slash or query.
        /// </summary>
        public const string ActionWaitGlobalUrl = "https://actionwait.global.example/await";
        public const string ActionWaitChinaUrl = "https://actionwait.cnregion.example/await";
        public const string ActionWaitGlobalUatUrl = "https://actionwait.uat.global.example/await";
        public const string ActionWaitChinaUatUrl = "https://actionwait.uat.cnregion.example/await";
        public const string ActionWaitGlobalDevUrl = "https://actionwait.dev.global.example/await";
        public const string ActionWaitChinaDevUrl = "https://actionwait.dev.cnregion.example/await";

    }
}
