/*
 * Holds one row of a feature control frame in serializable form: a characteristic symbol, a
 * dimension symbol, a tolerance and up to three datum references, each with its own modifier.
 * FromObject and ToObject copy the ten values across one to one, with no checks or defaults, so a
 * null string stays null in both directions. ToObject takes the owning frame item because a row is
 * constructed with its parent. FeatureControlFrameItemData calls it once for each stored row.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System.Runtime.Serialization;
    using Melnotro.Designer.PcbDrawing.Contracts;

    [DataContract(Name = "FeatureControlFrameRow")]
    class FeatureControlFrameRowData
    {
        [DataMember]
        public ControlFrameSymbol Symbol { get; set; }

        [DataMember]
        public DimensionSymbol DimensionSymbol { get; set; }

        /// <summary>
        /// The tolerance and the datum labels are kept as free text, not numbers, so their content
        /// is stored and restored verbatim.
        /// </summary>
        [DataMember]
        public string Tolerance { get; set; }

        [DataMember]
        public Modifier ToleranceModifier { get; set; }

        [DataMember]
        public string Datum1 { get; set; }

        [DataMember]
        public Modifier Datum1Modifier { get; set; }

        [DataMember]
        public string Datum2 { get; set; }

        [DataMember]
        public Modifier Datum2Modifier { get; set; }

        [DataMember]
        public string Datum3 { get; set; }

        [DataMember]
        public Modifier Datum3Modifier { get; set; }

        public static FeatureControlFrameRowData FromObject(FeatureControlFrameRow item)
        {
            return new FeatureControlFrameRowData()
                   {
                       Symbol = item.Symbol,
                       DimensionSymbol = item.DimensionSymbol,
                       Tolerance = item.Tolerance,
                       ToleranceModifier = item.ToleranceModifier,
                       Datum1 = item.Datum1,
                       Datum1Modifier = item.Datum1Modifier,
                       Datum2 = item.Datum2,
                       Datum2Modifier = item.Datum2Modifier,
                       Datum3 = item.Datum3,
                       Datum3Modifier = item.Datum3Modifier
                   };
        }


        /// <summary>
        /// The parent goes to the row constructor rather than being set later, so the caller must
        /// build the frame item before its rows.
        /// </summary>
        public FeatureControlFrameRow ToObject(FeatureControlFrameDocumentItem parent)
        {
            return new FeatureControlFrameRow(parent)
                   {
                       Symbol = Symbol,
                       DimensionSymbol = DimensionSymbol,
                       Tolerance = Tolerance,
                       ToleranceModifier = ToleranceModifier,
                       Datum1 = Datum1,
                       Datum1Modifier = Datum1Modifier,
                       Datum2 = Datum2,
                       Datum2Modifier = Datum2Modifier,
                       Datum3 = Datum3,
                       Datum3Modifier = Datum3Modifier
                   };
        }
    }
}
