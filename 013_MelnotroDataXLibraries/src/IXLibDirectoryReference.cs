using System;

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Identifies a directory (server or folder) of libraries.
    /// </summary>
    public interface IXLibDirectoryReference
    {
        string Name { get; }

        Uri Uri { get; }

        bool IsReadOnly { get; }
    }

    /// <summary>
    /// An opened library directory.
    /// </summary>
    public interface IXLibDirectory : IXLibDirectoryReference
    {
    }
}
