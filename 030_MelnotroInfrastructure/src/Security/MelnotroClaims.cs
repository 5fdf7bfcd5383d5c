/*
 * Extension methods that read user, session, account, workspace and role values out of claims. The
 * IIdentity overloads cast to ClaimsIdentity, and the ClaimsPrincipal overloads use the
 * principal's Claims. Both forward to the IEnumerable<Claim> overloads, which do the actual
 * lookups by exact claim type. A null or non-claims input never throws: string and Guid lookups
 * give null, and role checks give false.
 */
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;

namespace Melnotro.Infrastructure.Security
{
    public static class MelnotroClaims
    {
        public const string IDSAuthType = "IDS";
        public const string LocalIDSIssuer = "LocalIDS";
        public const string GlobalIDSIssuer = "GlobalIDS";

        /// <summary>
        /// These role values are matched exactly and case-sensitively against Role claims by
        /// IsSystemAdmin and IsAccountAdmin. A claim value "systemadmin" does not count.
        /// </summary>
        public const string SystemAdminRole = "SystemAdmin";
        public const string AccountAdminRole = "AccountAdmin";

        /// <summary>
        /// These map to the standard ClaimTypes URIs, so claims typed with those URIs are found by
        /// these lookups.
        /// </summary>
        public const string UserIdClaimType = ClaimTypes.NameIdentifier;    // //schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier
        public const string UserNameClaimType = ClaimTypes.Name;            // //schemas.xmlsoap.org/ws/2005/05/identity/claims/name
        public const string UserFirstNameClaimType = ClaimTypes.GivenName;  // //schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname
        public const string UserLastNameClaimType = ClaimTypes.Surname;     // //schemas.xmlsoap.org/ws/2005/05/identity/claims/surname
        public const string UserRoleClaimType = ClaimTypes.Role;            // //schemas.microsoft.com/ws/2008/06/identity/claims/role
        public const string UserEmailClaimType = ClaimTypes.Email;          // //schemas.xmlsoap.org/ws/2005/05/identity/claims/emailaddress


        /// <summary>
        /// Custom claim types in the system's own namespace. Lookups compare claim types with ==,
        /// so an issuer must use these exact strings, including case.
        /// </summary>
        public const string SessionIdClaimType = "http://melnotro.com/ns/identity/claims/sessionid";
        public const string FeatureClaimType = "http://melnotro.com/ns/identity/claims/feature";
        public const string AccountIdClaimType = "http://melnotro.com/ns/identity/claims/accountid";
        public const string OrganizationClaimType = "http://melnotro.com/ns/identity/claims/organization";
        public const string WorkspaceGuidClaimType = "http://melnotro.com/ns/identity/claims/workspaceguid";
        public const string GlobalUserGuidClaimType = "http://melnotro.com/ns/identity/claims/globaluserguid";
        public const string GlobalSessionIdClaimType = "http://melnotro.com/ns/identity/claims/globalsessionid";
        public const string GlobalAccountIdClaimType = "http://melnotro.com/ns/identity/claims/globalaccountid";
        public const string UserIpClaimType = "http://melnotro.com/ns/identity/claims/userip";


        /// <summary>
        /// A null identity, or one that is not a ClaimsIdentity, gives null rather than throwing.
        /// </summary>
        public static string UserId(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.UserId();
        }
        public static string UserName(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.UserName();
        }
        public static string UserEmail(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.UserEmail();
        }
        public static string AccountId(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.AccountId();
        }
        public static string Organization(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.Organization();
        }
        public static string AfsSessionId(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.AfsSessionId();
        }
        /// <summary>
        /// Comparing with true turns the null produced by a non-claims identity into false.
        /// </summary>
        public static bool IsSystemAdmin(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.IsSystemAdmin() == true;
        }
        public static bool IsAccountAdmin(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.IsAccountAdmin() == true;
        }
        /// <summary>
        /// Returns a nullable Guid, so a missing identity, claim or parsable value all surface as
        /// null.
        /// </summary>
        public static System.Guid? WorkspaceGuid(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.WorkspaceGuid();
        }
        public static string GlobalUserGuid(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.GlobalUserGuid();
        }
        public static string GlobalSessionId(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.GlobalSessionId();
        }
        public static string GlobalAccountId(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.GlobalAccountId();
        }
        public static string UserIp(this IIdentity identity)
        {
            return (identity as ClaimsIdentity)?.Claims.UserIp();
        }

