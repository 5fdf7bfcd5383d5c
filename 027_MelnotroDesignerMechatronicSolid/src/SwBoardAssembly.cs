namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// The board assembly being worked on, with the collector of its board part's holes and cutouts. No part held the
    /// class; written from its callers (SwBoardDesignService, SwFromPcbImporter).
    /// </summary>
    public class SwBoardAssembly
    {
        public SwBoardAssembly(SwBoardContext boardContext)
        {
            BoardContext = boardContext;
            OutlinePart = boardContext.BoardOutlinePart;
            OutlineComponent = boardContext.BoardOutlineComponent;
            HoleCollector = new SwHoleCollector(boardContext);
        }

        /// <summary>The board (outline) part found when the assembly was read.</summary>
        public global::SolidWorks.Interop.sldworks.PartDoc OutlinePart { get; }

        /// <summary>The board part's component in the assembly.</summary>
        public global::SolidWorks.Interop.sldworks.Component2 OutlineComponent { get; }

        public SwBoardContext BoardContext { get; }

        public SwHoleCollector HoleCollector { get; }
    }
}
