using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardGeometryInformation
    {
        /// <summary>
        /// With this constructor all geometry stays null until it is set.
        /// </summary>
        public BoardGeometryInformation()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardGeometryInformation" /> class.
        /// </summary>
        /// <param name="id">The ID.</param>
        public BoardGeometryInformation(int id)
        {
            // The id is not stored; this constructor only runs an empty Initialize.
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Gets or sets the board outline bounds.
        /// </summary>
        public Rect BoardOutlineBounds { get; set; }

        /// <summary>
        /// Gets or sets the board outline representation.
        /// </summary>
        public DrawingContour BoardOutline { get; set; }

        /// <summary>
        /// Gets or sets the board cutout representation.
        /// </summary>
        public DrawingContour[] Cutouts { get; set; }

        /// <summary>
        /// Gets or sets the original board outline representation.
        /// </summary>
        public DrawingContour[] OriginalOutline { get; set; }

        /// <summary>
        /// Gets or sets the original board cutout representation.
        /// </summary>
        public DrawingContour[] OriginalCutouts { get; set; }

        /// <summary>
        /// Gets or sets the cache for this board geometry.
        /// </summary>
        public DirectXGeometryData Cache { get; set; }
    }
}
