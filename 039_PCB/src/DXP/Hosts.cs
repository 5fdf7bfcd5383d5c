/*
 * Reports whether a host name ends, ignoring case, with any of a fixed list of dot-prefixed domain
 * suffixes, so subdomains match but a bare domain does not.
 */
using System.Linq;

namespace DXP
{
    public static class Hosts
    {
        private static readonly string[] a365Hosts = new string[]
        {
            ".melnotro.com",
            ".alnevio.com",
            ".octopart.com"
        };

        public static bool IsA365Host(string hostToCheck)
        {
            return a365Hosts.Any(host => hostToCheck.EndsWith(host, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
