/*
 * A copper region on one named layer, made of outline shapes and hole shapes; it is serialized as
 * a data contract and deep-copied by Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    [DataContract(Namespace= "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public class BoardCopperRegion : ICloneable
    {
        /// <summary>
        /// Both lists are created here, so they start empty rather than null; a null outline or
        /// holes argument adds nothing.
        /// </summary>
        public BoardCopperRegion(string layerName, GeometricShape outline = null, List<GeometricShape> holes = null)
        {
            LayerName = layerName;
            RegionType = BoardCopperRegionType.Region;
            OutlineShapes = new List<GeometricShape>();
            HoleShapes = new List<GeometricShape>();
            if (outline != null)
            {
                OutlineShapes.Add(outline);
            }
            if (holes != null)
            {
                HoleShapes.AddRange(holes);
            }
        }


        [DataMember]
        public string LayerName { get; set; }

        [DataMember]
        public List<GeometricShape> OutlineShapes { get; set; }

        [DataMember]
        public List<GeometricShape> HoleShapes { get; set; }

        [DataMember]
        public BoardCopperRegionType RegionType { get; set; }

        public object Clone()
        {
            // The outline goes in as null and is copied on the next line, because the constructor
            // takes only one outline shape. A null hole list comes out empty, and a null outline
            // list stays null.
            var clone = new BoardCopperRegion(LayerName, null, HoleShapes?.Select(x => x.Clone()).ToList());
            clone.OutlineShapes = OutlineShapes?.Select(x => x.Clone()).ToList();
            clone.RegionType = RegionType;
            return clone;
        }
    }
}
