/*
 * Converts the display settings of a BOM table column to a data contract and back. In this file
 * the alias BomColumn means BomColumnInfo, while the fully qualified BomColumn is a different
 * type.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using BomColumn = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BomColumnInfo;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BomColumnDataDataExtensions
    {
        /// <summary>
        /// The caller supplies the id, and a null SourcePattern is stored as an empty string.
        /// </summary>
        public static BomColumnInfoData ToData(this BomColumn obj, int legacyId)
        {
            return new BomColumnInfoData
            {
                Id = legacyId,
                SourcePattern = obj.SourcePattern ?? "",
                Name = obj.Name,
                Width = obj.Width,
                Align = obj.Align,
                Order = obj.Order,
                DataType = obj.DataType
            };
        }

        /// <summary>
        /// Id is not read back. A "{Item}" pattern becomes the line-number column, keeping only its
        /// width and dropping name, alignment, order and data type.
        /// </summary>
        public static BomColumn ToObject(this BomColumnInfoData data)
        {
            if (data.SourcePattern == "{Item}")
            {
                return new BomColumn(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials.BomColumn.LineNumber, data.Width);
            }

            int dataType;
            // A stored data type wins. Without one, the default is derived from the source
            // pattern.
            if (data.DataType != null)
                dataType = data.DataType.Value;
            else
                dataType = BomDataSet.GetDefaultDataType(data.SourcePattern ?? "");

            return new BomColumn(data.SourcePattern ?? "", data.Name, data.Width, data.Align, data.Order, dataType);
        }
    }

    [DataContract(Name = "BomColumnInfo")]
    internal class BomColumnInfoData
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string? SourcePattern { get; set; }

        [DataMember]
        public string? Name { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public HorizontalAlignment Align { get; set; }

        [DataMember]
        public bool? Order { get; set; }
        [DataMember]
        public int? DataType { get; set; }
    }
}
