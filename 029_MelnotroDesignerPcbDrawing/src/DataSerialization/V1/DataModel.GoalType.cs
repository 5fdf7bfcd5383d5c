/*
 * Lists eleven V1 goal kinds, from Dielectric (0) to Other (10), numbered by declaration order.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum GoalTypeData
{
    Dielectric,
    Signal,
    InternalPlane,
    PasteMask,
    KeepOut,
    SolderMask,
    DrillGuide,
    Legend,
    Documentation,
    Coverlay,
    Other
}
