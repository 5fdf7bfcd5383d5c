using OccProxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Represents a component type on the printout document.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{DisplayName} {FootprintId}")]
    public class DrawingComponentType: DrawingDocumentObjectBase, IDisposable
    {
        #region Constructors

        private IEnumerable<DrawingComponentBody> drawingComponentBodies;
        private DrawingContour topCopperBoundingContour;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingComponentType" /> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public DrawingComponentType(DrawingDocument document)
            : base(document)
        {
            Initialize();
        }

        /// <summary>
        /// Only the OCC shape is released; Shape is set to null so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            this.Shape?.Dispose();
            this.Shape = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingComponentType" /> class.
        /// </summary>
        /// <param name="id">The ID.</param>
        public DrawingComponentType(int id)
            : base(id)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            // Bodies starts as an empty list, so HasBody is false until a body is added or Bodies
            // is replaced.
            drawingComponentBodies = new List<DrawingComponentBody>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the shape.
        /// </summary>
        public OCCShape Shape { get; set; }

        /// <summary>
        /// Gets or sets the name of the shape file.
        /// </summary>
        public string ShapeFileName { get; set; }

        /// <summary>
        /// Gets or sets the shape inited.
        /// </summary>
        public bool ShapeInited { get; set; }

        /// <summary>
        /// Gets or sets the size of the shape.
        /// </summary>
        public long ShapeSize { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the component footprint identifier.
        /// </summary>
        public string FootprintId { get; set; }

        /// <summary>
        /// Gets or sets the model hash.
        /// </summary>
        public string ModelHash { get; set; }

        /// <summary>
        /// Gets or sets the top layer pads.
        /// </summary>
        public IEnumerable<DrawingBoardPad> TopLayerPads { get; set; }

        /// <summary>
        /// Gets or sets the bottom layer pads.
        /// </summary>
        public IEnumerable<DrawingBoardPad> BottomLayerPads { get; set; }

        /// <summary>
        /// Gets the list of <see cref="DrawingComponentBody"/> used to construct this component.
        /// </summary>
        public IEnumerable<DrawingComponentBody> Bodies
        {
            get { return drawingComponentBodies; }
            set
            {
                if (drawingComponentBodies == value)
                    return;

                drawingComponentBodies = value;
            }
        }

        /// <summary>
        /// Gets the list of <see cref="DrawingComponentBody"/> projections from top.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> ProjectionsTop
        {
            // Yields one entry per body, and that entry is null when a body has no top projection;
            // NotInitializedProjectionsTop skips such entries.
            get { return Bodies?.Select(b => b.AssemblyDrawingTop); }
        }

        /// <summary>
        /// Gets the list of <see cref="DrawingComponentBody"/> projections from top that has not been initialized yet.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsTop
        {
            get { return ProjectionsTop?.Where(projection => projection != null && !projection.Initialized); }
        }

        /// <summary>
        /// Gets the list of projections from left.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> ProjectionsLeft
        {
            // SelectMany throws on enumeration if any body's left list is still null, since side
            // lists are only created on the first add. The same holds for the right, front and
            // back views.
            get { return Bodies?.SelectMany(b => b.AssemblyDrawingsLeft); }
        }

        /// <summary>
        /// Gets the list of projections from left that has not been initialized yet.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsLeft
        {
            get { return ProjectionsLeft?.Where(projection => !projection.Initialized); }
        }

        /// <summary>
        /// Gets the list of projections from right.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> ProjectionsRight
        {
            get { return Bodies?.SelectMany(b => b.AssemblyDrawingsRight); }
        }

        /// <summary>
        /// Gets the list of projections from right that has not been initialized yet.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsRight
        {
            get { return ProjectionsRight?.Where(projection => !projection.Initialized); }
        }

        /// <summary>
        /// Gets the list of projections from front.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> ProjectionsFront
        {
            get { return Bodies?.SelectMany(b => b.AssemblyDrawingsFront); }
        }

        /// <summary>
        /// Gets the list of projections from front that has not been initialized yet.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsFront
        {
            get { return ProjectionsFront?.Where(projection => !projection.Initialized); }
        }

        /// <summary>
        /// Gets the list of projections from back.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> ProjectionsBack
        {
            get { return Bodies?.SelectMany(b => b.AssemblyDrawingsBack); }
        }

        /// <summary>
        /// Gets the list of projections from back that has not been initialized yet.
        /// </summary>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsBack
        {
            get { return ProjectionsBack?.Where(projection => !projection.Initialized); }
        }

        /// <summary>
        /// Gets or sets the list of silkscreen shapes.
        /// </summary>
        public IEnumerable<DrawingContourWithThickness> Silkscreen { get; set; }

        /// <summary>
        /// Gets or sets the list of assembly drawing shapes.
        /// </summary>
        public IEnumerable<DrawingContourWithThickness> AssemblyDrawing { get; set; }

        #endregion Properties

        #region State

        /// <summary>
        /// Gets a value indicating whether this instance has body.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has body; otherwise, <c>false</c>.
        /// </value>
        public bool HasBody => Bodies != null && Bodies.Any();

        /// <summary>
        /// Gets a value indicating whether this instance has silkscreen.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has silkscreen; otherwise, <c>false</c>.
        /// </value>
        public bool HasSilkscreen => Silkscreen != null && Silkscreen.Any();

        /// <summary>
        /// Gets a value indicating whether this instance has assembly drawing.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has assembly drawing; otherwise, <c>false</c>.
        /// </value>
        public bool HasAssemblyDrawing => AssemblyDrawing != null && AssemblyDrawing.Any();

        #endregion State

        /// <summary>
        /// Gets or sets the list of <see cref="DrawingComponent"/>.
        /// </summary>
        public IEnumerable<DrawingComponent> Components
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the bounding box of all pads on the top layer of all components with this type.
        /// This vales is being calculated of relative coordinates (giving Rect relative to the component top LAYER point).
        /// </summary>
        public Rect TopCopperBoundingBox { get; set; }

        /// <summary>
        /// Gets the top copper bounding contour. This uses the <see cref="TopCopperBoundingBox"/>.
        /// </summary>
        public DrawingContour TopCopperBoundingContour
        {
            get
            {
                // Built once from TopCopperBoundingBox and cached; setting TopCopperBoundingBox
                // afterwards does not rebuild the contour.
                if ( topCopperBoundingContour == null )
                {
                    // Generate from bounding box
                    topCopperBoundingContour = new DrawingContour();

                    // Four corners in the order TopLeft, TopRight, BottomRight, BottomLeft; a
                    // closed rectangle is implied, with no repeated first point. An empty Rect
                    // gives infinite corner values.
                    topCopperBoundingContour.Segments = new[]
                    {
                        new DrawingPolySegment( TopCopperBoundingBox.TopLeft ),
                        new DrawingPolySegment( TopCopperBoundingBox.TopRight ),
                        new DrawingPolySegment( TopCopperBoundingBox.BottomRight ),
                        new DrawingPolySegment( TopCopperBoundingBox.BottomLeft ),
                    };
                }

                return topCopperBoundingContour;
            }
        }

        /// <summary>
        /// Gets or sets the bodies bounding box. This values is being calculated from the <see cref="TopCopperBoundingBox"/> and the local projections of 3D bodies from top.
        /// </summary>
        public Rect BodiesBoundingBox { get; set; }

        /// <summary>
        /// Gets or sets the silkscreen bounding box. This values is being calculated from the <see cref="TopCopperBoundingBox"/> and the local geometry of silkscreen.
        /// </summary>
        public Rect SilkscreenBoundingBox { get; set; }

        /// <summary>
        /// Gets or sets the assembly drawing bounding box. This values is being calculated from the <see cref="TopCopperBoundingBox"/> and the local geometry of assembly drawing.
        /// </summary>
        public Rect AssemblyDrawingBoundingBox { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the minimum component z coordinate.
        /// </summary>
        public double MinZ { get; set; }


    }
}
