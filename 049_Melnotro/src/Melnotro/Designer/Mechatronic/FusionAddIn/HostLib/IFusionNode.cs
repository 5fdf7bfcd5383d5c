namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A node is a project, folder or file in a data file path; it is disposable, so callers should
    /// dispose nodes they obtain when finished with them.
    /// </summary>
    public interface IFusionNode : IDisposable
    {
        //
        // Summary:
        //     Id of this node, which will always be unique
        string Id { get; }
        //
        // Summary:
        //     Gets whether this Node is a Project, Folder, or File system object.
        FusionNodeType NodeType { get; }
        //
        // Summary:
        //     Name of the node.
        string Name { get; }
        //
        // Summary:
        //     Returns the full path including this node, relative to the project root.
        string Path { get; }
        int VersionNumber { get; }
        //
        // Summary:
        //     Get the parent node for this node if there is one.
        IFusionNode Parent { get; }
        //
        // Summary:
        //     Gets the list of all children nodes contained within this node.
        IList<IFusionNode> Children { get; }
        //
        // Summary:
        //     Gets the list of all child folders for this node.
        IList<IFusionNode> ChildFolders { get; }

        /// <summary>
        /// Creates a node of the given type under this node, with the given name, and returns it.
        /// </summary>
        IFusionNode CreateChildNode(string childName, FusionNodeType nodeType);
    }
}
