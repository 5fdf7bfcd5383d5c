/*
 * Describes the mil as a non-standard Imperial length unit defined as 1e-3 of the inch with no
 * offset. Following BaseUnit through the inch and centimetre gives 1e-3 × 2.54 × 1e-2 = 2.54e-5
 * per mil against the metre.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Neither DoNotSuggest nor DoNotAutoselect is overridden; UnitId is 100 and DefaultOrdering 3,
    /// next to the metre's 2 and the inch's 4.
    /// </summary>
    internal class LengthMilUnit : DimUnit
    {
        /// <summary>
        /// Only instance of the class; the private constructor blocks others.
        /// </summary>
        public static readonly LengthMilUnit Instance = new LengthMilUnit();

        private LengthMilUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Mil";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 100
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthMilValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.Imperial;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "mil";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||mil" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthInchUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e-3m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override int DefaultOrdering => 3;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture object, matched by reference, returns "mil" directly; null
            // resolves through DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Mil_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Any other culture is used as passed.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Mil_DisplayDesignator", cultureInfo);
        }
    }
}
