using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Force
    {
        /// <summary>
        /// <see cref="ForceUnit.Newton"/>
        /// </summary>
        public static readonly ForceValue Newton = new(1.0, ForceUnit.Newton);

        /// <summary>
        /// <see cref="ForceUnit.Millinewton"/>
        /// </summary>
        public static readonly ForceValue Millinewton = new(1.0, ForceUnit.Millinewton);

        /// <summary>
        /// <see cref="ForceUnit.Micronewton"/>
        /// </summary>
        public static readonly ForceValue Micronewton = new(1.0, ForceUnit.Micronewton);

        /// <summary>
        /// <see cref="ForceUnit.Nanonewton"/>
        /// </summary>
        public static readonly ForceValue Nanonewton = new(1.0, ForceUnit.Nanonewton);

        /// <summary>
        /// <see cref="ForceUnit.Piconewton"/>
        /// </summary>
        public static readonly ForceValue Piconewton = new(1.0, ForceUnit.Piconewton);

        /// <summary>
        /// <see cref="ForceUnit.Femtonewton"/>
        /// </summary>
        public static readonly ForceValue Femtonewton = new(1.0, ForceUnit.Femtonewton);

        /// <summary>
        /// <see cref="ForceUnit.Kilonewton"/>
        /// </summary>
        public static readonly ForceValue Kilonewton = new(1.0, ForceUnit.Kilonewton);

        /// <summary>
        /// <see cref="ForceUnit.Meganewton"/>
        /// </summary>
        public static readonly ForceValue Meganewton = new(1.0, ForceUnit.Meganewton);

        /// <summary>
        /// <see cref="ForceUnit.Giganewton"/>
        /// </summary>
        public static readonly ForceValue Giganewton = new(1.0, ForceUnit.Giganewton);

        /// <summary>
        /// <see cref="ForceUnit.Teranewton"/>
        /// </summary>
        public static readonly ForceValue Teranewton = new(1.0, ForceUnit.Teranewton);
    }
}
