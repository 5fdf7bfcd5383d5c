/*
 * Maps the BOM parameter source enumeration from the EDP namespace to and from its serialized
 * form. Unknown values do not throw here: both directions return null instead. Callers therefore
 * receive a nullable result and must decide themselves what a missing source means.
 */
using EDP;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BomParameterSourceExtensions
    {
        /// <summary>
        /// Each named member, such as psVault, maps to the data member of the same name. Any other
        /// value falls to the default case and yields null instead of an exception; for example, an
        /// integer cast with no named member.
        /// </summary>
        public static TBomParameterSourceData? ToData(this TBomParameterSource value)
        {
            switch (value)
            {
                case TBomParameterSource.psSCH: return TBomParameterSourceData.psSCH;
                case TBomParameterSource.psPCB: return TBomParameterSourceData.psPCB;
                case TBomParameterSource.psDB: return TBomParameterSourceData.psDB;
                case TBomParameterSource.psVault: return TBomParameterSourceData.psVault;
                case TBomParameterSource.psManual: return TBomParameterSourceData.psManual;
                case TBomParameterSource.psDocument: return TBomParameterSourceData.psDocument;
                case TBomParameterSource.psCloud: return TBomParameterSourceData.psCloud;
                case TBomParameterSource.psBOM: return TBomParameterSourceData.psBOM;
                default: return null;
            }
        }

        /// <summary>
        /// The same name-for-name mapping in reverse, written as a switch expression. An
        /// unrecognized stored value also returns null rather than throwing, so this conversion
        /// never fails on its own.
        /// </summary>
        public static TBomParameterSource? FromData(this TBomParameterSourceData data)
        {
            return data switch
            {
                TBomParameterSourceData.psSCH => TBomParameterSource.psSCH,
                TBomParameterSourceData.psPCB => TBomParameterSource.psPCB,
                TBomParameterSourceData.psDB => TBomParameterSource.psDB,
                TBomParameterSourceData.psVault => TBomParameterSource.psVault,
                TBomParameterSourceData.psManual => TBomParameterSource.psManual,
                TBomParameterSourceData.psDocument => TBomParameterSource.psDocument,
                TBomParameterSourceData.psCloud => TBomParameterSource.psCloud,
                TBomParameterSourceData.psBOM => TBomParameterSource.psBOM,
                _ => null,
            };
        }
    }

}
