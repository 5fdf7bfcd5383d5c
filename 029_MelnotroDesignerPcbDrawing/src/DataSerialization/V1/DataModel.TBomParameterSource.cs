/*
 * Lists eight public V1 parameter sources, from psSCH (0) to psBOM (7), numbered by declaration
 * order.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum TBomParameterSourceData
{
    psSCH,
    psPCB,
    psDB,
    psVault,
    psManual,
    psDocument,
    psCloud,
    psBOM
}
