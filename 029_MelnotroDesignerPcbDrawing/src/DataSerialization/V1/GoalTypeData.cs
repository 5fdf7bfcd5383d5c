using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// A GoalType is used for PCB editor's LayerManager.
    /// </summary>
    internal enum GoalTypeData
    {
        Dielectric = 0,

        Signal,

        /// <summary>
        /// for example: GND, VCC
        /// </summary>
        InternalPlane,

        PasteMask,

        KeepOut,

        SolderMask,

        /// <summary>
        /// Goal-type "Drill Drawing" is obsolete and should not be used anymore
        /// </summary>
        DrillGuide,

        Legend, // or Silkscreen

        /// <summary>
        ///  undefined
        /// </summary>
        Documentation,

        /// <summary>
        ///  undefined
        /// </summary>
        Coverlay,

        /// <summary>
        /// Conductive and NonConductive are aliases that share the numeric values of Signal and
        /// Dielectric, so a stored alias reads back as Signal or Dielectric and switch cases cannot
        /// list both names.
        /// </summary>
        Conductive = Signal,

        NonConductive = Dielectric,

        /// <summary>
        /// Other follows Coverlay and so takes the next number; inserting a member before it
        /// renumbers Other in stored data.
        /// </summary>
        Other = Coverlay + 1,
    }
}
