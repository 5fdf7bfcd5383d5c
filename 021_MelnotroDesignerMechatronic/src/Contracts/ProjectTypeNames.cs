namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Project type strings are compared as given, so their casing must match exactly.
    /// </summary>
    public static class ProjectTypeNames
    {
        /// <summary>
        /// Represents a type of project shown in a portal.
        /// </summary>
        public const string PCBType = "PcbProject";

        /// <summary>
        /// Represents a type of project shown in a portal.
        /// </summary>
        public const string HarnessType = "HarnessDesign";

        /// <summary>
        /// Represents a type of project shown in a portal.
        /// </summary>
        public const string SystemDesignType = "SYSTEMDESIGN";
    }
}
