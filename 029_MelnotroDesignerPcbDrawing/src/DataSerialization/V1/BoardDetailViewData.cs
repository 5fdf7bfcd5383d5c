/*
 * Converts a board detail view between its runtime object and a data-contract record, storing
 * enums as integers and line styles as resource ids. FromObject copies each member, asks the
 * fill-data environment's id provider for the three line-style ids, then hands the record to the
 * inherited FillData. ToObject rebuilds the view from the inherited Id, resolves the ids back
 * through the fill-object environment's provider and ends with the inherited FillObject. The
 * display mode is stored twice, as the obsolete DisplayMode member and as the integer
 * DisplayModeV2.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract]
    internal class BoardDetailViewData : BoardViewBaseData {
        [DataMember]
        public int? SourceViewId {get;set;}
        [DataMember]
        public PointData SourceAreaCenter {get;set;}
        [DataMember]
        public VectorData RectVector {get;set;}
        [DataMember]
        public VectorData Leader {get;set;}
        [DataMember]
        public double SourceAreaRadius {get;set;}
        #pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// Kept in the contract beside DisplayModeV2. FromObject fills both from the same source
        /// value, and ToObject still converts this one and passes it into DisplayModeV2's
        /// conversion.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardDetailViewDisplayModeData DisplayMode {get;set;}
        #pragma warning restore CS0618 // Type or member is obsolete
        [DataMember]
        public int? DisplayModeV2 {get;set;}
        [DataMember]
        public string Label {get;set;}
        /// <summary>
        /// The three line-style members hold ids from the environment's line-style id provider, not
        /// the styles themselves. ToObject maps each one back only when the provider knows that id.
        /// </summary>
        [DataMember]
        public int ConnectionLineStyleId {get;set;}
        [DataMember]
        public int SourceAreaBorderLineStyleId {get;set;}
        [DataMember]
        public int DetailAreaBorderLineStyleId {get;set;}
        /// <summary>
        /// Shape is written as an integer through ToDataV2 and read back as BoardDetailViewShape.
        /// </summary>
        [DataMember]
        public int Shape {get;set;}

        public static BoardDetailViewData FromObject (Melnotro.Designer.PcbDrawing.Contracts.BoardDetailView obj, Melnotro.Designer.PcbDrawing.DataSerialization.V1.IFillDataEnvironment environment) {
            var ret = new BoardDetailViewData() {
                Shape = obj.Shape.ToDataV2(),
                SourceViewId = obj.SourceViewId,
                SourceAreaCenter = PointData.FromObject(obj.SourceAreaCenter),
                RectVector = VectorData.FromObject(obj.RectVector),
                SourceAreaRadius = obj.SourceAreaRadius,
                #pragma warning disable CS0612 // Type or member is obsolete
                DisplayMode = BoardDetailViewDisplayModeDataConverter.FromObject(obj.DisplayMode),
                #pragma warning restore CS0612 // Type or member is obsolete
                DisplayModeV2 = obj.DisplayMode.ToDataV2(),
                Leader = VectorData.FromObject(obj.Leader),
                Label = obj.Label,
                ConnectionLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.ConnectionLineStyle),
                SourceAreaBorderLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.SourceAreaBorderLineStyle),
                DetailAreaBorderLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.DetailAreaBorderLineStyle)
            };
            // Base members are filled after the subclass members, on the same record that is
            // returned.
            FillData(ret, obj, environment);
            return ret;
        }

        public override Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItem ToObject (Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentPage page, Melnotro.Designer.PcbDrawing.DataSerialization.V1.IFillObjectEnvironment environment) {
            // Builds the view with the inherited Id. Members the record cannot supply keep
            // whatever the BoardDetailView constructor gives them.
            var ret = new Melnotro.Designer.PcbDrawing.Contracts.BoardDetailView(Id) {
                Shape = Shape.ToObject<Melnotro.Designer.PcbDrawing.Contracts.BoardDetailViewShape>(),
                SourceViewId = SourceViewId,
                SourceAreaCenter = SourceAreaCenter.ToObject(),
                SourceAreaRadius = SourceAreaRadius,
                DisplayMode = DisplayModeV2.ToObject<Melnotro.Designer.PcbDrawing.Contracts.BoardDetailViewDisplayMode>(BoardDetailViewDisplayModeDataConverter.ToObject(DisplayMode)),
                Leader = Leader.ToObject(),
                Label = Label
            };
            // A record without RectVector still loads. Circle shapes get a square vector derived
            // from the radius, and other shapes keep the constructed vector.
            if (RectVector != null) {
                ret.RectVector = RectVector.ToObject();
            }
            else {
                // For example, a SourceAreaRadius of 2.5 gives RectVector (2.5, 2.5).
                if (ret.Shape == BoardDetailViewShape.Circle) {
                    ret.RectVector = new Vector(ret.SourceAreaRadius, ret.SourceAreaRadius);
                }
            }
            // An id the provider does not contain is skipped rather than looked up, which leaves
            // that style at its constructed value. The same check guards the two border styles
            // below.
            if (environment.LineStyleProvider.Contains(ConnectionLineStyleId)) {
                ret.ConnectionLineStyle = environment.LineStyleProvider.GetResource(ConnectionLineStyleId);
            }
            if (environment.LineStyleProvider.Contains(SourceAreaBorderLineStyleId)) {
                ret.SourceAreaBorderLineStyle = environment.LineStyleProvider.GetResource(SourceAreaBorderLineStyleId);
            }
            if (environment.LineStyleProvider.Contains(DetailAreaBorderLineStyleId)) {
                ret.DetailAreaBorderLineStyle = environment.LineStyleProvider.GetResource(DetailAreaBorderLineStyleId);
            }
            // Base members are restored last, after every subclass member is set.
            FillObject(ret, environment);
            return ret;
        }
    }
}
