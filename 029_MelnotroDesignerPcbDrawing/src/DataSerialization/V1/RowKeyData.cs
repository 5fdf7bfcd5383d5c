/*
 * Serializes a Bill Of Materials row key as a data contract named RowKey that holds a row type and
 * an index. Its extension methods convert from and to the RowKey class and preserve null.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Unique key that identifies a Bill Of Materials row. Data Class.
    /// </summary>
    [ObsoleteV18]
    [DataContract(Name = "RowKey")]
    internal class RowKeyData
    {
        /// <summary>
        /// Gets or sets RowType
        /// </summary>
        [DataMember]
        public RowTypeData RowItemType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Index
        /// </summary>
        [DataMember]
        public int Index
        {
            get;
            set;
        }
    }

    internal static class RowKeyDataExtension
    {
        /// <summary>
        /// A null key yields null rather than an empty RowKeyData.
        /// </summary>
        public static RowKeyData ToRowKeyData(this RowKey key)
        {
            if (key == null)
            {
                return null;
            }

            // The row type is cast numerically from RowKey.RowType to RowTypeData, so the two
            // enums must keep matching values.
            return new RowKeyData
            {
                Index = key.Index,
                RowItemType = (RowTypeData)key.RowItemType,
            };
        }

        public static RowKey ToRowKey(this RowKeyData data)
        {
            if (data == null)
            {
                return null;
            }

            // Casts the stored row type back to RowKey.RowType without any range check.
            return new RowKey((RowKey.RowType)data.RowItemType, data.Index);
        }
    }
}
