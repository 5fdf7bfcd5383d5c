/*
 * Builds and parses xlib-runtime URIs that carry a library kind id, a library id and a name, and
 * turns them into library references.
 */
using System;

namespace Melnotro.Data.XLibraries
{
    public class XLibRuntimeLibraryUriHelper
    {
        public const string UriSchemeXLibRuntime = "xlib-runtime";

        /// <summary>
        /// Registers the scheme with a generic-authority parser before any static member is first
        /// used, so that Uri accepts and splits these URIs; -1 means there is no default port.
        /// </summary>
        static XLibRuntimeLibraryUriHelper()
        {
            if (!UriParser.IsKnownScheme(UriSchemeXLibRuntime))
                UriParser.Register(
                    new GenericUriParser(GenericUriParserOptions.GenericAuthority), UriSchemeXLibRuntime, -1);
        }

        public static Uri CreateXLibRuntimeServiceUri(string libraryName, Guid libraryId, Guid libraryKindId)
        {
            // The kind id comes first in the authority and the library id second;
            // GetLibraryReference reads them back in that order.
            return new Uri($"{UriSchemeXLibRuntime}://{libraryKindId}:{libraryId}/{libraryName}");
        }

        public static IXLibraryReference GetLibraryReference(Uri exlibRuntimeServiceUri)
        {
            if (exlibRuntimeServiceUri.Scheme != UriSchemeXLibRuntime)
            {
                throw new Exception("Unknown uri scheme: " + exlibRuntimeServiceUri.Scheme);
            }

            var authorityParts = exlibRuntimeServiceUri.Authority.Split(':');
            var libraryKindId = Guid.Parse(authorityParts[0]);
            var libraryId = Guid.Parse(authorityParts[1]);
            string libraryName = exlibRuntimeServiceUri.LocalPath.TrimStart('/');

            // The resulting reference is always writable, and its WorkspaceId is left at
            // Guid.Empty.
            return new XLibraryReference
            {
                Id = libraryId,
                KindId = libraryKindId,
                IsReadOnly = false,
                Name = libraryName,
                Uri = exlibRuntimeServiceUri
            };            
        }
    }
}
