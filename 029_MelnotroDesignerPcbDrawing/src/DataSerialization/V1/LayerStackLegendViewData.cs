/*
 * Holds the stored form of a layer stack legend view, and ToObject rebuilds a LayerStackLegendView
 * from it. Plain settings are copied straight into a new view. Style ids are then looked up in the
 * environment's line and font style providers, and an id the provider does not contain leaves that
 * style untouched. Older members are still read so that earlier data loads: a title child is built
 * from the title fields when the view has none, and a Version of 0 replaces the unit settings with
 * values derived from the legacy unit members.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using System.Runtime.Serialization;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    
    /// <summary>
    /// The contract name comes from the view type rather than this class, so the stored element is
    /// named LayerStackLegendView. Renaming that type changes the contract name, and data stored
    /// under the old name would then no longer match.
    /// </summary>
    [DataContract(Name = nameof(LayerStackLegendView))]
    class LayerStackLegendViewData : BoardSourceBaseData
    {
        #region variables

        /// <summary>
        /// The version value for this contract. ToObject only tests the stored Version against 0
        /// and never compares it with this value.
        /// </summary>
        public static int CurrentVersion => 1;

        /// <summary>
        /// DataContractSerializer does not run constructors, so data written without this member
        /// reads as 0. ToObject takes 0 to mean that the unit settings must come from IsShowUnits,
        /// Units and the two precision members.
        /// </summary>
        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public VectorData Location { get; set; }

        /// <summary>
        /// Read only when ToObject has to create the title child, which happens when the view has
        /// no Title after FillObject.
        /// </summary>
        [DataMember]
        public bool IsShowTitle { get; set; }

        /// <summary>
        /// Title, TitleFontStyleId and TitleTextColor are used in the same way as IsShowTitle: they
        /// seed the new title child and are otherwise ignored.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public string Title { get; set; }

        [ObsoleteV16]
        [DataMember]
        public int TitleFontStyleId { get; set; }

        [ObsoleteV16]
        [DataMember]
        public ColorData TitleTextColor { get; set; }

        /// <summary>
        /// An id and not a style object; ToObject resolves it through LineStyleProvider and applies
        /// it only if the provider contains it.
        /// </summary>
        [DataMember]
        public int LineStyleId { get; set; }

        [DataMember]
        public bool UseDocumentFont { get; set; }

        [DataMember]
        public int TextFontStyleId { get; set; }

        [DataMember]
        public ColorData TextColor { get; set; }

        /// <summary>
        /// IsShowUnits, Units, ImperialPrecision and MetricPrecision are consulted only in the
        /// Version 0 branch of ToObject.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public bool IsShowUnits { get; set; }

        [ObsoleteV16]
        [DataMember]
        public MeasurementSystemsData Units { get; set; }

        [ObsoleteV16]
        [DataMember]
        public int ImperialPrecision { get; set; }

        [ObsoleteV16]
        [DataMember]
        public int MetricPrecision { get; set; }

        [DataMember]
        public bool ShowUnitNames { get; set; }

        /// <summary>
        /// ToObject converts this through MeasurementSystemDataConverter and passes the result,
        /// together with UnitsV2, to Extensions.ToObject to get the view's Units.
        /// </summary>
        [ObsoleteV19]
        [DataMember]
        public MeasurementSystemData UnitsV1 { get; set; }

        /// <summary>
        /// Nullable so that data lacking this member can be told apart from a stored value.
        /// </summary>
        [DataMember]
        public int? UnitsV2 { get; set; }

        [DataMember]
        public bool UseDocumentUnits { get; set; }

        [DataMember]
        public int ValuePrecision { get; set; }

        [DataMember]
        public bool ShowDualUnits { get; set; }

        /// <summary>
        /// Paired with DualUnitsV2 in the same way that UnitsV1 is paired with UnitsV2.
        /// </summary>
        [ObsoleteV19]
        [DataMember]
        public MeasurementSystemData DualUnits { get; set; }

        [DataMember]
        public int? DualUnitsV2 { get; set; }

        [DataMember]
        public bool UseDocumentDualUnits { get; set; }

        [DataMember]
        public int DualValuePrecision { get; set; }

        [DataMember]
        public double ViewWidth { get; set; }

        [DataMember]
        public bool ShowTrueWidth { get; set; }

        [DataMember]
        public ScaleData ViewScale { get; set; }

        [DataMember]
        public double MinLayerHeight { get; set; }

        [DataMember]
        public double MaxLayerHeight { get; set; }

        [DataMember]
        public double ViewLayerHeight { get; set; }

        [DataMember]
        public double PrepregViewLayerHeight { get; set; }

        [DataMember]
        public double CoreViewLayerHeight { get; set; }

        [DataMember]
        public double BetweenLayersSpace { get; set; }

        [DataMember]
        public double RelationWidth { get; set; }

        [DataMember]
        public int ViewLineStyleId { get; set; }

        [DataMember]
        public int HatchedLineStyleId { get; set; }

        [DataMember]
        public double HatchSpace { get; set; }

        [DataMember]
        public bool IsShowHeader { get; set; }

        [DataMember]
        public bool IsShowFooter { get; set; }

        [DataMember]
        public ColorData DielectricLayerTextColor { get; set; }

        [DataMember]
        public int DielectricLayerTextFontStyleId { get; set; }

        [DataMember]
        public ColorData SignalLayerTextColor { get; set; }

        [DataMember]
        public int SignalLayerTextFontStyleId { get; set; }

        [DataMember]
        public ColorData UsualLayerTextColor { get; set; }

        [DataMember]
        public int UsualLayerTextFontStyleId { get; set; }

        /// <summary>
        /// Used as the source stack id only when SourceStackId is null or empty.
        /// </summary>
        [ObsoleteV18]
        [DataMember]
        public string SourceStack { get; set; }

        [DataMember]
        public string SourceStackId { get; set; }

        [DataMember]
        public bool IsShowDrillPairs { get; set; }

        [DataMember]
        public bool IsAlignTableRows { get; set; }

        [DataMember]
        public bool UseDocumentFontForTitle { get; set; }

        [DataMember]
        public bool DrawBreakLine { get; set; }

        /// <summary>
        /// A null Size becomes a zero-by-zero size in ToObject.
        /// </summary>
        [DataMember]
        public SizeData Size { get; set; }
        
        /// <summary>
        /// Nullable. ToObject hands it to Extensions.ToObject together with
        /// HorizontalAlignment.Left; VerticalAlignment is handled the same way with Bottom.
        /// </summary>
        [DataMember]
        public int? HorizontalAlignment { get; set; }

        [DataMember]
        public int? VerticalAlignment { get; set; }
        #endregion

        #region public members

        /// <summary>
        /// Builds the view in four stages: copy the plain values, let the base class fill shared
        /// members, resolve the style ids, and then apply the legacy title and unit data. The
        /// Version 0 stage runs last, so it overwrites the unit values set in the first stage.
        /// </summary>
        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // The view keeps the stored Id. Colors, scale, location and size are converted from
            // their data forms here.
            var item = new LayerStackLegendView(Id)
            {
                Location = VectorDataExtensions.ToObject(Location).ToWindowsPoint(),
                UseDocumentFont = UseDocumentFont,
                TextColor = TextColor.ToObject(),

                ShowUnitNames = ShowUnitNames,
                Units = Extensions.ToObject(UnitsV2, MeasurementSystemDataConverter.ToObject(UnitsV1)),
                UseDocumentUnits = UseDocumentUnits,
                ValuePrecision = ValuePrecision,

                ShowDualUnits = ShowDualUnits,
                DualUnits = Extensions.ToObject(DualUnitsV2, MeasurementSystemDataConverter.ToObject(DualUnits)),
                UseDocumentDualUnits = UseDocumentDualUnits,
                DualValuePrecision = DualValuePrecision,

                ViewWidth = ViewWidth,
                ShowTrueWidth = ShowTrueWidth,
                ViewScale = ViewScale.ToObject(),

                MinLayerHeight = MinLayerHeight,
                MaxLayerHeight = MaxLayerHeight,
                ViewLayerHeight = ViewLayerHeight,
                PrepregViewLayerHeight = PrepregViewLayerHeight,
                CoreViewLayerHeight = CoreViewLayerHeight,
                BetweenLayersSpace = BetweenLayersSpace,
                RelationWidth = RelationWidth,
                HatchSpace = HatchSpace,

                IsShowHeader = IsShowHeader,
                IsShowFooter = IsShowFooter,

                DielectricLayerTextColor = DielectricLayerTextColor.ToObject(),
                SignalLayerTextColor = SignalLayerTextColor.ToObject(),
                UsualLayerTextColor = UsualLayerTextColor.ToObject(),

                SourceStackId = string.IsNullOrEmpty(SourceStackId) ? SourceStack : SourceStackId,
                IsShowDrillPairs = IsShowDrillPairs,
                IsAlignTableRows = IsAlignTableRows,

                DrawBreakLine = DrawBreakLine,

                HorizontalAlignment = Extensions.ToObject(HorizontalAlignment, Contracts.HorizontalAlignment.Left),  
                VerticalAlignment = Extensions.ToObject(VerticalAlignment, Contracts.VerticalAlignment.Bottom),  
                Size = this.Size?.ToObject() ?? new Size(0,0)
            };

            // Base-class members are filled before the title check below. Any Title that this step
            // produces is kept and no new one is created.
            FillObject(item, environment);

            // Each guard skips GetResource for an id the provider lacks, so the view's existing
            // style stays in place. The six blocks below follow the same rule for their own ids.
            if (environment.LineStyleProvider.Contains(LineStyleId))
            {
                item.LineStyle = environment.LineStyleProvider.GetResource(LineStyleId);
            }

            if (environment.FontStyleProvider.Contains(TextFontStyleId))
            {
                item.TextFontStyle = environment.FontStyleProvider.GetResource(TextFontStyleId);
            }

            if (environment.LineStyleProvider.Contains(ViewLineStyleId))
            {
                item.ViewLineStyle = environment.LineStyleProvider.GetResource(ViewLineStyleId);
            }

            if (environment.LineStyleProvider.Contains(HatchedLineStyleId))
            {
                item.HatchedLineStyle = environment.LineStyleProvider.GetResource(HatchedLineStyleId);
            }

            if (environment.FontStyleProvider.Contains(DielectricLayerTextFontStyleId))
            {
                item.DielectricLayerTextFontStyle = environment.FontStyleProvider.GetResource(DielectricLayerTextFontStyleId);
            }

            if (environment.FontStyleProvider.Contains(SignalLayerTextFontStyleId))
            {
                item.SignalLayerTextFontStyle = environment.FontStyleProvider.GetResource(SignalLayerTextFontStyleId);
            }

            if (environment.FontStyleProvider.Contains(UsualLayerTextFontStyleId))
            {
                item.UsualLayerTextFontStyle = environment.FontStyleProvider.GetResource(UsualLayerTextFontStyleId);
            }

            // Only runs when no title exists after filling. In that case the title is rebuilt from
            // the flat title members.
            if (item.Title == null)
            {
                // The child's name is "Title", taken from nameof, so it stays in step with the
                // property name.
                var title = new LinkedTextElementItem(nameof(item.Title))
                {
                    IsShow = IsShowTitle,
                    Title = Title,
                    UseDocumentFont = UseDocumentFont,
                };

                // The title font is set only when the provider knows TitleFontStyleId. Otherwise
                // the child keeps its own font style.
                if (environment.FontStyleProvider.Contains(TitleFontStyleId))
                {
                    title.FontStyle = environment.FontStyleProvider.GetResource(TitleFontStyleId);
                }

                // TitleTextColor is a reference that can be absent in stored data; when it is
                // null, the child keeps its own text color.
                if (TitleTextColor != null)
                {
                    title.TextColor = TitleTextColor.ToObject();
                }

                item.AddChild(title);
            }

            // Legacy path: ShowUnitNames, Units, DualUnits, ShowDualUnits and both precisions are
            // recomputed from the legacy members. The values copied from the newer members are
            // replaced.
            if (Version == 0)
            {
                item.ShowUnitNames = IsShowUnits;
                
                // One stored Units value is split into three outputs: the primary units, the dual
                // units, and whether dual units are shown.
                MeasurementSystemsDataExtensions.ToMeasurementSystem(Units, out var unitsValue, out var dualUnits, out var showDualUnits);
                item.ShowDualUnits = showDualUnits;

                item.Units = unitsValue;
                item.DualUnits = dualUnits;

                // The precision for each unit is chosen from ImperialPrecision and MetricPrecision
                // according to the same Units value.
                MeasurementSystemsDataExtensions.ToPrecision(Units, ImperialPrecision, MetricPrecision, out var unitsPrecision, out var dualPrecision);
                item.ValuePrecision = unitsPrecision;
                item.DualValuePrecision = dualPrecision;
            }

            return item;
        }

        #endregion
    }
}
