/*
 * Builds a MetadataLoadContext that resolves references from the cache's assembly files plus every
 * DLL in the current runtime directory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Melnotro.Infrastructure.AppDomains
{
  internal static class AssemblyResolverHelper
  {
    public static MetadataLoadContext CreateMetadataLoadContext(AssemblyResolverCache cache)
    {
      IEnumerable<string> runtimeDll = Directory.GetFiles(RuntimeEnvironment.GetRuntimeDirectory(), "*.dll");
      // Union drops any path string that appears both in the cache list and the runtime directory
      // listing.
      return new MetadataLoadContext(new PathAssemblyResolver(cache.GetAssemblyFiles().Union(runtimeDll)));
    }
  }
}
