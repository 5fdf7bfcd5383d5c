/*
 * Describes the mile as an Imperial length unit tied directly to the metre with scale 1.609344e3,
 * that is 1609.344, and no offset. Its single instance is flagged by DoNotSuggest and
 * DoNotAutoselect, and its designator is localized per culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// UnitId 103 follows the foot's 102; DefaultOrdering 203 likewise follows the foot's 202.
    /// </summary>
    internal class LengthMileUnit : DimUnit
    {
        /// <summary>
        /// The shared instance; the private constructor prevents others.
        /// </summary>
        public static readonly LengthMileUnit Instance = new LengthMileUnit();

        private LengthMileUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Mile";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 103
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthMileValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.Imperial;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "mi";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||mi" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthMetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1.609344e3m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotSuggest => true;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 203;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Comparison is by reference, so an invariant culture that is another object skips
            // this "mi" branch and is looked up in resources; null uses
            // DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Mile_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Other cultures read the same key in the culture given.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Mile_DisplayDesignator", cultureInfo);
        }
    }
}
