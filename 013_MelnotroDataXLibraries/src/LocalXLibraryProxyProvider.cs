/*
 * Decides whether a library reference can be served locally and produces the library for it. An
 * object that already is a library is handed back as it is. File URIs, the alt-pack scheme and the
 * xlib-runtime scheme are opened through XLibLocalLibrary.Create. CanCreateProxy and CreateProxy
 * apply the same four tests in the same order, so a true answer from the first always leads to a
 * branch of the second rather than to the final exception.
 */
#region Usings

using System;
using System.Linq;
using System.Threading.Tasks;

using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Diagnostics;

using Melnotro.Data.XLibraries.LocalLibrary;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Provider can create library proxy from XLib local library object
    /// </summary>
    public class LocalXLibraryProxyProvider : IXLibraryProxyProvider
    {
        /// <summary>
        /// Verify that provider can create proxy from given libraryReference
        /// </summary>
        /// <param name="libraryReference">XLib local library object</param>
        /// <returns>true if proxy can be created</returns>
        public bool CanCreateProxy(IXLibraryReference libraryReference)
        {
            // This is checked before the Uri, so an existing library instance is accepted whatever
            // its Uri holds.
            if (libraryReference is IXLibrary)
                return true;

            // Uri.IsFile is true for file-scheme URIs, such as those built from local paths.
            if (libraryReference.Uri.IsFile)
                return true;

            // Uri.Scheme is reported in lowercase, so this matches however the scheme was written
            // in the reference.
            if (libraryReference.Uri.Scheme == "alt-pack")
                return true;
            
            if (libraryReference.Uri.Scheme == XLibRuntimeLibraryUriHelper.UriSchemeXLibRuntime)
                return true;

            return false;
        }

        /// <summary>
        /// Create XLib library proxy from XLib local library object
        /// </summary>
        /// <param name="libraryReference">XLib local library object</param>
        /// <returns>XLib library proxy object</returns>
        public virtual async Task<IXLibrary> CreateProxy(IXLibraryReference libraryReference)
        {
            // There is no wrapping: the caller gets back the same instance it passed in.
            var library = libraryReference as IXLibrary;

            if (library != null)
            {
                return library;
            }

            if (libraryReference.Uri.IsFile)
            {
                return await this.CreateLocalFileProxy(libraryReference);
            }
            
            if (libraryReference.Uri.Scheme == "alt-pack")
            {
                return await this.CreateResourceStreamProxy(libraryReference);
            }
            
            if (libraryReference.Uri.Scheme == XLibRuntimeLibraryUriHelper.UriSchemeXLibRuntime)
            {
                return await this.CreateRuntimeServiceProxy(libraryReference);
            }


            // This is reached only for references that CanCreateProxy rejects, so
            // DefaultLibraryProxyFactory, which asks CanCreateProxy first, does not get here.
            throw new Exception($"Can not create library proxy from URI {libraryReference.Uri}");
        }
        public LocalXLibraryProxyProvider(IDIContainer container)
        {
            this.Container = container;
        }

        protected IDIContainer Container { get; }

        /// <summary>
        /// Each helper gets the log factory through TryResolve and passes it, with the unchanged
        /// reference, to XLibLocalLibrary.Create.
        /// </summary>
        private Task<IXLibrary> CreateLocalFileProxy(IXLibraryReference libraryReference)
        {
            var logFactory = this.Container.TryResolve<ILogFactory>();

            return XLibLocalLibrary.Create(libraryReference, logFactory);
        }

        private Task<IXLibrary> CreateResourceStreamProxy(IXLibraryReference libraryReference)
        {
            var logFactory = this.Container.TryResolve<ILogFactory>();

            return XLibLocalLibrary.Create(libraryReference, logFactory);
        }

        private Task<IXLibrary> CreateRuntimeServiceProxy(IXLibraryReference libraryReference)
        {
            var logFactory = this.Container.TryResolve<ILogFactory>();

            return XLibLocalLibrary.Create(libraryReference, logFactory);
        }
    }
}
