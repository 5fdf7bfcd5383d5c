/*
 * Maps a bill-of-materials table item on a drawing page to its version-1 data contract and back.
 * ToData writes several settings twice, as the older field and as a V2 integer. ToObject prefers
 * the V2 value and passes the converted older field as the fallback. Fields shared by
 * board-sourced items go through BoardSourceBaseData.FillData on save and FillObject on load. The
 * data source kind can also fall back to the value that the logic loader left on the environment.
 * The title, stored as flat fields, is rebuilt as a child text element only when the loaded view
 * has no title.
 */
#nullable enable

using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Resources;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BillOfMaterialsDataExtensions
    {
        public static BillOfMaterialsViewData ToData(this BillOfMaterialsView obj, IFillDataEnvironment environment)
        {
            var result = new BillOfMaterialsViewData
            {
                Location = PointData.FromObject(obj.Location),
                Size = SizeData.FromObject(obj.Size),
                LineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle),
                LabelFontStyleId = environment.FontStyleIdProvider.GetResourceId(obj.TextFontStyle),

                UseDocumentFont = obj.UseDocumentFont,
                TextColor = ColorData.FromObject(obj.TextColor),
                IsTableHeaderBottom = obj.IsTableHeaderBottom,

                ShowUnitNames = obj.ShowUnitNames,
                Units = obj.Units.ToData(),
                UnitsV2 = obj.Units.ToDataV2(),
                UseDocumentUnits = obj.UseDocumentUnits,
                ValuePrecision = obj.ValuePrecision,
                ShowDualUnits = obj.ShowDualUnits,
                DualUnits = obj.DualUnits.ToData(),
                DualUnitsV2 = obj.DualUnits.ToDataV2(),
                UseDocumentDualUnits = obj.UseDocumentDualUnits,
                DualValuePrecision = obj.DualValuePrecision,
                EvenRowColor = ColorData.FromObject(obj.EvenRowColor),
                NonEvenRowColor = ColorData.FromObject(obj.NonEvenRowColor)
            };

            // Each column's converter receives its index in ShowedColumns, so the stored array
            // carries the columns' order.
            result.ShowedColumns = obj.ShowedColumns.Select((column, index) => column.ToData(index)).ToArray();
            result.ViewSide = obj.ViewSide.ToBomViewSideData();
            result.ViewSideV2 = obj.ViewSide.ToDataV2();
            result.DataSource = obj.DataSource;
            result.DataSourceKind = obj.DataSourceKind.ToData();
            result.DataSourceKindV2 = obj.DataSourceKind.ToDataV2();
            result.CurrentVariation = obj.CurrentVariation.ToData();
            // The legacy boolean is true for every state other than Fitted, which loses the
            // difference between those states. The exact state goes into ShowNotFittedV2.
            result.ShowNotFitted = obj.ShowNotFitted != IncludeNotFittedState.Fitted;
            result.ShowNotFittedV2 = obj.ShowNotFitted.ToDataV2();
            result.ViewMode = obj.ViewMode;
            result.PageGroupId = obj.PageGroupId;
            result.LimitPageHeight = obj.LimitPageHeight;
            result.MaxPageHeight = obj.MaxPageHeight;
            result.CurrentPage = obj.CurrentPage;
            result.ShowEmptyLines = obj.ShowEmptyLines;
            result.VerticalAlignment = obj.VerticalAlignment.ToDataV2();
            result.HorizontalAlignment = obj.HorizontalAlignment.ToDataV2();

            // The title element is flattened into the separate title fields, which ToObject reads
            // back only when the loaded view has no title.
            result.Title = obj.Title.Title;
            result.IsShowTitle = obj.Title.IsShow;
            result.UseTitleDocumentFont = obj.Title.UseDocumentFont;
            result.TitleFontStyleId = environment.GetResourceId(obj.Title.FontStyle);
            result.TitleTextColor = obj.Title.TextColor.ToData();

            // Fields shared by board-sourced items are filled last, on the same result object.
            BoardSourceBaseData.FillData(result, obj, environment);

            return result;
        }
    }

    [DataContract(Name = "BillOfMaterialsView")]
    internal class BillOfMaterialsViewData : BoardSourceBaseData
    {
        /// <summary>
        /// When this is null on load, the view keeps the location it was constructed with, and the
        /// same holds for Size.
        /// </summary>
        [DataMember]
        public PointData? Location { get; set; }

        /// <summary>
        /// The flat title fields below are used on load only to build a title element when the view
        /// has none.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public bool IsShowTitle { get; set; }

        [ObsoleteV16]
        [DataMember]
        public string? Title { get; set; }

        [ObsoleteV16]
        [DataMember]
        public bool UseTitleDocumentFont { get; set; }

        [ObsoleteV16]
        [DataMember]
        public int TitleFontStyleId { get; set; }

        [ObsoleteV16]
        [DataMember]
        public ColorData? TitleTextColor { get; set; }

        [DataMember]
        public bool UseDocumentFont { get; set; }

        [DataMember]
        public bool ShowUnitNames { get; set; }

        [DataMember]
        [ObsoleteV19]
        public MeasurementSystemData Units { get; set; }

        /// <summary>
        /// When this has a value, ToObject uses it. Otherwise the converted Units field is the
        /// fallback, and DualUnitsV2, ViewSideV2 and DataSourceKindV2 work the same way.
        /// </summary>
        [DataMember]
        public int? UnitsV2 { get; set; }

        [DataMember]
        public bool UseDocumentUnits { get; set; }

        [DataMember]
        public int ValuePrecision { get; set; }

        [DataMember]
        public bool ShowDualUnits { get; set; }

        [DataMember]
        [ObsoleteV19]
        public MeasurementSystemData DualUnits { get; set; }

        [DataMember]
        public int? DualUnitsV2 { get; set; }

        [DataMember]
        public bool UseDocumentDualUnits { get; set; }

        [DataMember]
        public int DualValuePrecision { get; set; }

        [DataMember]
        public bool IsTableHeaderBottom { get; set; }

        [DataMember]
        public int LabelFontStyleId { get; set; }

        [DataMember]
        public ColorData? TextColor { get; set; }

        [DataMember]
        public int LineStyleId { get; set; }

        [DataMember]
        public ColorData EvenRowColor { get; set; }

        [DataMember]
        public ColorData NonEvenRowColor { get; set; }

        [DataMember]
        public IEnumerable<BomColumnInfoData> ShowedColumns { get; set; }

        [DataMember]
        [ObsoleteV19]
        public BomViewSideData ViewSide { get; set; }

        [DataMember]
        public int? ViewSideV2 { get; set; }

        [DataMember]
        public int DataSource { get; set; }

        [DataMember]
        public VariationKindData CurrentVariation { get; set; }

        [DataMember]
        public int PageGroupId { get; set; }

        [DataMember]
        public bool LimitPageHeight { get; set; }

        [DataMember]
        public int MaxPageHeight { get; set; }

        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public bool ShowEmptyLines { get; set; }

        /// <summary>
        /// On load this flag only matters when the V2 state reads as Fitted, in which case it
        /// widens that state to All.
        /// </summary>
        [ObsoleteV24]
        [DataMember]
        public bool ShowNotFitted { get; set; }

        [DataMember]
        public int ShowNotFittedV2 { get; set; }

        [DataMember]
        public BomViewMode ViewMode { get; set; }

        /// <summary>
        /// A null here makes ToObject fall back to environment.LegacyBomDataSource, which the logic
        /// data conversion sets.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BomDataSourceData? DataSourceKind { get; set; }

        [DataMember]
        public int? DataSourceKindV2 { get; set; }

        [DataMember]
        public int HorizontalAlignment { get; set; }

        [DataMember]
        public int VerticalAlignment { get; set; }

        [DataMember]
        public SizeData? Size { get; set; }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // The state is taken from the V2 integer first. The legacy flag can only widen it:
            // flag true with Fitted gives All, while flag false keeps whatever V2 holds.
            IncludeNotFittedState showNotFitted = ShowNotFittedV2.ToObject<IncludeNotFittedState>();

            if (ShowNotFitted && showNotFitted == IncludeNotFittedState.Fitted)
            {
                showNotFitted = IncludeNotFittedState.All;
            }

            // DataSourceKind resolves in three steps: DataSourceKindV2 if present, else
            // this.DataSourceKind, else the environment's LegacyBomDataSource.
            var result = new BillOfMaterialsView(this.Id)
            {
                UseDocumentFont = this.UseDocumentFont,
                IsTableHeaderBottom = this.IsTableHeaderBottom,
                ShowUnitNames = this.ShowUnitNames,
                Units = this.UnitsV2.ToObject(this.Units.ToObject()),
                UseDocumentUnits = this.UseDocumentUnits,
                ValuePrecision = this.ValuePrecision,
                ShowDualUnits = this.ShowDualUnits,
                DualUnits = this.DualUnitsV2.ToObject(this.DualUnits.ToObject()),
                UseDocumentDualUnits = this.UseDocumentDualUnits,
                DualValuePrecision = this.DualValuePrecision,
                ViewSide = this.ViewSideV2.ToObject(this.ViewSide.ToBomViewSide()),
                DataSource = this.DataSource,
                DataSourceKind = this.DataSourceKindV2.ToObject((this.DataSourceKind ?? environment.LegacyBomDataSource).ToObject()),
                ViewMode = this.ViewMode,
                ShowNotFitted = showNotFitted,
                CurrentVariation = this.CurrentVariation.ToObject(),
                HorizontalAlignment = this.HorizontalAlignment.ToObject<HorizontalAlignment>(),
                VerticalAlignment = this.VerticalAlignment.ToObject<VerticalAlignment>(),
            };

            // The paging fields are applied only when the stored CurrentPage is nonzero. With
            // CurrentPage 0, PageGroupId, LimitPageHeight, MaxPageHeight and ShowEmptyLines keep
            // the view's defaults even if they were saved with other values.
            if (this.CurrentPage != 0)
            {
                result.PageGroupId = this.PageGroupId;
                result.LimitPageHeight = this.LimitPageHeight;
                result.MaxPageHeight = this.MaxPageHeight;
                result.CurrentPage = this.CurrentPage;
                result.ShowEmptyLines = this.ShowEmptyLines;
            }

            // This runs before the title check below, so anything FillObject adds to result is
            // already present when Title is tested.
            this.FillObject(result, environment);

            // Each optional value is applied only when stored, and an absent one leaves the view's
            // default untouched.
            if (this.Location != null)
            {
                result.Location = this.Location.ToObject(false);
            }

            if (this.Size != null)
            {
                result.Size = this.Size.ToObject();
            }

            if (this.TextColor != null)
            {
                result.TextColor = this.TextColor.ToObject();
            }

            if (this.EvenRowColor != null)
            {
                result.EvenRowColor = this.EvenRowColor.ToObject();
            }

            if (this.NonEvenRowColor != null)
            {
                result.NonEvenRowColor = this.NonEvenRowColor.ToObject();
            }

            if (ShowedColumns != null)
            {
                result.ShowedColumns = ShowedColumns.Select(static i => i.ToObject()).ToArray();
            }

            // A font style id that the provider doesn't contain is skipped rather than failing, so
            // the view keeps its current font style. The line style below follows the same rule.
            if (environment.FontStyleProvider.Contains(this.LabelFontStyleId))
            {
                result.TextFontStyle = environment.FontStyleProvider.GetResource(this.LabelFontStyleId);
            }

            if (environment.LineStyleProvider.Contains(this.LineStyleId))
            {
                result.LineStyle = environment.LineStyleProvider.GetResource(this.LineStyleId);
            }

            // When the view has no title, one named "Title" is built from the flat title fields
            // and added as a child.
            if (result.Title == null)
            {
                var titleItem = new LinkedTextElementItem("Title")
                {
                    IsShow = IsShowTitle,
                    Title = Title,
                    UseDocumentFont = UseTitleDocumentFont,
                };

                // An unknown TitleFontStyleId leaves the new title's font style unset, as with the
                // label font above.
                if (environment.FontStyleProvider.Contains(TitleFontStyleId))
                {
                    titleItem.FontStyle = environment.FontStyleProvider.GetResource(TitleFontStyleId);
                }

                if (TitleTextColor != null)
                {
                    titleItem.TextColor = TitleTextColor.ToObject();
                }

                result.AddChild(titleItem);
            }

            return result;
        }
    }
}
