/*
 * Converts a component body, with its top projection and its side projection lists, to and from
 * the V1 "Body" contract. On save, every projection is turned into data. On load, the side lists
 * pass through a normalization that wraps each rotation by 360 and drops entries whose X and Z
 * rotations then match, using the equality comparer declared below. Body type and board side are
 * stored twice, as attributed legacy members and as nullable V2 integers, and the legacy value is
 * given as the fallback on load.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DevExpress.Mvvm.Native;
using ContractsComponentBodyProjection = Melnotro.Designer.PcbDrawing.Contracts.ComponentBodyProjection;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Body")]
    internal class DrawingComponentBodyData : DrawingDocumentObjectBaseData
    {
        [DataMember]
        [ObsoleteV19]
        public DrawingComponentBodyTypeData BodyType { get; set; }

        [DataMember]
        public int? BodyTypeV2 { get; set; }

        [DataMember]
        [ObsoleteV19]
        public BoardSideData BoardSide { get; set; }

        [DataMember]
        public int? BoardSideV2 { get; set; }

        [DataMember]
        public ComponentBodyProjectionData AssemblyDrawingTop { get; set; }

        [DataMember]
        public ComponentBodyProjectionData[] AssemblyDrawingsRight { get; set; }

        [DataMember]
        public ComponentBodyProjectionData[] AssemblyDrawingsBack { get; set; }

        [DataMember]
        public ComponentBodyProjectionData[] AssemblyDrawingsFront { get; set; }

        [DataMember]
        public ComponentBodyProjectionData[] AssemblyDrawingsLeft { get; set; }

        public static DrawingComponentBodyData FromObject(
            Contracts.DrawingComponentBody obj,
            IFillDataEnvironment environment)
        {
            var data = new DrawingComponentBodyData
            {
                BodyType = DrawingComponentBodyTypeDataConverter.FromObject(obj.BodyType),
                BodyTypeV2 = obj.BodyType.ToDataV2(),
                BoardSide = BoardSideDataConverter.ToData(obj.BoardSide),
                BoardSideV2 = obj.BoardSide.ToDataV2(),
                AssemblyDrawingTop = obj.AssemblyDrawingTop.ToData(),
                AssemblyDrawingsRight = obj.AssemblyDrawingsRight.Select(x => x.ToData()).ToArray(), 
                AssemblyDrawingsBack = obj.AssemblyDrawingsBack.Select(x => x.ToData()).ToArray()
            };

            // The front and left lists are optional. A null list is not written, and on load a
            // null array leaves the body's own default for that list.
            if (obj.AssemblyDrawingsFront != null)
            {
                data.AssemblyDrawingsFront = obj.AssemblyDrawingsFront.Select(x => x.ToData()).ToArray();
            }

            if (obj.AssemblyDrawingsLeft != null)
            {
                data.AssemblyDrawingsLeft = obj.AssemblyDrawingsLeft.Select(x => x.ToData()).ToArray();
            }

            FillData(data, obj, environment);
            return data;
        }

        /// <summary>
        /// Normalizes in place: the rotation fields of the passed data objects are overwritten, so
        /// after ToObject this instance holds the wrapped angles. Distinct then keeps the first
        /// entry for each X/Z pair, in input order. For example, if NormalizeAngle maps 370 and 10
        /// to the same angle, projections with X 370, Z 0 and X 10, Z 0 become one.
        /// </summary>
        private List<ContractsComponentBodyProjection> GetNormalizedDrawings(ComponentBodyProjectionData[] data)
        {
            data.ForEach(x => x.ComponentRotationX = ArcGeometryHelper.NormalizeAngle(x.ComponentRotationX, 360d));
            data.ForEach(x => x.ComponentRotationZ = ArcGeometryHelper.NormalizeAngle(x.ComponentRotationZ, 360d));

            return data.Distinct(new ComponentBodyProjectionDataEqualityComparer()).Select(x => x.ToObject()).ToList();
        }

        public Contracts.DrawingComponentBody ToObject(DrawingDocument document, IFillObjectEnvironment environment)
        {
            var res = new Contracts.DrawingComponentBody(Id)
            {
                BodyType = Extensions.ToObject(BodyTypeV2, DrawingComponentBodyTypeDataConverter.ToObject(BodyType)),
                BoardSide = Extensions.ToObject(BoardSideV2, BoardSideDataConverter.ToObject(BoardSide)),
                AssemblyDrawingTop = AssemblyDrawingTop.ToObject(),
                AssemblyDrawingsRight = GetNormalizedDrawings(AssemblyDrawingsRight),
                AssemblyDrawingsBack = GetNormalizedDrawings(AssemblyDrawingsBack)
            };

            if (AssemblyDrawingsFront != null)
            {
                res.AssemblyDrawingsFront = GetNormalizedDrawings(AssemblyDrawingsFront);
            }

            if (AssemblyDrawingsLeft != null) 
            {
                res.AssemblyDrawingsLeft = GetNormalizedDrawings(AssemblyDrawingsLeft);
            }
            FillObject(res, environment);
            return res;
        }
    }

    /// <summary>
    /// Treats two projections as equal when both rotation angles match exactly, ignoring every
    /// other member. So projections with different contents but the same angles count as
    /// duplicates. Two nulls compare equal, while a null and a non-null do not.
    /// </summary>
    internal class ComponentBodyProjectionDataEqualityComparer : IEqualityComparer<ComponentBodyProjectionData>
    {
        public bool Equals(ComponentBodyProjectionData? x, ComponentBodyProjectionData? y)
        {
            return x?.ComponentRotationX == y?.ComponentRotationX && x?.ComponentRotationZ == y?.ComponentRotationZ;
        }

        public int GetHashCode(ComponentBodyProjectionData obj)
        {
            // Combines the two angle hashes with the factor 397 and XOR, matching Equals, which
            // likewise looks only at these two angles; null hashes to 0.
            return obj == null ? 0 : unchecked((obj.ComponentRotationX.GetHashCode() * 397) ^ obj.ComponentRotationZ.GetHashCode());
        }
    }
}
