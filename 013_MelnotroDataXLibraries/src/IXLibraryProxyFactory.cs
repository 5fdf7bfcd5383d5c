using System.Threading.Tasks;

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Opens a library from its reference.
    /// </summary>
    public interface IXLibraryProxyFactory
    {
        Task<IXLibrary> CreateProxy(IXLibraryReference libraryReference);
    }

    /// <summary>
    /// One way to open libraries (local file, remote server, ...); the factory asks each provider
    /// registered in the container.
    /// </summary>
    public interface IXLibraryProxyProvider
    {
        bool CanCreateProxy(IXLibraryReference libraryReference);

        Task<IXLibrary> CreateProxy(IXLibraryReference libraryReference);
    }

    /// <summary>
    /// Opens a library directory from its reference.
    /// </summary>
    public interface IXLibDirectoryProxyFactory
    {
        Task<IXLibDirectory> CreateProxy(IXLibDirectoryReference libraryDirectoryReference);
    }

    /// <summary>
    /// One way to open library directories.
    /// </summary>
    public interface IXLibDirectoryProxyProvider
    {
        bool CanCreateProxy(IXLibDirectoryReference libraryDirectoryReference);

        Task<IXLibDirectory> CreateProxy(IXLibDirectoryReference libraryDirectoryReference);
    }
}
