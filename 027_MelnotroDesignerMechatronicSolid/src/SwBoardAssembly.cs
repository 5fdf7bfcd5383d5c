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
            HoleCollector = new SwHoleCollector(boardContext);
        }

        public SwBoardContext BoardContext { get; }

        public SwHoleCollector HoleCollector { get; }
    }
}
