/*
 * Converts a drill table view's plated filter to and from PlatedNonPlatedData, matching Plated and
 * NonPlated by name.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using View = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public enum PlatedNonPlatedData
    {
        Plated,
        NonPlated,
        All,
    }

    public static class PlatedNonPlatedDataExtensions
    {
        /// <summary>
        /// Only Plated and NonPlated are matched. Every other value, including All and any
        /// out-of-range number, is written as All, so this method never throws.
        /// </summary>
        public static PlatedNonPlatedData ToData(this View.PlatedNonPlated obj)
        {
            switch (obj)
            {
                case View.PlatedNonPlated.Plated: return PlatedNonPlatedData.Plated;
                case View.PlatedNonPlated.NonPlated: return PlatedNonPlatedData.NonPlated;
                default: return PlatedNonPlatedData.All;
            }
        }

        /// <summary>
        /// Same fallback on load: anything that is not Plated or NonPlated becomes All.
        /// </summary>
        public static View.PlatedNonPlated ToObject(this PlatedNonPlatedData data)
        {
            switch (data)
            {
                case PlatedNonPlatedData.Plated: return View.PlatedNonPlated.Plated;
                case PlatedNonPlatedData.NonPlated: return View.PlatedNonPlated.NonPlated;
                default: return View.PlatedNonPlated.All;
            }
        }
    }
}
