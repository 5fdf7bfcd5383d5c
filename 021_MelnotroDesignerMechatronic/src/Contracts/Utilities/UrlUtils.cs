/*
 * Cuts the query, fragment and last path segment from a URI, so a path ending /a/b.txt ends /a/.
 */
using System;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts.Utilities
{
    public static class UrlUtils
    {
        public static string GetParentUriString(Uri uri)
        {
            var path = uri.GetLeftPart(UriPartial.Path);
            return path.Remove(path.Length - uri.Segments.Last().Length);
        }
    }
}
