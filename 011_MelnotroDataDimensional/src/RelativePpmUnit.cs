/*
 * Describes the Ppm unit as a non-standard SI unit of the relative dimension with scale 1e-6
 * against RelativeNormalizedUnit and no offset, so its factor is 1e-4 of the percent's 1e-2.
 * Automatic selection is turned off through DoNotAutoselect, while suggestion is left at its
 * inherited setting.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Id is Relative with UnitId 2; DefaultOrdering 102 follows percent's 101.
    /// </summary>
    internal class RelativePpmUnit : DimUnit
    {
        /// <summary>
        /// The only instance of this unit; the constructor is private.
        /// </summary>
        public static readonly RelativePpmUnit Instance = new RelativePpmUnit();

        private RelativePpmUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Ppm";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Relative,
            UnitId = 2
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(RelativePpmValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Relative;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "ppm";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||ppm" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => RelativeNormalizedUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e-6m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 102;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture object, tested by reference, gets "ppm" unlocalized; null
            // resolves through DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Relative_Units_Ppm_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Any other culture is used as passed for the resource lookup.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Relative_Units_Ppm_DisplayDesignator", cultureInfo);
        }
    }
}
