/*
 * Describes the microinch as a non-standard Imperial length unit with scale 1e-6 against the inch
 * and no offset, hidden from suggestion and automatic selection. Through the inch and centimetre
 * its factor to the metre is 1e-6 × 2.54 × 1e-2 = 2.54e-8, three BaseUnit links away.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// UnitId 99 sits just below the mil's 100; DefaultOrdering is 199.
    /// </summary>
    internal class LengthMicroinchUnit : DimUnit
    {
        /// <summary>
        /// The sole instance; the constructor is private.
        /// </summary>
        public static readonly LengthMicroinchUnit Instance = new LengthMicroinchUnit();

        private LengthMicroinchUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Microinch";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 99
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthMicroinchValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.Imperial;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "uin";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||uin" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthInchUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e-6m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotSuggest => true;
        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 199;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // A reference match against CultureInfo.InvariantCulture returns "uin" untranslated;
            // null resolves through DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Microinch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Other cultures are handed to the resource lookup unchanged.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Microinch_DisplayDesignator", cultureInfo);
        }
    }
}
