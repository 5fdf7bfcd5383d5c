using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// One source of the data source: the library proxy opened for a source definition. The proxy
    /// is created by <see cref="Activate"/> and released by <see cref="Deactivate"/>; the data
    /// source's objects loaded from this source carry its <see cref="Name"/> as their Source.
    /// </summary>
    internal class XLibClient : ISourceDefinition
    {
        public XLibClient(ISourceDefinition source, IXLibraryProxyFactory libraryProxyFactory)
        {
            Name = source.Name;
            LibraryReference = source.LibraryReference;
            IsReadOnly = source.IsReadOnly || source.LibraryReference.IsReadOnly;
            LibraryProxyFactory = libraryProxyFactory;
        }

        public string Name { get; }

        public IXLibraryReference LibraryReference { get; }

        /// <summary>
        /// True when the source definition or its library reference is read-only; objects of a
        /// read-only source are marked read-only and its changes are never written back.
        /// </summary>
        public bool IsReadOnly { get; }

        private IXLibraryProxyFactory LibraryProxyFactory { get; }

        /// <summary>
        /// The library proxy; null while the client is not active.
        /// </summary>
        public IXLibrary Library { get; private set; }

        public bool IsActive => Library != null;

        /// <summary>
        /// Opens the library. The proxy is created off the caller's thread and without its execution
        /// context, so the library's own transaction scopes (loading its file) do not join the data
        /// source's ambient one.
        /// </summary>
        public void Activate()
        {
            if (IsActive)
                return;

            Task<IXLibrary> proxy;
            using (ExecutionContext.SuppressFlow())
                proxy = Task.Run(() => LibraryProxyFactory.CreateProxy(LibraryReference));
            Library = proxy.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Releases the library proxy. A proxy that is the reference itself (a runtime library) is
        /// not owned by the client and is left open.
        /// </summary>
        public void Deactivate()
        {
            var library = Library;
            Library = null;
            if (library != null && !ReferenceEquals(library, LibraryReference))
                (library as IDisposable)?.Dispose();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
