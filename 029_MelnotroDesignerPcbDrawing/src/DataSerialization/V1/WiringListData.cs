/*
 * Serializes a wiring list table and the wire information behind it. WiringListData flattens the
 * contract table into data members: point, size and colors become data types, styles become
 * resource ids and enums become V2 integers. Its ToObject rebuilds the table and supplies defaults
 * for anything the stored data lacks. WiringListInformationData converts each wire through
 * HarnesssWireData with the same environment and keeps the wire parameter names, which become a
 * HashSet when read back.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.ResourcesData;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class WiringListData : BoardSourceBaseData
    {
        [DataMember]
        public PointData Location { get; set; }

        /// <summary>
        /// Private, yet still stored, because DataContractSerializer writes and reads private
        /// members marked DataMember. The column layout therefore round-trips without being visible
        /// to other classes.
        /// </summary>
        [DataMember]
        private DataTableColumnsData Columns { get; set; }

        [DataMember]
        public ColorData EvenRowColor { get; set; }

        [DataMember]
        public ColorData OddRowColor { get; set; }

        /// <summary>
        /// LineStyle and InnerLineStyle are resource ids from the line-style id provider, and
        /// ToObject resolves them only when they are positive.
        /// </summary>
        [DataMember]
        public int LineStyle { get; set; }

        [DataMember]
        public int InnerLineStyle { get; set; }

        [DataMember]
        public ColorData CaptionTextColor { get; set; }

        [DataMember]
        public ColorData RowsTextColor { get; set; }

        [DataMember]
        public bool CaptionUseDocumentFont { get; set; }

        [DataMember]
        public bool RowsUseDocumentFont { get; set; }

        /// <summary>
        /// Font ids come from the font-style id provider; on reading, an id that resolves to null
        /// falls back to Arial 14.
        /// </summary>
        [DataMember]
        public int CaptionFontStyle { get; set; }

        [DataMember]
        public int RowsFontStyle { get; set; }

        [DataMember]
        public SizeData Size { get; set; }

        [DataMember]
        public int HorizontalAlignment { get; set; }

        [DataMember]
        public int VerticalAlignment { get; set; }

        [DataMember]
        public bool LimitPageHeight { get; set; }

        /// <summary>
        /// Stored from, and restored to, the contract's MaxPageHeightDouble.
        /// </summary>
        [DataMember]
        public double MaxPageHeight { get; set; }

        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public bool ShowEmptyLines { get; set; }

        [DataMember]
        public int Units { get; set; }

        /// <summary>
        /// Nullable so that data written without this member reads as null, which ToObject turns
        /// into true.
        /// </summary>
        [DataMember]
        public bool? UseDocumentUnits { get; set; }

        /// <summary>
        /// A null value on reading becomes -1 in ToObject.
        /// </summary>
        [DataMember]
        public int? ValuePrecision { get; set; }

        /// <summary>
        /// FillData runs first here, before any wiring-list member is set, and every remaining
        /// member is then copied or converted one by one.
        /// </summary>
        public static WiringListData FromObject(Contracts.WiringList obj, IFillDataEnvironment environment)
        {
            var result = new WiringListData();
            FillData(result, obj, environment);
            result.Location = PointData.FromObject(obj.Location);
            // Columns are converted by the shared table helper, typed to the wire-list column
            // kinds.
            result.Columns = DataTableColumnsHelper<WireListColumnType>.FromObject(obj.Columns);
            result.EvenRowColor = obj.EvenRowColor.ToData();
            result.OddRowColor = obj.OddRowColor.ToData();
            result.LineStyle = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle);
            result.InnerLineStyle = environment.LineStyleIdProvider.GetResourceId(obj.InnerLineStyle);
            result.CaptionTextColor = obj.CaptionTextColor.ToData();
            result.RowsTextColor = obj.RowsTextColor.ToData();
            result.CaptionUseDocumentFont = obj.CaptionUseDocumentFont;
            result.RowsUseDocumentFont = obj.RowsUseDocumentFont;
            result.CaptionFontStyle = environment.FontStyleIdProvider.GetResourceId(obj.CaptionFontStyle);
            result.RowsFontStyle = environment.FontStyleIdProvider.GetResourceId(obj.RowsFontStyle);
            result.Size = SizeData.FromObject(obj.Size);
            result.HorizontalAlignment = obj.HorizontalAlignment.ToDataV2();
            result.VerticalAlignment = obj.VerticalAlignment.ToDataV2();
            result.LimitPageHeight = obj.LimitPageHeight;
            result.MaxPageHeight = obj.MaxPageHeightDouble;
            result.CurrentPage = obj.CurrentPage;
            result.ShowEmptyLines = obj.ShowEmptyLines;
            result.Units = obj.Units.ToDataV2();
            result.UseDocumentUnits = obj.UseDocumentUnits;
            result.ValuePrecision = obj.ValuePrecision;

            return result;
        } 

        /// <summary>
        /// Missing nested values get fixed defaults: location (0,0), size 0 by 0, silver row colors
        /// and black text colors. A font id for which GetFontStyle returns null gets an Arial 14
        /// font.
        /// </summary>
        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var result = new Contracts.WiringList(this.Id)
                             {
                                 Location = this.Location?.ToObject(false) ?? new Point(0, 0),
                                 Columns = DataTableColumnsHelper<WireListColumnType>.ToObject(this.Columns),
                                 EvenRowColor = this.EvenRowColor?.ToObject() ?? Colors.Silver,
                                 OddRowColor = this.OddRowColor?.ToObject() ?? Colors.Silver,
                                 CaptionTextColor = this.CaptionTextColor?.ToObject() ?? Colors.Black,
                                 RowsTextColor = this.RowsTextColor?.ToObject() ?? Colors.Black,
                                 CaptionUseDocumentFont = this.CaptionUseDocumentFont,
                                 RowsUseDocumentFont = this.RowsUseDocumentFont,
                                 CaptionFontStyle = environment.GetFontStyle(this.CaptionFontStyle)
                                                    ?? new Contracts.FontStyle("Arial", 14),
                                 RowsFontStyle = environment.GetFontStyle(this.RowsFontStyle)
                                                    ?? new Contracts.FontStyle("Arial", 14),
                                 HorizontalAlignment = this.HorizontalAlignment.ToObject<Contracts.HorizontalAlignment>(),
                                 VerticalAlignment = this.VerticalAlignment.ToObject<Contracts.VerticalAlignment>(),
                                 Size = this.Size?.ToObject() ?? new Size(0, 0),
                                 LimitPageHeight = this.LimitPageHeight,
                                 MaxPageHeightDouble = this.MaxPageHeight,
                                 CurrentPage = this.CurrentPage,
                                 ShowEmptyLines = this.ShowEmptyLines,
                                 Units = this.Units.ToObject<MeasurementSystem>(),
                                 UseDocumentUnits = this.UseDocumentUnits.GetValueOrDefault(true),
                                 ValuePrecision = this.ValuePrecision.GetValueOrDefault(-1)
                             };

            // Only positive ids are resolved. A stored id of 0, which is also what an absent
            // member deserializes to, leaves the table's own default line style in place.
            if (this.LineStyle > 0)
                result.LineStyle = environment.GetLineStyle(this.LineStyle);
            if (this.InnerLineStyle > 0)
                result.InnerLineStyle = environment.GetLineStyle(this.InnerLineStyle);
            // Inherited members are restored last, after the line styles.
            this.FillObject(result, environment);

            return result;
        }
    }

    [DataContract]
    internal class WiringListInformationData
    {
        [DataMember]
        public HarnesssWireData[] Wires { get; set; }
        

        [DataMember]
        public string[] WireParameterNames { get; set; }


        /// <summary>
        /// A null input returns null. obj.Wires is read without a null check and must be set, while
        /// WireParameterNames may be null and is then stored as null.
        /// </summary>
        public static WiringListInformationData ToData(WireListInformation obj, IFillDataEnvironment environment)
        {
            if (obj == null)
                return null;
            var result = new WiringListInformationData()
                          {
                              Wires = obj.Wires.Select(x => HarnesssWireData.ToData(x, environment)).ToArray(),
                          };
            result.WireParameterNames = obj.WireParameterNames?.ToArray();

            return result;
        }

        /// <summary>
        /// Wires must be non-null here, since Select on a null array throws; each wire is rebuilt
        /// with the same environment and collected into a list.
        /// </summary>
        public WireListInformation ToObject(IFillObjectEnvironment environment)
        {
            var result = new WireListInformation()
                         {
                             Wires = Wires.Select(x => x.ToObject(environment)).ToList(),
                         };
            // Stored names become a HashSet, which drops duplicates: ["A", "B", "A"] gives {A, B}.
            // With no stored names, the property keeps whatever value WireListInformation starts
            // with.
            if (this.WireParameterNames != null)
            {
                result.WireParameterNames = new System.Collections.Generic.HashSet<string>(this.WireParameterNames);
            }
            return result;
        }
    }
}
