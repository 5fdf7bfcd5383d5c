using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The retrieved section of the board for a section view: the board outline and its cut, the dissected
    /// components, and the drawing (projection and contours) of the cut.
    /// </summary>
    public class BoardSectionInformation
    {
        public Rect BoardContour { get; set; }

        public Rect BoardCutContour { get; set; }

        public IEnumerable<BoardComponentSection> ComponentSections { get; set; }

        public BoardSectionDrawing SectionDrawing { get; set; }

        /// <summary>
        /// Projection of the mechanical assembly beyond the cut (MBA section views).
        /// </summary>
        public ProjectionDrawingData ProjectionData { get; set; }

        /// <summary>
        /// Contours of the mechanical assembly in the cut plane (MBA section views).
        /// </summary>
        public List<DrawingContour> MbaSectionContours { get; set; }
    }

    /// <summary>
    /// The projection behind the cut and the contours in the cut plane, for the board and per component label.
    /// </summary>
    public class BoardSectionDrawing
    {
        public ProjectionDrawingData ProjectionData { get; set; }

        public IEnumerable<DrawingContour> BoardSectionContours { get; set; }

        public Dictionary<string, IEnumerable<DrawingContour>> ComponentSectionContours { get; set; }
    }

    /// <summary>
    /// A component cut by the section: its designator, board side and body sections.
    /// </summary>
    public class BoardComponentSection
    {
        public string Designator { get; set; }

        public BoardSide BoardSide { get; set; }

        public IEnumerable<BoardComponentBodySection> Bodies { get; set; }
    }

    /// <summary>
    /// One body of a component cut by the section, with its contours.
    /// </summary>
    public class BoardComponentBodySection
    {
        public DrawingComponentBodyType BodyType { get; set; }

        public BoardSide BoardSide { get; set; }

        public IEnumerable<DrawingProjectedContour> Contours { get; set; }
    }
}
