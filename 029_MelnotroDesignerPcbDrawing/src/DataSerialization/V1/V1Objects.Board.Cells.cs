/*
 * Maps one table cell between its in-memory form and the serializable V1 data contract. ToData
 * copies each property, turning colors into ColorData, alignments into integers and the font into
 * a resource id from the fill environment. ToObject reverses this and fills gaps from the table's
 * default state. Null colors and near-zero widths or heights take the defaults. The font is
 * resolved only when the provider knows the stored id.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <inheritdoc cref="TableItem.Cell" />
    [DataContract(Name = "TableCell")]
    internal class TableCellData
    {
        /// <inheritdoc cref="TableItem.Cell.TextFont" />
        [DefaultValue(-1)]
        [DataMember]
        public int TextFontId { get; set; }

        /// <inheritdoc cref="TableItem.Cell.TextColor" />
        [DataMember]
        public ColorData? TextColor { get; set; }

        /// <inheritdoc cref="TableItem.Cell.HorizontalTextAlignment" />
        [DataMember]
        public int HorizontalTextAlignment { get; set; }

        /// <inheritdoc cref="TableItem.Cell.VerticalTextAlignment" />
        [DataMember]
        public int VerticalTextAlignment { get; set; }

        /// <inheritdoc cref="TableItem.Cell.ColumnWidth" />
        [DataMember]
        public double ColumnWidth { get; set; }

        /// <inheritdoc cref="TableItem.Cell.RowHeight" />
        [DataMember]
        public double RowHeight { get; set; }

        /// <inheritdoc cref="TableItem.Cell.CellPaddingVertical" />
        [DataMember]
        public double CellPaddingVertical { get; set; }

        /// <inheritdoc cref="TableItem.Cell.CellPaddingHorizontal" />
        [DataMember]
        public double CellPaddingHorizontal { get; set; }

        /// <inheritdoc cref="TableItem.Cell.CellBackgroundColor" />
        [DataMember]
        public ColorData? CellBackgroundColor { get; set; }

        /// <inheritdoc cref="TableItem.Cell.Text" />
        [DataMember]
        public string Text { get; set; }

        /// <inheritdoc cref="TableItem.Cell.ColumnSpan" />
        [DataMember]
        public int ColumnSpan { get; set; }

        /// <inheritdoc cref="TableItem.Cell.RowSpan" />
        [DataMember]
        public int RowSpan { get; set; }

        /// <summary>
        /// Creates a data object from an AD20 object.
        /// </summary>
        /// <param name="obj">An instance of <see cref="TableItem.Cell"/> class.</param>
        /// <param name="environment">The environment.</param>
        /// <returns>
        /// The V1 data.
        /// </returns>
        public static TableCellData ToData(Interfaces.Data.Document.Page.Items.Board.Table.TableItemCell obj, IFillDataEnvironment environment)
        {
            // Only a font id is written, not the font itself; ToObject resolves it through
            // FontStyleProvider, so the ids handed out here must be the ones that provider knows
            // when the data is read back.
            return new TableCellData
            {
                Text = obj.Text,
                ColumnSpan = obj.ColumnSpan,
                RowSpan = obj.RowSpan,
                TextColor = ColorData.FromObject(obj.TextColor),
                ColumnWidth = obj.ColumnWidth,
                RowHeight = obj.RowHeight,
                CellPaddingVertical = obj.CellPaddingVertical,
                CellPaddingHorizontal = obj.CellPaddingHorizontal,
                CellBackgroundColor = ColorData.FromObject(obj.CellBackgroundColor),
                HorizontalTextAlignment = obj.HorizontalTextAlignment.ToDataV2(),
                VerticalTextAlignment = obj.VerticalTextAlignment.ToDataV2(),
                TextFontId = environment.GetResourceId(obj.TextFont),
            };
        }

        /// <summary>
        /// Creates an AD20 object from this instance.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="environment">The environment.</param>
        /// <returns>
        /// The AD20 native object.
        /// </returns>
        public Interfaces.Data.Document.Page.Items.Board.Table.TableItemCell ToObject(Contracts.TableItem table, IFillObjectEnvironment environment)
        {
            // The table's default state supplies the fallback values for colors, width, height and
            // font that are absent or zero in stored data.
            var culture = Contracts.TableItem.State.Default;
            // Width and height use a tolerance instead of an exact zero test: a stored ColumnWidth
            // of 0 or 0.000001 (magnitude at most 1e-05) takes the default width, while 0.5 or -3
            // are kept as stored. Padding has no fallback, so a stored zero padding stays zero.
            var cell = new Interfaces.Data.Document.Page.Items.Board.Table.TableItemCell(table)
                       {
                           Text = Text,
                           ColumnSpan = ColumnSpan,
                           RowSpan = RowSpan,
                           TextColor = TextColor?.ToObject() ?? culture.TextColor,

                           // new properties for cells
                           ColumnWidth = Math.Abs(ColumnWidth) > 1e-05 ? ColumnWidth : culture.ColumnWidth,
                           RowHeight = Math.Abs(RowHeight) > 1e-05 ? RowHeight : culture.RowHeight,
                           CellPaddingVertical = CellPaddingVertical,
                           CellPaddingHorizontal = CellPaddingHorizontal,
                           CellBackgroundColor = CellBackgroundColor?.ToObject() ?? culture.CellBackgroundColor,
                           HorizontalTextAlignment = HorizontalTextAlignment.ToObject<HorizontalAlignment>(),
                           VerticalTextAlignment = VerticalTextAlignment.ToObject<VerticalAlignment>()
            };

            // An id the provider does not contain, such as the -1 declared as the property's
            // default, leaves the cell with the font its constructor gave it.
            if (environment.FontStyleProvider.Contains(TextFontId))
            {
                // When the provider has the id but returns null, a clone of the default font is
                // used, so the shared default instance is not handed to the cell.
                cell.TextFont = environment.FontStyleProvider.GetResource(TextFontId) ?? Contracts.TableItem.State.Default.TextFont.Clone();
            }

            // Alignment integers go back through ToObject into the enum types, the inverse of the
            // ToDataV2 calls in ToData.
            return cell;
        }
    }
}
