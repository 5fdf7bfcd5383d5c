/*
 * Stores a drill table's pad/via filter as PadsViasData. Extension methods map each of Pads, Vias
 * and All to the DrillTableHelper.PadsVias member of the same name and back.
 */
using System;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public enum PadsViasData
    {
        Pads,
        Vias,
        All,
    }

    public static class PadsViasDataExtensions
    {
        /// <summary>
        /// Unlisted values throw NotSupportedException rather than widening to All.
        /// </summary>
        public static PadsViasData ToData(this DrillTableHelper.PadsVias obj)
        {
            switch (obj)
            {
                case DrillTableHelper.PadsVias.Pads: return PadsViasData.Pads;
                case DrillTableHelper.PadsVias.Vias: return PadsViasData.Vias;
                case DrillTableHelper.PadsVias.All: return PadsViasData.All;
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Inverse of ToData, and it throws the same way when a stored number has no case.
        /// </summary>
        public static DrillTableHelper.PadsVias ToObject(this PadsViasData data)
        {
            switch (data)
            {
                case PadsViasData.Pads: return DrillTableHelper.PadsVias.Pads;
                case PadsViasData.Vias: return DrillTableHelper.PadsVias.Vias;
                case PadsViasData.All: return DrillTableHelper.PadsVias.All;
                default: throw new NotSupportedException();
            }
        }
    }
}
