/*
 * Serializes a region item as a sequence of poly segments plus line and fill style ids, and marks
 * each written record as Version 1. ToObject rebuilds the region by adding each stored segment in
 * order. It assigns line and fill styles only when the providers know the ids, then applies the
 * base members through FillObject.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Region")]
    internal class RegionDocumentItemData : DrawingDocumentItemData
    {
        [DataMember]
        public int Version { get; set; } = 0;
        
        [DataMember]
        public int LineStyleId { get; set; }

        [DataMember]
        public int FillStyleId { get; set; }
        
        [DataMember]
        public DrawingPolySegmentData[] Segments { get; set; }
        
        public static RegionDocumentItemData FromObject(RegionDocumentItem obj, IFillDataEnvironment environment)
        {
            // Segments are converted in stored order, which ToObject replays through AddSegment.
            var data = new RegionDocumentItemData()
            {
                Version = 1,
                Segments = obj.Segments.Select(x => DrawingPolySegmentData.FromObject(x)).ToArray(),
                LineStyleId = environment.GetResourceId(obj.LineStyle),
                FillStyleId = environment.GetResourceId(obj.FillStyle)
            };
            
            FillData(data, obj, environment);

            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var obj = new RegionDocumentItem(Id);

            // A null Segments array leaves the region without segments.
            if (Segments != null)
            {
                foreach (var segment in Segments)
                {
                    obj.AddSegment(segment.ToObject());
                }
            }

            // An unknown id leaves the style the item was constructed with in place.
            if (environment.LineStyleProvider.Contains(LineStyleId))
            {
                obj.LineStyle = environment.LineStyleProvider.GetResource(LineStyleId);
            }
            if (environment.FillStyleProvider.Contains(FillStyleId))
            {
                obj.FillStyle = environment.FillStyleProvider.GetResource(FillStyleId);
            }

            FillObject(obj, environment);

            return obj;
        }
    }
}
