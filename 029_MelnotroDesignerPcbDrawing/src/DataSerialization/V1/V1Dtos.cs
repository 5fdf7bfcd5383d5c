/*
 * Maps component types, placed components, designator positions and projected contours between
 * runtime drawing objects and data-contract classes. A component type's FromObject serializes its
 * bounding boxes, contours, bodies, pads and every placed component, then lets the base class add
 * its shared members. Its ToObject reverses this: it creates the type from its stored Id and
 * builds the components last, each with the new type as parent. Component conversion takes the
 * designator's assembly-drawing position out of the parameter position list on write and puts it
 * back on read. Several fields may be absent on read and fall back to empty arrays, an empty
 * rectangle or a layer derived from the board side.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Windows;

    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

    using PCB;

    /// <summary>
    /// A placed instance of a component type; its ToObject needs the parent type, which
    /// DrawingComponentTypeData passes in.
    /// </summary>
    [DataContract( Name = "Component" )]
    internal class DrawingComponentData : DrawingDocumentObjectBaseData
    {
        [DataMember] public string[] ComponentClasses { get; set; }
        [DataMember] public string Designator { get; set; }
        [DataMember] public DrawingComponentTypeDesignatorPositionData DesignatorPosition { get; set; }
        [DataMember] public DrawingComponentTypeDesignatorPositionData CommentPosition { get; set; }
        [DataMember] public PointData Location { get; set; }
        [DataMember] public double Rotation { get; set; }
        /// <summary>
        /// FromObject writes both this obsolete field and BoardSideV2, and ToObject decodes this
        /// one first to pass it into the BoardSideV2 conversion.
        /// </summary>
        [DataMember][ObsoleteV19] public BoardSideData BoardSide { get; set; }
        [DataMember] public int? BoardSideV2 { get; set; }
        [DataMember] public RectData BoundingBox { get; set; }
        [DataMember] public RectData BodyBoundingBox { get; set; }
        [DataMember] public DrawingComponentTypeDesignatorPositionData AssemblyDrawingDesignatorPosition { get; set; }
        [DataMember] public Tuple<string, DrawingComponentTypeDesignatorPositionData>[] AssemblyDrawingParameterPositions { get; set; }
        [DataMember] public ComponentParameterValueData[] Parameters { get; set; }
        /// <summary>
        /// Nullable so that data without a layer can still be read; ToObject then derives the layer
        /// from the board side.
        /// </summary>
        [DataMember] public int? LayerID { get; set; }

        [DataMember] public string UniqueId { get; set; }
        [DataMember] public string Comment { get; set; }
        [DataMember] public string SourceLibReference{ get; set; }

        public static DrawingComponentData FromObject( DrawingComponent obj, IFillDataEnvironment environment )
        {
            // The Designator entry is left out because its position is stored separately in
            // AssemblyDrawingDesignatorPosition; pairs are keyed by parameter name, and the query
            // runs only when ToArray is called below.
            var assemblyDrawingParameterPositions = obj.AssemblyDrawingParameterPositions
                .Where( p => p.Key != ComponentParameter.Designator )
                .Select( pair => new Tuple<string, DrawingComponentTypeDesignatorPositionData>( pair.Key.Name, pair.Value.ToData() ) );

            return new DrawingComponentData
                   {
                       Location = PointData.FromObject( obj.Location ),
                       Rotation = obj.Rotation,
                       ComponentClasses = obj.ComponentClasses.ToArray(),
                       Designator = obj.Designator,
                       DesignatorPosition = obj.DesignatorPosition.ToData(),
                       CommentPosition = obj.CommentPosition.ToData(),
                       BoardSide = BoardSideDataConverter.ToData( obj.BoardSide ),
                       BoardSideV2 = obj.BoardSide.ToDataV2(),                       
                       BoundingBox = RectData.FromObject( obj.Bounds ),
                       AssemblyDrawingDesignatorPosition = obj.AssemblyDrawingDesignatorPosition.ToData(),
                       Parameters = obj.ParameterValues.Select( r => new ComponentParameterValueData( r.Variant.Name, r.Parameter.Name, r.Value ) ).ToArray(),
                       AssemblyDrawingParameterPositions = assemblyDrawingParameterPositions.ToArray(),
                       LayerID = obj.Layer.ToDataV2(),
                       UniqueId = obj.UniqueId,
                       Comment = obj.Comment,
                       SourceLibReference = obj.SourceLibReference
                   };
        }

        /// <summary>
        /// Builds the component with its parent type first, then sets the layer, parameter values
        /// and assembly-drawing positions, each of which reads fields assigned before it.
        /// </summary>
        public DrawingComponent ToObject( DrawingComponentType parentComponentType, IFillObjectEnvironment environment )
        {
            // ComponentClasses is copied into a new array rather than shared with this data
            // object.
            var component = new DrawingComponent( parentComponentType )
                            {
                                Location = this.Location.ToObject(),
                                Rotation = this.Rotation,
                                ComponentClasses = ComponentClasses.ToArray(),
                                Designator = this.Designator,
                                DesignatorPosition = this.DesignatorPosition.ToObject(),
                                CommentPosition = this.CommentPosition.ToObject(),
                                BoardSide = this.BoardSideV2.ToObject( BoardSideDataConverter.ToObject( this.BoardSide ) ),
                                Bounds = this.BoundingBox.ToObject(),
                                AssemblyDrawingDesignatorPosition = this.AssemblyDrawingDesignatorPosition?.ToObject(),
                                UniqueId = this.UniqueId,
                                Comment = this.Comment,
                                SourceLibReference = this.SourceLibReference
                            };

            // Example: with no LayerID and a board side of Top, the layer becomes eV6_TopLayer;
            // any other side, such as Bottom, gives eV6_BottomLayer. This step must follow the
            // initializer because it reads component.BoardSide.
            if( this.LayerID != null )
                component.Layer = this.LayerID.Value.ToObject<TV6_Layer>();
            else
                component.Layer = component.BoardSide == Contracts.BoardSide.Top ? TV6_Layer.eV6_TopLayer : TV6_Layer.eV6_BottomLayer;

            // Each stored triple is resolved by name into a variant reference and a parameter,
            // then assigned through the component's two-key indexer; a missing array is treated as
            // empty.
            foreach( var parameterData in this.Parameters.EmptyIfNull() )
            {
                var parameter = ComponentParameter.ByName( parameterData.ParameterName );
                var variant = VariantReference.FromName( parameterData.VariantName );
                component.ParameterValues[ variant, parameter ] = parameterData.Value;
            }

            // Puts back the designator position that FromObject removed from the list, keyed by
            // ComponentParameter.Designator; skipped when the data has no such position.
            if( component.AssemblyDrawingDesignatorPosition != null )
                component.AssemblyDrawingParameterPositions[ ComponentParameter.Designator ] = component.AssemblyDrawingDesignatorPosition;

            // This loop runs after the designator insertion, so a Designator-named entry in the
            // stored list would be assigned last.
            foreach( var parameterPosition in this.AssemblyDrawingParameterPositions.EmptyIfNull() )
            {
                var param = ComponentParameter.ByName( parameterPosition.Item1 );
                var position = parameterPosition.Item2.ToObject();
                
                component.AssemblyDrawingParameterPositions[param] = position;
            }

            return component;
        }
    }

    /// <summary>
    /// Holds one footprint's geometry together with all components placed from it, so the
    /// components are serialized nested inside their type.
    /// </summary>
    [DataContract( Name = "ComponentType" )]
    internal class DrawingComponentTypeData : DrawingDocumentObjectBaseData
    {
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public string FootprintId { get; set; }
        [DataMember] public DrawingComponentBodyData[] Bodies { get; set; }
        [DataMember] public DrawingContourWithThicknessData[] Silkscreen { get; set; }
        [DataMember] public DrawingContourWithThicknessData[] AssemblyDrawing { get; set; }
        [DataMember] public RectData TopCopperBoundingBox { get; set; }
        [DataMember] public RectData BodiesBoundingBox { get; set; }
        [DataMember] public RectData SilkscreenBoundingBox { get; set; }
        [DataMember] public RectData AssemblyDrawingBoundingBox { get; set; }
        [DataMember] public double Height { get; set; }
        [DataMember] public DrawingComponentData[] Components { get; set; }

        [DataMember]
        public DrawingBoardPadData[] TopLayerPads { get; set; }

        [DataMember]
        public DrawingBoardPadData[] BottomLayerPads { get; set; }

// ReSharper disable once IdentifierTypo
        [DataMember]
        public bool UseOcc { get; set; }

// ReSharper disable once IdentifierTypo
        [DataMember]
        public double MinZ { get; set; }

// ReSharper disable once IdentifierTypo
        [DataMember]
        public string ModelHash { get; set; }

        public static DrawingComponentTypeData FromObject( DrawingComponentType obj, IFillDataEnvironment environment )
        {
            var drawing = new DrawingComponentTypeData
                          {
                              DisplayName = obj.DisplayName,
                              FootprintId = obj.FootprintId,
                              TopCopperBoundingBox = RectData.FromObject( obj.TopCopperBoundingBox ),
                              BodiesBoundingBox = RectData.FromObject( obj.BodiesBoundingBox ), 
                              SilkscreenBoundingBox = RectData.FromObject( obj.SilkscreenBoundingBox ),
                              AssemblyDrawingBoundingBox = RectData.FromObject( obj.AssemblyDrawingBoundingBox ),
                              Height = obj.Height
                          };

            // Each child collection is converted element by element through the matching data
            // class's FromObject, passing the environment only where that method takes it.
            drawing.Silkscreen = obj.Silkscreen.Select( x => DrawingContourWithThicknessData.FromObject( x ) ).ToArray();
            drawing.AssemblyDrawing = obj.AssemblyDrawing.Select( x => DrawingContourWithThicknessData.FromObject( x ) ).ToArray();
            drawing.Bodies = obj.Bodies.Select( x => DrawingComponentBodyData.FromObject( x, environment ) ).ToArray();
            drawing.Components = obj.Components.Select( x => DrawingComponentData.FromObject( x, environment ) ).ToArray();

            drawing.TopLayerPads = obj.TopLayerPads.Select( x => DrawingBoardPadData.FromObject( x ) ).ToArray();
            drawing.BottomLayerPads = obj.BottomLayerPads.Select( x => DrawingBoardPadData.FromObject( x ) ).ToArray();

            // Written as true for every type, regardless of obj.
            drawing.UseOcc = true;
            drawing.MinZ = obj.MinZ;
            drawing.ModelHash = obj.ModelHash;

            // Fills the members declared on DrawingDocumentObjectBaseData, which ToObject reads
            // back through this.Id and FillObject.
            DrawingDocumentObjectBaseData.FillData( drawing, obj, environment );
            return drawing;
        }

        public DrawingComponentType ToObject( DrawingDocument document, IFillObjectEnvironment environment )
        {
            // The identity comes from the Id inherited from the base data; a missing assembly
            // drawing box becomes new Rect(), a zero-size rectangle at the origin, not Rect.Empty.
            var component = new DrawingComponentType( this.Id )
                            {
                                DisplayName = this.DisplayName,
                                FootprintId = this.FootprintId,
                                Height = this.Height,
                                TopCopperBoundingBox = this.TopCopperBoundingBox.ToObject(),
                                BodiesBoundingBox = this.BodiesBoundingBox.ToObject(),
                                SilkscreenBoundingBox = this.SilkscreenBoundingBox.ToObject(),
                                AssemblyDrawingBoundingBox = this.AssemblyDrawingBoundingBox?.ToObject() ?? new Rect()
                            };


            component.Silkscreen = this.Silkscreen.Select( x => x.ToObject() ).ToArray();
            // A missing AssemblyDrawing array becomes an empty array.
            component.AssemblyDrawing = this.AssemblyDrawing == null ? new DrawingContourWithThickness [ 0 ] : this.AssemblyDrawing.Select( x => x.ToObject() ).ToArray();
            component.Bodies = this.Bodies.Select( x => x.ToObject( document, environment ) ).ToArray();

            component.TopLayerPads = this.TopLayerPads.Select( x => x.ToObject() ).ToArray();
            component.BottomLayerPads = this.BottomLayerPads.Select( x => x.ToObject() ).ToArray();
            component.MinZ = this.MinZ;
            component.ModelHash = this.ModelHash;

            // Components are rebuilt after the type's other members are assigned and receive this
            // type instance as their parent.
            component.Components = this.Components.Select( x => x.ToObject( component, environment ) ).ToArray();

            // Base-class members are applied last, after all children exist.
            this.FillObject( component, environment );
            return component;
        }
    }

    /// <summary>
    /// Both conversions map null to null, so an absent position is still null after a save and
    /// load, not a default position.
    /// </summary>
    internal static class DrawingComponentTypeDesignatorPositionDataExtensions {
        public static DrawingComponentTypeDesignatorPositionData ToData(this DrawingComponentTypeDesignatorPosition obj)
        {
            if (obj == null)
                return null;
            
            return new DrawingComponentTypeDesignatorPositionData
            {
                Location = PointData.FromObject(obj.Location),
                Height = obj.Height,
                Rotation = obj.Rotation
            };
        }
        
        /// <summary>
        /// Mirror of ToData: rebuilds the location through PointData's ToObject and copies height
        /// and rotation.
        /// </summary>
        public static DrawingComponentTypeDesignatorPosition ToObject (this DrawingComponentTypeDesignatorPositionData data)
        {
            if (data == null)
                return null;

            return new DrawingComponentTypeDesignatorPosition
            {
                Location = data.Location.ToObject(),
                Height = data.Height,
                Rotation = data.Rotation
            };
        }
    }

    /// <summary>
    /// Location, height and rotation stored for a position of this kind, used for a component's
    /// designator, comment and assembly-drawing parameter positions.
    /// </summary>
    [DataContract( Name = "DrawingComponentTypeDesignatorPosition" )]
    internal class DrawingComponentTypeDesignatorPositionData
    {
        [DataMember] public PointData Location { get; set; }
        [DataMember] public double Height { get; set; }
        [DataMember] public double Rotation { get; set; }
    }


    [DataContract( Name = "Contour" )]
    internal class DrawingProjectedContourData
    {
        /// <summary>
        /// Name fixes the serialized member as Offset, so the property can be renamed freely, but
        /// the Name value must stay.
        /// </summary>
        [DataMember( Name = "Offset" )]
        public double OffsetAlongViewAxis { get; set; }

        [DataMember]
// ReSharper disable once MemberCanBePrivate.Global
        public DrawingPolySegmentData[] Segments { get; set; }

        [DataMember]
// ReSharper disable once MemberCanBePrivate.Global
        public bool IsSection { get; set; }

        /// <summary>
        /// Segments are converted one by one into DrawingPolySegmentData, keeping their original
        /// order.
        /// </summary>
        public static DrawingProjectedContourData FromObject( DrawingProjectedContour obj)
        {
            return new DrawingProjectedContourData
                   {
                       OffsetAlongViewAxis = obj.OffsetAlongViewAxis,
                       Segments = obj.Segments.Select( x => DrawingPolySegmentData.FromObject( x ) ).ToArray(),
                       IsSection = obj.IsSection
                   };
        }
        
        public DrawingProjectedContour ToObject()
        {
            return new DrawingProjectedContour
                   {
                       OffsetAlongViewAxis = this.OffsetAlongViewAxis,
                       Segments = this.Segments.Select( x => x.ToObject() ).ToArray(),
                       IsSection = this.IsSection
                   };
        }
    }
}
