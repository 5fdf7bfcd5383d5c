/*
 * Describes the centimetre as a non-standard SI length unit defined against the metre with scale
 * 1e-2 and no offset. Its single instance supplies the metadata that DimUnit consumers read,
 * including the flag that keeps it out of automatic selection. It also resolves its display
 * designator from localized resources per culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Id is Length with UnitId -2, one step below the decimetre's -1 and two below the metre's 0;
    /// DoNotAutoselect is overridden to true while DoNotSuggest is not overridden.
    /// </summary>
    internal class LengthCentimetreUnit : DimUnit
    {
        /// <summary>
        /// Shared instance; LengthInchUnit names it as its base unit.
        /// </summary>
        public static readonly LengthCentimetreUnit Instance = new LengthCentimetreUnit();

        private LengthCentimetreUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Centimetre";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = -2
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthCentimetreValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "cm";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||cm" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthMetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e-2m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;
        /// <inheritdoc/>
        public override int DefaultOrdering => 98;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Identity test: only the CultureInfo.InvariantCulture object returns the raw "cm"
            // designator.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Centimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Other explicit cultures use the resource key that the null branch looks up in
            // DimPreferences.ActualCurrentCulture.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Centimetre_DisplayDesignator", cultureInfo);
        }
    }
}
