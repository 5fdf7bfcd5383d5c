/*
 * Converts the BOM data source setting between its in-memory and serialized forms in both
 * directions. Any value without an arm throws NotSupportedException.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BomDataSourceExtensions
    {
        /// <summary>
        /// One pair of names differs: BomDataSource.Board is stored as BomDataSourceData.Plate, and
        /// ToObject maps Plate back to Board. Renaming either member must keep this pair aligned in
        /// both methods.
        /// </summary>
        public static BomDataSourceData ToData(this BomDataSource obj)
        {
            return obj switch
            {
                BomDataSource.ActiveBom => BomDataSourceData.ActiveBom,
                BomDataSource.Board => BomDataSourceData.Plate,
                BomDataSource.Project => BomDataSourceData.Project,
                _ => throw new NotSupportedException()
            };
        }

        public static BomDataSource ToObject(this BomDataSourceData obj)
        {
            return obj switch
            {
                BomDataSourceData.ActiveBom => BomDataSource.ActiveBom,
                BomDataSourceData.Plate => BomDataSource.Board,
                BomDataSourceData.Project => BomDataSource.Project,
                _ => throw new NotSupportedException()
            };
        }
    }

}
