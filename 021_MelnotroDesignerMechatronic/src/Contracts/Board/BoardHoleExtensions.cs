using System;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class BoardHoleExtensions
    {
        /// <summary>
        /// Half section of a counter hole for a revolve about its axis (CopperLayersWorkshop builds the plating of
        /// counterbored and countersunk holes from it): a closed outline with X across the board, from the hole's
        /// centre out to its radii, and Y along the thickness, from the board bottom to its top. A countersink's cone
        /// height follows from its angle.
        /// </summary>
        public static PolylineShape GetProfileForRevolve(this BoardHole hole, int boardThickness, int boardBottom)
        {
            int cx = hole.Location.X;
            int r = hole.Diameter / 2;
            int counterR = hole.CounterSize / 2;
            int bottom = boardBottom;
            int top = boardBottom + boardThickness;
            int counterHeight = hole.HasCounterbore
                ? hole.CounterDepth
                : (int)Math.Round((counterR - r) / Math.Tan(hole.CounterAngle / 2 * Math.PI / 180));
            var points = new List<BoardPoint> { new BoardPoint(cx, bottom, 0) };
            if (hole.IsOnTop)
            {
                int step = top - counterHeight;
                points.Add(new BoardPoint(cx + r, bottom, 0));
                points.Add(new BoardPoint(cx + r, step, 0));
                if (hole.HasCounterbore)
                {
                    points.Add(new BoardPoint(cx + counterR, step, 0));
                }
                points.Add(new BoardPoint(cx + counterR, top, 0));
            }
            else
            {
                int step = bottom + counterHeight;
                points.Add(new BoardPoint(cx + counterR, bottom, 0));
                if (hole.HasCounterbore)
                {
                    points.Add(new BoardPoint(cx + counterR, step, 0));
                }
                points.Add(new BoardPoint(cx + r, step, 0));
                points.Add(new BoardPoint(cx + r, top, 0));
            }
            points.Add(new BoardPoint(cx, top, 0));
            points.Add(new BoardPoint(cx, bottom, 0));
            return new PolylineShape { Points = points.ToArray() };
        }
    }
}
