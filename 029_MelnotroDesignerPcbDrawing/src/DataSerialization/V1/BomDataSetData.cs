/*
 * Converts bill-of-materials options and data sets to and from data-contract objects for
 * serialization. BomOptionsData writes each setting into both a legacy field and a V2 field. On
 * read it prefers the V2 value but still consults the legacy one. BomDataSetData nests these
 * options, flattens rows, column aliases and custom columns into serializable collections, and
 * rebuilds a BomDataSet on read.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "BomOptionsData")]
    internal class BomOptionsData
    {
        [DataMember]
        [ObsoleteV19]
        public BomDataSourceData DataSource { get; set; }

        [DataMember]
        public int? DataSourceV2 { get; set; }

        [DataMember]
        [ObsoleteV24]
        public bool ShowNotFitted { get; set; }
        
        [DataMember]
        public int ShowNotFittedV2 { get; set; }

        [DataMember]
        [ObsoleteV20]
        public string Variant { get; set; }

        [DataMember]
        public string VariantV2 { get; set; }

        [DataMember]
        public BomViewMode ViewMode { get; set; }

        public static BomOptionsData FromObject(BomOptions options)
        {
            // Both fields of each pair come from the same option. The legacy Variant stores the
            // no-variant name as "[All Variants]", which GetVariant maps back to an empty string.
            return new BomOptionsData
            {
                // Deprecated in V19
                DataSource = options.DataSource.ToData(),
                DataSourceV2 = options.DataSource.ToDataV2(),

                // Deprecated in V24
                ShowNotFitted = options.ShowNotFitted != IncludeNotFittedState.Fitted,
                ShowNotFittedV2 = options.ShowNotFitted.ToDataV2(),
                

                // Deprecated in V20
                Variant = string.Equals(options.Variant, Melnotro.Designer.PcbDrawing.Contracts.Variant.NoVariant.Name) ? "[All Variants]" : options.Variant,
                VariantV2 = options.Variant,

                ViewMode = options.ViewMode
            };
        }

        public BomOptions ToObject()
        {
            // The legacy flag can only widen the result: if it is true while the V2 value decodes
            // to Fitted, the state becomes All. Otherwise the V2 value is used as is.
            var showNotFitted = ShowNotFittedV2.ToObject<IncludeNotFittedState>();
            if (ShowNotFitted && showNotFitted == IncludeNotFittedState.Fitted)
            {
                showNotFitted = IncludeNotFittedState.All;
            }

            // The legacy DataSource is converted and passed into the DataSourceV2 conversion.
            return new BomOptions(
                DataSourceV2.ToObject<BomDataSource>(DataSource.ToObject()),
                GetVariant(),
                ViewMode,
                showNotFitted);
        }

        /// <summary>
        /// Returns an empty string when no variant applies. A non-empty VariantV2 wins, with the
        /// no-variant name mapping to empty; otherwise a non-empty legacy Variant is used, with
        /// "[All Variants]" mapping to empty.
        /// </summary>
        private string GetVariant()
        {
            if (!string.IsNullOrEmpty(VariantV2))
                return string.Equals(VariantV2, Melnotro.Designer.PcbDrawing.Contracts.Variant.NoVariant.Name)
                    ? string.Empty
                    : VariantV2;

            if (!string.IsNullOrEmpty(Variant))
                return string.Equals(Variant, "[All Variants]")
                    ? string.Empty
                    : Variant;

            return string.Empty;
        }
    }

    [DataContract(Name = "ColumnAlias")]
    internal struct ColumnAliasData
    {
        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public string Alias { get; set; }

        public ColumnAliasData(string columnName, string alias)
        {
            this.Alias = alias;
            this.ColumnName = columnName;
        }
    }

    [DataContract(Name = "BomDataSet")]
    internal class BomDataSetData
    {
        [DataMember]
        public BomOptionsData Options { get; set; }

        [DataMember]
        public IEnumerable<BomGroupData> Rows { get; set; }

        [DataMember]
        public IEnumerable<ColumnAliasData> ColumnsAliases { get; set; }

        [DataMember]
        public IEnumerable<string> CustomColumns { get; set; }

        public static BomDataSetData FromObject(BomDataSet dataSet)
        {
            // Rows and aliases are materialized with ToArray and ToList at save time, and each
            // alias dictionary entry becomes one ColumnAliasData.
            return new BomDataSetData
            {
                Options = BomOptionsData.FromObject(dataSet.OriginOptions),
                Rows = dataSet.Rows.Select(row => row.ToData()).ToArray(),
                ColumnsAliases = dataSet.Aliases.Select(entry => new ColumnAliasData(entry.Key, entry.Value)).ToList(),
                CustomColumns = dataSet.CustomColumns.ToList()
            };
        }

        public BomDataSet ToObject()
        {
            var options = Options.ToObject();
            // A row counts as numbered if any display value's column type is Index, read from the
            // V2 field with the legacy type passed in. Rows without an Index column are converted
            // and then marked as not supporting the line-number column.
            var level0Rows = Rows.Select(dataRow => new {dataRow, hasExplicitLineNumber = dataRow.NamedParameters.DisplayValues.Any(p => p.Item1.BomColumnTypeV2.ToObject<BomColumnTypeData>(p.Item1.BomColumnType) == BomColumnTypeData.Index)}).Select(item => new
                {
                    item,
                    bomRow = item.dataRow.ToObject()
                })
                .Select(entry =>
                    entry.item.hasExplicitLineNumber ? entry.bomRow : entry.bomRow.SetDoesNotSupport(BomColumn.LineNumber.BomColumnType));
            
            // The query is deferred, so rows are converted only when the BomDataSet enumerates
            // them.
            var rows = level0Rows;

            // A null alias or custom-column list stays null and is passed to BomDataSet as null.
            var aliases = this.ColumnsAliases?.ToDictionarySafe(t => t.ColumnName, t => t.Alias);
            var customColumns = this.CustomColumns?.ToList().AsReadOnly();

            return new BomDataSet(options, rows, aliases, customColumns);
        }
    }
}
