/*
 * Builds and resolves alt-pack URIs for libraries embedded as assembly resources. The static
 * constructor registers the scheme with a generic authority parser, so a URI of that scheme
 * exposes a host and a path. CreateAltPackResourceUri puts the assembly name in the host and the
 * escaped resource name in the path. GetResourceStream reverses this, preferring an assembly
 * already loaded in the AppDomain over loading it by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// "alt-pack" URIs name a library file embedded as a resource in an assembly:
    /// alt-pack://&lt;assembly name&gt;/&lt;manifest resource name&gt;. Such libraries are read-only.
    /// </summary>
    public static class ResourceUriHelper
    {
        public const string UriSchemeAltPack = "alt-pack";

        static ResourceUriHelper()
        {
            // Registers the scheme only if it is not yet known. Port -1 means the scheme has no
            // default port.
            if (!UriParser.IsKnownScheme(UriSchemeAltPack))
                UriParser.Register(
                    new GenericUriParser(GenericUriParserOptions.GenericAuthority), UriSchemeAltPack, -1);
        }

        public static Uri CreateAltPackResourceUri(Assembly assembly, string resourceName)
        {
            // EscapeDataString also escapes '/', so a name such as "Libs/a b.xlib" becomes one
            // path segment, "Libs%2Fa%20b.xlib".
            return new Uri($"{UriSchemeAltPack}://{assembly.GetName().Name}/{Uri.EscapeDataString(resourceName)}");
        }

        public static Stream GetResourceStream(Uri uri)
        {
            if (uri.Scheme != UriSchemeAltPack)
                throw new Exception("Unknown uri scheme: " + uri.Scheme);

            var assemblyName = uri.Host;
            var resourceName = Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/'));
            // The name match ignores case. If no loaded assembly matches, Assembly.Load throws
            // when the assembly cannot be found.
            var assembly = AppDomain.CurrentDomain.GetAssemblies()
                               .FirstOrDefault(x => string.Equals(x.GetName().Name, assemblyName, StringComparison.OrdinalIgnoreCase))
                           ?? Assembly.Load(assemblyName);

            // The caller owns the returned stream and must dispose it.
            var stream = assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
                throw new FileNotFoundException($"Resource '{resourceName}' not found in assembly {assemblyName}");
            return stream;
        }
    }
}
