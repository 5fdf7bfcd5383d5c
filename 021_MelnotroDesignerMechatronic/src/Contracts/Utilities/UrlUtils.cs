using System;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts.Utilities
{
    public static class UrlUtils
    {
        public static string GetParentUriString(Uri uri)
        {
            return uri.AbsoluteUri.Remove(uri.AbsoluteUri.Length - uri.Segments.Last().Length);
        }
    }
}
