using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class BoardCutoutExtensions
    {
        public static bool IsRouteToolPathCutout(this BoardCutout boardCutout)
        {
            // Comparison is culture-sensitive and case-sensitive. A null Designator throws.
            return boardCutout.Designator.StartsWith("Route Tool Path_");
        }

        /// <summary>
        /// The round hole an extruded cut's outer profile makes (the Fusion add-in reads extruded holes so): one circle,
        /// or two arcs closing onto each other, give the hole at its centre; any other profile gives null.
        /// </summary>
        public static BoardHole CreateHoleFromProfile(this GeometricShape[] profile)
        {
            var circle = profile?.Length == 1 ? profile[0] as CircleShape : null;
            if (circle == null && !ShapeUtils.TryConvertToCircle(profile, ref circle))
            {
                return null;
            }
            return new BoardHole
            {
                HoleType = HoleType.Round,
                Diameter = circle.Diameter,
                Size = new BoardPoint(circle.Diameter, circle.Diameter),
                Location = circle.Center,
            };
        }
    }
}
