using CultureInfoONDAttributes_CultureInfo = System.Globalization.CultureInfo;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// An inner class for ampere per metre unit.
    /// </summary>
    internal class MagneticFieldIntensityAmperePerMetreUnit : DimUnit
    {
        /// <summary>
        /// Immutable singleton instance.
        /// </summary>
        public static readonly MagneticFieldIntensityAmperePerMetreUnit Instance = new MagneticFieldIntensityAmperePerMetreUnit();

        /// <summary>
        /// Static initializers run in textual order, so Instance is constructed before this list is
        /// assigned. The private constructor must not read numeratorUnits or denominatorUnits, or
        /// it would see null.
        /// </summary>
        private static readonly global::System.Collections.Generic.IReadOnlyList<IDimUnit> numeratorUnits = new global::System.Collections.Generic.List<IDimUnit>()
        {
            // Reading ElectricCurrentAmpereUnit.Instance here runs that type's static
            // initialization during this type's own.
            global::Melnotro.Data.Dimensional.ElectricCurrentAmpereUnit.Instance
        };

        /// <summary>
        /// Metre is the only denominator, giving ampere over metre. The list is built once and
        /// shared by every caller.
        /// </summary>
        private static readonly global::System.Collections.Generic.IReadOnlyList<IDimUnit> denominatorUnits = new global::System.Collections.Generic.List<IDimUnit>()
        {
            global::Melnotro.Data.Dimensional.LengthMetreUnit.Instance
        };

        /// <summary>
        /// Prevents a default instance of the <see cref="MagneticFieldIntensityAmperePerMetreUnit"/> class from being created.
        /// </summary>
        private MagneticFieldIntensityAmperePerMetreUnit()
        {
        }

        /// <summary>Gets the name of this unit.</summary>
        /// <value>The name of this unit.</value>
        public override string Name
        {
            get
            {
                return "AmperePerMetre";
            }
        }

        /// <summary>Gets the ID.</summary>
        /// <value>The identifier.</value>
        public override DimUnitId Id
        {
            get
            {
                // UnitId 0 marks the base unit. The prefixed A/m units use their power of ten, -3
                // to -12, so 0 must stay free for this one.
                return new DimUnitId() { Dimension = global::Melnotro.Data.Dimensional.Dimension.MagneticFieldIntensity, UnitId = 0 };
            }
        }

        /// <summary>Gets the type of this unit.</summary>
        /// <value>The type of this unit.</value>
        public override global::System.Type ValueType
        {
            get
            {
                return typeof(MagneticFieldIntensityAmperePerMetreValue);
            }
        }

        /// <summary>Gets the unit system.</summary>
        /// <value>The system.</value>
        public override UnitSystem System
        {
            get
            {
                return UnitSystem.SI;
            }
        }

        /// <summary>Gets the dimension.</summary>
        /// <value>The dimension.</value>
        public override Dimension Dimension
        {
            get
            {
                return Melnotro.Data.Dimensional.Dimension.MagneticFieldIntensity;
            }
        }

        /// <summary>Gets a value indicating whether this unit is standard part of the system.</summary>
        /// <value><c>true</c> if the unit is standard part of the system; otherwise, <c>false</c>.</value>
        public override bool IsStandard
        {
            get
            {
                // This is the only unit in these files that reports true; every prefixed unit
                // reports false.
                return true;
            }
        }

        /// <summary>Gets the designator of this unit.</summary>
        /// <value>The designator.</value>
        public override string Designator
        {
            get
            {
                // GetDisplayDesignator returns this text unchanged for the invariant culture, so
                // this text and the pattern below must change together.
                return "A/m";
            }
        }

        /// <summary>Gets the designators regex patterns.</summary>
        /// <value>The designator, pattern.</value>
        public override string[] DesPatterns
        {
            get
            {
                // The array is new on each call, so a caller that edits it changes no other
                // caller's copy.
                return new string[] { "||A/m", };
            }
        }

        /// <summary>Gets the unit on which this unit depends.</summary>
        /// <value>The unit on which this unit depends. It represents units of the dependency. It is <c>null</c> if this unit doesn't have any dependencies.</value>
        public override IDimUnit BaseUnit
        {
            get
            {
                // Null marks this as the end of the conversion chain. The milli, micro, nano and
                // pico units all point here, and per the remarks below a null base implies Scale 1
                // and Offset 0.
                return null;
            }
        }

        /// <summary>Gets the numerator units of this unit.</summary>
        /// <value>The numerator units of this unit.</value>
        public override global::System.Collections.Generic.IReadOnlyList<IDimUnit> NumeratorUnits
        {
            get
            {
                // The same list instance is returned on every call, so no copy is made per access.
                return MagneticFieldIntensityAmperePerMetreUnit.numeratorUnits;
            }
        }

        /// <summary>Gets the denominator units of this unit.</summary>
        /// <value>The denominator units of this unit.</value>
        public override global::System.Collections.Generic.IReadOnlyList<IDimUnit> DenominatorUnits
        {
            get
            {
                // The same list instance is returned on every call.
                return MagneticFieldIntensityAmperePerMetreUnit.denominatorUnits;
            }
        }

        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        /// <value>The scale.</value>
        /// <remarks>
        /// The scale connects the unit to its BaseUnit. If the MillimetreUnit understands the CentimetreUnit as a base unit, the scale would be 100 (decimal). If the BaseUnit is null, the scale is 1.
        /// </remarks>
        public override decimal Scale
        {
            get
            {
                // This must stay 1 while BaseUnit is null, so that 1 A/m converts to 1 A/m.
                return 1.0M;
            }
        }

        /// <summary>
        /// Gets the offset.
        /// </summary>
        /// <value>The offset.</value>
        /// <remarks>
        /// The offset represents the difference between the 0 of this unit and the 0 of the unit on which this unit depends (BaseUnit). If the BaseUnit is null, the offset is 0.
        /// </remarks>
        public override decimal Offset
        {
            get
            {
                // Must stay 0 while BaseUnit is null.
                return 0.0M;
            }
        }

        /// <summary>
        /// Gets the default ordering.
        /// </summary>
        /// <value>The ordering.</value>
        public override int DefaultOrdering
        {
            get
            {
                // 100 is the anchor: each prefixed sibling uses 100 plus its UnitId, as with 97
                // for milli and 88 for pico.
                return 100;
            }
        }

        /// <summary>Gets the display designator.</summary>
        /// <param name="cultureInfo"><see cref="CultureInfoONDAttributes_CultureInfo"/> formating parameter. Use ImmutableCultureInfo.InvariantCulture to get default unit string. Null parameter takes current culture from DimPreferences.</param>
        /// <returns>The display designator.</returns>
        public override string GetDisplayDesignator(CultureInfoONDAttributes_CultureInfo cultureInfo = null)
        {
            // CultureInfo defines no == operator, so this compares references. Only the
            // InvariantCulture instance itself takes this branch; a separate invariant culture
            // object goes on to the resource lookup.
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
            {
                return this.Designator;
            }

            // Null reads DimPreferences.ActualCurrentCulture at call time, not
            // CultureInfo.CurrentCulture.
            if (cultureInfo == null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_AmperePerMetre_DisplayDesignator", global::Melnotro.Data.Dimensional.DimPreferences.ActualCurrentCulture);
            }

            // Any other culture is looked up under the same key as the null branch; only the
            // culture argument differs.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_AmperePerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
