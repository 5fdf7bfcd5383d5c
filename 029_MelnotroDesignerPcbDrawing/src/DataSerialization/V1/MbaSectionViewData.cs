/*
 * Converts a board section view between its contract object and a DataContract form. FromObject
 * copies the plain settings and writes each mode twice: once as a legacy enum member and once as a
 * nullable V2 integer. It converts the nested section information and replaces style objects with
 * resource ids from the environment's id providers, and then BoardViewBaseData.FillData adds the
 * base members. ToObject goes the other way: it restores settings and modes, runs FillObject,
 * rebuilds the section information and looks each style id up in the environment's style
 * providers.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class MbaSectionViewData : BoardViewBaseData
    {
        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public double CuttingLineOffset { get; set; }

        [DataMember]
        public bool ShowCuttingLineConnector { get; set; }

        /// <summary>
        /// legacy property, use <see cref="PositioningModeV2"/> instead
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardSectionPositioningModeData PositioningMode { get; set; }

        /// <summary>
        /// Nullable integer form of the positioning mode; data that lacks this member deserializes
        /// it as null.
        /// </summary>
        [DataMember]
        public int? PositioningModeV2 { get; set; }

        /// <summary>
        /// legacy property, use <see cref="CuttingLineDisplayModeV2"/> instead
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardSectionCuttingLineDisplayModeData CuttingLineDisplayMode { get; set; }

        [DataMember]
        public int? CuttingLineDisplayModeV2 { get; set; }

        [DataMember]
        public double DisplayStartPointOffset { get; set; }

        [DataMember]
        public double DisplayEndPointOffset { get; set; }

        [DataMember]
        public bool SliceSection { get; set; }

        /// <summary>
        /// Stored under this name but mapped to and from the contract's SourceViewId, so a null
        /// value round-trips as null.
        /// </summary>
        [DataMember]
        public int? SourceAssemblyViewId { get; set; }

        [DataMember]
        public bool FlipViewDirection { get; set; }

        [DataMember]
        public int BoardShapeLineStyleId { get; set; }

        [DataMember]
        public int ComponentLineStyleId { get; set; }

        /// <summary>
        /// The style members hold resource ids, not styles. FromObject gets them from the
        /// environment's id providers, and ToObject turns them back into styles only when the
        /// matching provider contains the id.
        /// </summary>
        [DataMember]
        public int CuttingLineStyleId { get; set; }

        [DataMember]
        public int CuttingLineConnectorLineStyleId { get; set; }

        [DataMember]
        public int CutContourFillStyleId { get; set; }

        [DataMember]
        public int LabelFontStyleId { get; set; }

        [DataMember]
        public int ArrowStyleId { get; set; }

        [DataMember]
        public MbaSectionInformationData SectionInformation { get; set; }

        /// <summary>
        /// obj is dereferenced without a check, so it must not be null. PositioningMode and
        /// CuttingLineDisplayMode are each written twice from the same contract value, once through
        /// the legacy converter and once through ToDataV2.
        /// </summary>
        public static MbaSectionViewData FromObject(Contracts.MbaSectionView obj, IFillDataEnvironment environment)
        {
            var result = new MbaSectionViewData()
                         {
                             Label = obj.Label,
                             CuttingLineOffset = obj.CuttingLineOffset,
                             PositioningMode = BoardSectionPositioningModeDataConverter.FromObject(obj.PositioningMode),
                             PositioningModeV2 = obj.PositioningMode.ToDataV2(),
                             DisplayStartPointOffset = obj.DisplayStartPointOffset,
                             DisplayEndPointOffset = obj.DisplayEndPointOffset,
                             SliceSection = obj.SliceSection,
                             SourceAssemblyViewId = obj.SourceViewId,
                             FlipViewDirection = obj.FlipViewDirection,
                             ShowCuttingLineConnector = obj.ShowCuttingLineConnector,
                             CuttingLineDisplayMode = BoardSectionCuttingLineDisplayModeDataConverter.FromObject(obj.CuttingLineDisplayMode),
                             CuttingLineDisplayModeV2 = obj.CuttingLineDisplayMode.ToDataV2(),
                             SectionInformation = MbaSectionInformationData.FromObject(obj.SectionInformation),
                             CuttingLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.CuttingLineStyle),
                             CuttingLineConnectorLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.CuttingLineConnectorLineStyle),
                             CutContourFillStyleId = environment.FillStyleIdProvider.GetResourceId(obj.CutContourFillStyle),
                             ArrowStyleId = environment.ArrowStyleIdProvider.GetResourceId(obj.ArrowStyle)
                         };
            // The inherited board-view members are filled by the base class after the
            // view-specific members have been set.
            BoardViewBaseData.FillData(result, obj, environment);
            return result;
        }

        /// <summary>
        /// Each mode is rebuilt by converting the legacy member first and passing that result to
        /// the V2 value's ToObject, so both stored forms take part in the result.
        /// </summary>
        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var result = new Contracts.MbaSectionView(this.Id)
                         {
                             Label = this.Label,
                             CuttingLineOffset = this.CuttingLineOffset,
                             PositioningMode = this.PositioningModeV2.ToObject(BoardSectionPositioningModeDataConverter.ToObject(this.PositioningMode)),
                             CuttingLineDisplayMode = this.CuttingLineDisplayModeV2.ToObject(BoardSectionCuttingLineDisplayModeDataConverter.ToObject(this.CuttingLineDisplayMode)),
                             DisplayStartPointOffset = this.DisplayStartPointOffset,
                             DisplayEndPointOffset = this.DisplayEndPointOffset,
                             SliceSection = this.SliceSection,
                             SourceViewId = this.SourceAssemblyViewId,
                             FlipViewDirection = this.FlipViewDirection,
                             ShowCuttingLineConnector = this.ShowCuttingLineConnector
                         };
            // Inherited members are restored before the section information and styles are
            // assigned.
            this.FillObject(result, environment);
            // A view stored without section information gets null here rather than an empty
            // object.
            result.SectionInformation = this.SectionInformation?.ToObject();
            // Each style is resolved only when its provider contains the id. An id the provider
            // does not know leaves the style the new view already has, and GetResource is not
            // called for it.
            if (environment.LineStyleProvider.Contains(this.CuttingLineStyleId))
                result.CuttingLineStyle = environment.LineStyleProvider.GetResource(this.CuttingLineStyleId);
            if (environment.LineStyleProvider.Contains(this.CuttingLineConnectorLineStyleId))
                result.CuttingLineConnectorLineStyle = environment.LineStyleProvider.GetResource(this.CuttingLineConnectorLineStyleId);
            if (environment.FillStyleProvider.Contains(this.CutContourFillStyleId))
                result.CutContourFillStyle = environment.FillStyleProvider.GetResource(this.CutContourFillStyleId);
            if (environment.ArrowStyleProvider.Contains(this.ArrowStyleId))
                result.ArrowStyle = environment.ArrowStyleProvider.GetResource(this.ArrowStyleId);
            return result;
        }
    }
}
