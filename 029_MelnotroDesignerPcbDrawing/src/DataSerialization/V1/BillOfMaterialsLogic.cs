/*
 * Converts the bill-of-materials logic object to and from its version-1 data contract. When
 * saving, column names come from the object, the group pattern comes from the class default,
 * legacy rows come from the caller, and the data source comes from options shared across the
 * source document. When loading, only column names are applied to the new object. The group
 * pattern and data source are handed on through the environment, and legacy rows are read
 * separately through ExtractLegacyCustomItems.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

using DevExpress.Mvvm.Native;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BillOfMaterialsLogicDataExtensions
    {
        /// <summary>
        /// legacyCustomItems comes from the caller rather than from obj, and
        /// environment.SourceDocument supplies the shared options that DataSource is read from. A
        /// null obj gives an empty data object rather than null.
        /// </summary>
        public static BillOfMaterialsLogicData ToData(this BillOfMaterialsLogic obj, IFillDataEnvironment environment, List<Tuple<RowKey, IEnumerable<KeyValuePair<BomColumn, object>>>> legacyCustomItems)
        {
            BillOfMaterialsLogicData data = new();
            if (obj != null)
            {
                data.ColumnNames = obj.ColumnNames.Select(t => new KeyValuePair<BomColumnData, string>(t.Key.ToData(), t.Value)).ToArray();
                // The saved group pattern is always BillOfMaterialsLogic.DefaultGroupPattern,
                // whatever pattern obj holds.
                data.GroupPattern = BillOfMaterialsLogic.DefaultGroupPattern.Select(o => o.ToData()).ToList();
                data.TableValues = legacyCustomItems?.Select(t => new KeyValuePair<RowKeyData, BomRowDataData>(t.Item1.ToRowKeyData(), t.Item2.ToData())).ToList() ?? null;
                var p = BillOfMaterialsView.GetCommonSharedOptions(environment.SourceDocument, null);
                data.DataSource = p.DataSource.ToData();
            }

            return data;
        }

        public static BillOfMaterialsLogic? ToObject(this BillOfMaterialsLogicData data, IFillObjectEnvironment environment)
        {
            BillOfMaterialsLogic? obj = null;
            if (data != null)
            {
                obj = new BillOfMaterialsLogic();
                // These values are kept on the environment, not on obj.
                // BillOfMaterialsViewData.ToObject falls back to LegacyBomDataSource when its own
                // DataSourceKind is null, so this must run first on the same environment.
                environment.GroupPattern = data.GroupPattern;
                environment.LegacyBomDataSource = data.DataSource;

                if (data.ColumnNames != null)
                {
                    data.ColumnNames.ForEach(i => obj.SetColumnName(i.Key.ToObject(), i.Value));
                }
            }

            return obj;
        }

        public static IEnumerable<Tuple<RowKey, IEnumerable<KeyValuePair<BomColumn, object>>>>? ExtractLegacyCustomItems(this BillOfMaterialsLogicData data)
        {
            var items = data.TableValues;
            // The projection is lazy, so each pair is converted only when the result is
            // enumerated. A null TableValues gives null rather than an empty sequence.
            return items?.Select(static pair => Tuple.Create(pair.Key.ToRowKey(), pair.Value.ToObject()));
        }
    }

    [DataContract(Name = "BillOfMaterialsInformationLogic")]
    internal class BillOfMaterialsLogicData
    {
        [DataMember]
        public IEnumerable<KeyValuePair<RowKeyData, BomRowDataData>>? TableValues { get; set; }

        [DataMember]
        public IEnumerable<KeyValuePair<BomColumnData, string>>? ColumnNames { get; set; }

        [DataMember]
        public IEnumerable<BomColumnData>? GroupPattern { get; set; }

        [ObsoleteV18]
        [DataMember]
        public BomDataSourceData DataSource { get; set; }
    }
}
