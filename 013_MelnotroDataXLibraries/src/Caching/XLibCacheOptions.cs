/*
 * Holds a settable local cache path for IXLibCacheOptions consumers.
 */
#region using System;
#endregion

namespace Melnotro.Data.XLibraries.Caching
{
    public class XLibCacheOptions : IXLibCacheOptions
    {
        public string LocalCachePath { get; set; }
    }
}
