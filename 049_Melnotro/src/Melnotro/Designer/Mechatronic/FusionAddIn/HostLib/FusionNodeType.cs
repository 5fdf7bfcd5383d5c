namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    /// <summary>
    /// Enum defining the different types of nodes within a data file path.
    /// </summary>
    public enum FusionNodeType
    {
        /// <summary>
        /// This node represents a project
        /// </summary>
        Project,
        /// <summary>
        /// A folder. This could be within a project or just within another folder.
        /// </summary>
        Folder,
        /// <summary>
        /// A file.
        /// </summary>
        File
    }
}
