/*
 * Persists which board side a drill view shows, Top or Bottom, and converts it to and from
 * ViewSide by name.
 */
using System;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal enum ViewSideData
    {
        Top,
        Bottom,
    }

    internal static class ViewSideDataExtensions
    {
        /// <summary>
        /// Any other ViewSide throws NotSupportedException, so no side is assumed.
        /// </summary>
        public static ViewSideData ToData(this ViewSide obj)
        {
            switch (obj)
            {
                case ViewSide.Top: return ViewSideData.Top;
                case ViewSide.Bottom: return ViewSideData.Bottom;
                default: throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Loading an unknown number throws the same way.
        /// </summary>
        public static ViewSide ToObject(this ViewSideData obj)
        {
            switch (obj)
            {
                case ViewSideData.Top: return ViewSide.Top;
                case ViewSideData.Bottom: return ViewSide.Bottom;
                default: throw new NotSupportedException();
            }
        }
    }
}
