using System;

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Identifies a library: its id, workspace, kind, display name and where it lives (file URI,
    /// "alt-pack" resource or "xlib-runtime" memory library).
    /// </summary>
    public interface IXLibraryReference
    {
        Guid Id { get; }

        Guid WorkspaceId { get; }

        Guid KindId { get; }

        string Name { get; }

        Uri Uri { get; }

        bool IsReadOnly { get; }
    }
}
