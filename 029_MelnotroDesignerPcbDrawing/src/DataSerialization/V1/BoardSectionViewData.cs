/*
 * Serializes a board section view to a data-contract record and rebuilds it, layered on the shared
 * view base record through FillData and FillObject. Plain settings are copied directly, the
 * positioning and cutting-line display modes are stored in legacy and nullable V2 forms, and the
 * section information goes through BoardSectionInformationData when present. Style objects are not
 * stored themselves: writing swaps each one for an integer id from the environment's id providers,
 * and reading looks each id up in the matching style provider. The writing and reading
 * environments must therefore agree on the ids for the cutting line, connector line, cut contour
 * fill and arrow styles.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    class BoardSectionViewData : BoardViewBaseData
    {
        [DataMember]
        public string Label { get; set; }
        [DataMember]
        public double CuttingLineOffset { get; set; }
        [DataMember]
        public bool ShowCuttingLineConnector { get; set; }
        [DataMember]
        [ObsoleteV19]
        public BoardSectionPositioningModeData PositioningMode { get; set; }
        [DataMember]
        public int? PositioningModeV2 { get; set; }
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
        /// Holds the contract's SourceViewId under this member name, and the two are copied into
        /// each other unchanged.
        /// </summary>
        [DataMember]
        public int? SourceAssemblyViewId { get; set; }
        [DataMember]
        public bool FlipViewDirection { get; set; }
        [DataMember]
        public int BoardShapeLineStyleId { get; set; }
        [DataMember]
        public int ComponentLineStyleId { get; set; }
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
        public BoardSectionInformationData SectionInformation { get; set; }

        /// <summary>
        /// Builds the record in three steps. Direct copies and enum conversions happen in the
        /// initializer, section information and style ids are set afterward, and FillData runs last
        /// for the members inherited from the base record.
        /// </summary>
        public static BoardSectionViewData FromObject(Contracts.BoardSectionView obj, IFillDataEnvironment environment)
        {
            var data = new BoardSectionViewData
            {
                Label = obj.Label,
                CuttingLineOffset = obj.CuttingLineOffset,
                PositioningMode = BoardSectionPositioningModeDataConverter.FromObject(obj.PositioningMode),
                PositioningModeV2 = obj.PositioningMode.ToDataV2<Contracts.BoardSectionPositioningMode>(),
                DisplayStartPointOffset = obj.DisplayStartPointOffset,
                DisplayEndPointOffset = obj.DisplayEndPointOffset,
                SliceSection = obj.SliceSection,
                SourceAssemblyViewId = obj.SourceViewId,
                FlipViewDirection = obj.FlipViewDirection,
                ShowCuttingLineConnector = obj.ShowCuttingLineConnector,
                CuttingLineDisplayMode = BoardSectionCuttingLineDisplayModeDataConverter.FromObject(obj.CuttingLineDisplayMode),
                CuttingLineDisplayModeV2 = obj.CuttingLineDisplayMode.ToDataV2<Contracts.BoardSectionCuttingLineDisplayMode>()
            };
            // A missing section information stays null in the record rather than producing an
            // empty one.
            data.SectionInformation = obj.SectionInformation == null ? null : BoardSectionInformationData.FromObject(obj.SectionInformation);

            data.CuttingLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.CuttingLineStyle);
            data.CuttingLineConnectorLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.CuttingLineConnectorLineStyle);
            data.CutContourFillStyleId = environment.FillStyleIdProvider.GetResourceId(obj.CutContourFillStyle);
            data.ArrowStyleId = environment.ArrowStyleIdProvider.GetResourceId(obj.ArrowStyle);

            FillData(data, obj, environment);

            return data;
        }

        /// <summary>
        /// Reading mirrors writing. The view is created with the stored Id, and the modes are
        /// resolved from the V2 integers together with the legacy values converted back. FillObject
        /// runs before the section information and styles are attached, so those assignments come
        /// after whatever it sets.
        /// </summary>
        public override Contracts.DrawingDocumentItem ToObject(Contracts.DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var obj = new Contracts.BoardSectionView(Id)
            {
                Label = Label,
                CuttingLineOffset = CuttingLineOffset,
                PositioningMode = PositioningModeV2.ToObject(BoardSectionPositioningModeDataConverter.ToObject(PositioningMode)),
                CuttingLineDisplayMode = CuttingLineDisplayModeV2.ToObject(BoardSectionCuttingLineDisplayModeDataConverter.ToObject(CuttingLineDisplayMode)),
                DisplayStartPointOffset = DisplayStartPointOffset,
                DisplayEndPointOffset = DisplayEndPointOffset,
                SliceSection = SliceSection,
                SourceViewId = SourceAssemblyViewId,
                FlipViewDirection = FlipViewDirection,
                ShowCuttingLineConnector = ShowCuttingLineConnector
            };

            FillObject(obj, environment);

            obj.SectionInformation = SectionInformation == null ? null : SectionInformation.ToObject();
            // Each style is assigned only when its provider contains the stored id. An id the
            // provider does not know leaves that style property untouched instead of failing the
            // load.
            if (environment.LineStyleProvider.Contains(CuttingLineStyleId))
            {
                obj.CuttingLineStyle = environment.LineStyleProvider.GetResource(CuttingLineStyleId);
            }

            if (environment.LineStyleProvider.Contains(CuttingLineConnectorLineStyleId))
            {
                obj.CuttingLineConnectorLineStyle = environment.LineStyleProvider.GetResource(CuttingLineConnectorLineStyleId);
            }

            if (environment.FillStyleProvider.Contains(CutContourFillStyleId))
            {
                obj.CutContourFillStyle = environment.FillStyleProvider.GetResource(CutContourFillStyleId);
            }

            if (environment.ArrowStyleProvider.Contains(ArrowStyleId))
            {
                obj.ArrowStyle = environment.ArrowStyleProvider.GetResource(ArrowStyleId);
            }

            return obj;
        }
    }
}
