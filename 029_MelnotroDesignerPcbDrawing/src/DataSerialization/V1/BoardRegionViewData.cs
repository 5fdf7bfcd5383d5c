/*
 * Converts a board region view to its V1 stored form and back. The border line style and each
 * region's fill style are stored as resource ids and turned back into styles through the load
 * environment.
 */
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Compatibility;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    class BoardRegionViewData: BoardViewBaseData
    {
        [DataMember]
        public int BorderLineStyleId { get; set; }

        [DataMember]
        public System.Collections.Generic.Dictionary<string, int> RegionFillStyleIds { get; set; }

        public static BoardRegionViewData FromObject(BoardRegionView obj, IFillDataEnvironment environment)
        {
            var data = new BoardRegionViewData
            {
                BorderLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BorderLineStyle),
                RegionFillStyleIds = obj.RegionFillStyles?.ToDictionary(p => p.Key, p => environment.FillStyleIdProvider.GetResourceId(p.Value)),
            };
            FillData(data, obj, environment);
            return data;
        }
        
        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var view = new BoardRegionView
            (
                Id
            );
            // An id the line style provider does not hold is skipped, and the view keeps whatever
            // border style it starts with.
            if (environment.LineStyleProvider.Contains(BorderLineStyleId))
            {
                view.BorderLineStyle = environment.LineStyleProvider.GetResource(BorderLineStyleId);
            }

            // A null or empty dictionary leaves RegionFillStyles as the constructor set it.
            // Otherwise each key is mapped back through environment.GetFillStyle.
            if (RegionFillStyleIds != null && RegionFillStyleIds.Any())
            {
                view.RegionFillStyles = RegionFillStyleIds.ToDictionary(p => p.Key, p => environment.GetFillStyle(p.Value));
            }

            this.FillObject(view, environment);

            return view;
        }
    }
}
