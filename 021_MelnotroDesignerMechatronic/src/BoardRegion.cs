using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// A named board region with a Z range, an internal point and flex and lock flags; cloneable
    /// through virtual CloneCore.
    /// </summary>
    [DataContract]
    public class BoardRegion : ICloneable
    {
        public BoardRegion()
        {

        }

        /// <summary>
        /// Copy constructor for cloning; subclasses that add fields must copy them in their own
        /// copy constructor and override CloneCore.
        /// </summary>
        protected BoardRegion(BoardRegion other)
        {
            this.Name = other.Name;
            this.RegionLayerZBottom = other.RegionLayerZBottom;
            this.RegionLayerZTop = other.RegionLayerZTop;
            this.InternalPoint = other.InternalPoint;
            this.IsFlex = other.IsFlex;
            this.IsLocked3d = other.IsLocked3d;
            this.Layers = other.Layers;
            this.Shape = (ComplexShape)other.Shape?.Clone();
            this.Color = other.Color;
            this.IsRebuildNeeded = other.IsRebuildNeeded;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int RegionLayerZBottom { get; set; }

        [DataMember]
        public int RegionLayerZTop { get; set; }

        [DataMember]
        public BoardPoint InternalPoint { get; set; }

        [DataMember]
        public bool IsFlex { get; set;}

        /// <summary>
        /// Gets or sets a value indicating whether the shape of region is locked in 3D. 
        /// When it is true shape of region will lock in 3D view even it has vertex changed in 2D
        /// </summary>
        [DataMember]
        public bool IsLocked3d { get; set; }

        /// <summary>
        /// The part of the layer stack the region is made of, top to bottom.
        /// </summary>
        [DataMember]
        public List<BoardLayer> Layers { get; set; }

        /// <summary>
        /// Outline of the region.
        /// </summary>
        [DataMember]
        public ComplexShape Shape { get; set; }

        /// <summary>
        /// Colour of the region's body, as the board colour.
        /// </summary>
        [DataMember]
        public uint Color { get; set; }

        /// <summary>Thickness of the region: from its bottom layer's z to its top layer's z.</summary>
        public int Height => RegionLayerZTop - RegionLayerZBottom;

        /// <summary>The region has an outline with at least one shape.</summary>
        public bool HasShape() => Shape?.Shapes != null && Shape.Shapes.Length > 0;

        /// <summary>Set by an MCAD add-in when the region's body must be built again; not exchanged.</summary>
        [IgnoreDataMember]
        public bool IsRebuildNeeded { get; set; }

        public BoardRegion Clone()
            => (BoardRegion)this.CloneCore();

        /// <summary>
        /// The interface clone and typed clone share CloneCore, so both give the same derived type.
        /// </summary>
        object ICloneable.Clone()
            => this.CloneCore();

        protected virtual object CloneCore()
        {
            return new BoardRegion(this);
        }
    }

}
