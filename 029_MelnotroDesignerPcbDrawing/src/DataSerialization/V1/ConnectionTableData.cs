/*
 * Serializes a connection table page item: its position, columns, row and text colours, line and
 * font styles, size, alignment, bound component, display mode and units. FromObject runs the base
 * FillData first. It then stores styles as resource ids from the environment's id providers and
 * enums as integers via ToDataV2. ToObject reverses this and substitutes defaults for members
 * absent from the record. It resolves line styles only for positive ids and calls FillObject last.
 */
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class ConnectionTableData : BoardSourceBaseData
    {
        [DataMember]
        public PointData Location { get; set; }

        /// <summary>
        /// Private but marked as a data member, so the serializer reads and writes it while outside
        /// code cannot; DataTableColumnsHelper converts it in both directions.
        /// </summary>
        [DataMember]
        private DataTableColumnsData Columns { get; set; }

        [DataMember]
        public ColorData EvenRowColor { get; set; }

        [DataMember]
        public ColorData OddRowColor { get; set; }

        /// <summary>
        /// Resource id of the outer line style; ToObject only looks it up when it is greater than
        /// zero.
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
        public string Component { get; set; }

        [DataMember]
        public int DisplayMode { get; set; }

        [DataMember]
        public int Units { get; set; }

        /// <summary>
        /// Nullable so a record without this member deserializes as null, which ToObject turns into
        /// true.
        /// </summary>
        [DataMember]
        public bool? UseDocumentUnits { get; set; }

        /// <summary>
        /// A missing precision becomes -1 in ToObject.
        /// </summary>
        [DataMember]
        public int? ValuePrecision { get; set; }

        public static ConnectionTableData FromObject(ConnectionTable obj, IFillDataEnvironment environment)
        {
            var data = new ConnectionTableData();
            // Base-class members are filled before the table's own members.
            FillData(data, obj, environment);

            data.Location = PointData.FromObject(obj.Location);
            data.Columns = DataTableColumnsHelper<ConnectionTableColumnType>.FromObject(obj.Columns);

            data.EvenRowColor = obj.EvenRowColor.ToData();
            data.OddRowColor = obj.OddRowColor.ToData();
            // Styles are stored as ids, not inline, so ToObject must resolve them against the
            // environment's resource tables.
            data.LineStyle = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle);
            data.InnerLineStyle = environment.LineStyleIdProvider.GetResourceId(obj.InnerLineStyle);
            data.CaptionTextColor = obj.CaptionTextColor.ToData();
            data.RowsTextColor = obj.RowsTextColor.ToData();
            data.CaptionUseDocumentFont = obj.CaptionUseDocumentFont;
            data.RowsUseDocumentFont = obj.RowsUseDocumentFont;
            data.CaptionFontStyle = environment.FontStyleIdProvider.GetResourceId(obj.CaptionFontStyle);
            data.RowsFontStyle = environment.FontStyleIdProvider.GetResourceId(obj.RowsFontStyle);
            data.Size = SizeData.FromObject(obj.Size);
            // Enums are written as integers by ToDataV2 and read back with ToObject<T>.
            data.HorizontalAlignment = obj.HorizontalAlignment.ToDataV2();
            data.VerticalAlignment = obj.VerticalAlignment.ToDataV2();
            data.Component = obj.Component;
            data.DisplayMode = obj.DisplayMode.ToDataV2();
            data.Units = obj.Units.ToDataV2();
            data.UseDocumentUnits = obj.UseDocumentUnits;
            data.ValuePrecision = obj.ValuePrecision;

            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // Defaults for absent members: origin location, zero size, silver row colours, black
            // text, Arial 14 fonts, UseDocumentUnits true and ValuePrecision -1.
            var obj = new ConnectionTable(Id)
            {
                Location = Location?.ToObject(false) ?? new Point(0, 0),
                Columns = DataTableColumnsHelper<ConnectionTableColumnType>.ToObject(Columns),
                EvenRowColor = EvenRowColor?.ToObject() ?? System.Windows.Media.Colors.Silver,
                OddRowColor = OddRowColor?.ToObject() ?? System.Windows.Media.Colors.Silver,
                CaptionTextColor = CaptionTextColor?.ToObject() ?? System.Windows.Media.Colors.Black,
                RowsTextColor = RowsTextColor?.ToObject() ?? System.Windows.Media.Colors.Black,
                CaptionUseDocumentFont = CaptionUseDocumentFont,
                RowsUseDocumentFont = RowsUseDocumentFont,
                CaptionFontStyle = environment.GetFontStyle(CaptionFontStyle) ?? new Contracts.FontStyle("Arial", 14),
                RowsFontStyle = environment.GetFontStyle(RowsFontStyle) ?? new Contracts.FontStyle("Arial", 14),
                HorizontalAlignment = this.HorizontalAlignment.ToObject<Contracts.HorizontalAlignment>(),
                VerticalAlignment = this.VerticalAlignment.ToObject<Contracts.VerticalAlignment>(),
                Size = Size?.ToObject() ?? new Size(0, 0),
                Component = Component,
                DisplayMode = DisplayMode.ToObject<ConnectionTableDisplayMode>(),
                Units = Units.ToObject<MeasurementSystem>(),
                UseDocumentUnits = UseDocumentUnits ?? true,
                ValuePrecision = ValuePrecision ?? -1
            };

            // Example: a stored LineStyle of 0 leaves obj.LineStyle as constructed, while 3 is
            // looked up through GetLineStyle.
            if (LineStyle > 0)
            {
                obj.LineStyle = environment.GetLineStyle(LineStyle);
            }

            if (InnerLineStyle > 0)
            {
                obj.InnerLineStyle = environment.GetLineStyle(InnerLineStyle);
            }
            
            // Base-class members are applied after the table-specific ones.
            FillObject(obj, environment);
            return obj;
        }
    }
}