        /// <summary>
        /// ClaimsPrincipal.Claims spans all of the principal's identities, so a claim found in any
        /// identity is returned. When several identities carry the same type, the first one
        /// enumerated wins.
        /// </summary>
        public static string UserId(this ClaimsPrincipal principal)
        {
            return principal?.Claims.UserId();
        }
        public static string UserName(this ClaimsPrincipal principal)
        {
            return principal?.Claims.UserName();
        }
        public static string UserEmail(this ClaimsPrincipal principal)
        {
            return principal?.Claims.UserEmail();
        }
        public static string AccountId(this ClaimsPrincipal principal)
        {
            return principal?.Claims.AccountId();
        }
        public static string Organization(this ClaimsPrincipal principal)
        {
            return principal?.Claims.Organization();
        }
        public static string AfsSessionId(this ClaimsPrincipal principal)
        {
            return principal?.Claims.AfsSessionId();
        }
        /// <summary>
        /// A null principal gives null from the null-conditional call, and == true maps that to
        /// false.
        /// </summary>
        public static bool IsSystemAdmin(this ClaimsPrincipal principal)
        {
            return principal?.Claims.IsSystemAdmin() == true;
        }
        public static bool IsAccountAdmin(this ClaimsPrincipal principal)
        {
            return principal?.Claims.IsAccountAdmin() == true;
        }
        public static System.Guid? WorkspaceGuid(this ClaimsPrincipal principal)
        {
            return principal?.Claims.WorkspaceGuid();
        }
        public static string GlobalUserGuid(this ClaimsPrincipal principal)
        {
            return principal?.Claims.GlobalUserGuid();
        }
        public static string GlobalSessionId(this ClaimsPrincipal principal)
        {
            return principal?.Claims.GlobalSessionId();
        }
        public static string GlobalAccountId(this ClaimsPrincipal principal)
        {
            return principal?.Claims.GlobalAccountId();
        }
        public static string UserIp(this ClaimsPrincipal principal)
        {
            return principal?.Claims.UserIp();
        }

        /// <summary>
        /// Takes the first claim of the type and ignores any later duplicates. A missing claim or a
        /// null sequence yields null.
        /// </summary>
        public static string UserId(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == UserIdClaimType)?.Value;
        }
        public static string UserName(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == UserNameClaimType)?.Value;
        }
        public static string UserEmail(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == UserEmailClaimType)?.Value;
        }
        public static string AccountId(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == AccountIdClaimType)?.Value;
        }
        public static string Organization(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == OrganizationClaimType)?.Value;
        }
        /// <summary>
        /// Reads the claim typed SessionIdClaimType; GlobalSessionId reads a separate claim type.
        /// </summary>
        public static string AfsSessionId(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == SessionIdClaimType)?.Value;
        }
        /// <summary>
        /// Matches type and value together, so every Role claim is considered, not just the first.
        /// Example: roles AccountAdmin and SystemAdmin make both this check and IsAccountAdmin
        /// true.
        /// </summary>
        public static bool IsSystemAdmin(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == UserRoleClaimType && c.Value == SystemAdminRole) != null;
        }
        public static bool IsAccountAdmin(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == UserRoleClaimType && c.Value == AccountAdminRole) != null;
        }
        /// <summary>
        /// Guid.TryParse returns false for null, so a missing claim, a null sequence or a malformed
        /// value such as "abc" all give null instead of throwing.
        /// </summary>
        public static System.Guid? WorkspaceGuid(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return System.Guid.TryParse(claims?.FirstOrDefault(c => c.Type == WorkspaceGuidClaimType)?.Value, out var guid) ? guid : null;
        }
        public static string GlobalUserGuid(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            // Returned as the raw claim string, without Guid parsing.
            return claims?.FirstOrDefault(c => c.Type == GlobalUserGuidClaimType)?.Value;
        }
        public static string GlobalSessionId(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == GlobalSessionIdClaimType)?.Value;
        }
        public static string GlobalAccountId(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == GlobalAccountIdClaimType)?.Value;
        }
        public static string UserIp(this System.Collections.Generic.IEnumerable<Claim> claims)
        {
            return claims?.FirstOrDefault(c => c.Type == UserIpClaimType)?.Value;
        }
    }
}
