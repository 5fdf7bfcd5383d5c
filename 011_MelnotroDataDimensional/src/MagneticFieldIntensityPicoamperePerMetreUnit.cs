using CultureInfoONDAttributes_CultureInfo = System.Globalization.CultureInfo;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// An inner class for picoampere per metre unit.
    /// </summary>
    internal class MagneticFieldIntensityPicoamperePerMetreUnit : DimUnit
    {
        /// <summary>
        /// Immutable singleton instance.
        /// </summary>
        public static readonly MagneticFieldIntensityPicoamperePerMetreUnit Instance = new MagneticFieldIntensityPicoamperePerMetreUnit();

        /// <summary>
        /// Prevents a default instance of the <see cref="MagneticFieldIntensityPicoamperePerMetreUnit"/> class from being created.
        /// </summary>
        private MagneticFieldIntensityPicoamperePerMetreUnit()
        {
        }

        /// <summary>Gets the name of this unit.</summary>
        /// <value>The name of this unit.</value>
        public override string Name
        {
            get
            {
                // The resource key in GetDisplayDesignator carries this same Name between "Units_"
                // and "_DisplayDesignator", so a rename must change that key as well.
                return "PicoamperePerMetre";
            }
        }

        /// <summary>Gets the ID.</summary>
        /// <value>The identifier.</value>
        public override DimUnitId Id
        {
            get
            {
                // UnitId -12 is the power of ten of Scale (10^-12). It is the smallest magnetic
                // field unit shown here, and any other MagneticFieldIntensity unit given -12 would
                // share this Id.
                return new DimUnitId() { Dimension = global::Melnotro.Data.Dimensional.Dimension.MagneticFieldIntensity, UnitId = -12 };
            }
        }

        /// <summary>Gets the type of this unit.</summary>
        /// <value>The type of this unit.</value>
        public override global::System.Type ValueType
        {
            get
            {
                return typeof(MagneticFieldIntensityPicoamperePerMetreValue);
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
                return false;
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
                return "pA/m";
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
                return new string[] { "||pA/m", };
            }
        }

        /// <summary>Gets the unit on which this unit depends.</summary>
        /// <value>The unit on which this unit depends. It represents units of the dependency. It is <c>null</c> if this unit doesn't have any dependencies.</value>
        public override IDimUnit BaseUnit
        {
            get
            {
                // Conversion takes one step straight to the A/m singleton, whose own BaseUnit is
                // null, so the chain ends there.
                return global::Melnotro.Data.Dimensional.MagneticFieldIntensityAmperePerMetreUnit.Instance;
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
                // 1 pA/m is 10^-12 A/m, so 8 pA/m is 0.000000000008 A/m. The decimal literal holds
                // this exactly, with twelve fractional digits.
                return 0.000000000001M;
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
                // With a zero offset, 0 pA/m is 0 A/m, so conversion is a pure multiplication by
                // Scale.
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
                // 88 = 100 + (-12): the base A/m unit's 100 plus the UnitId exponent. It is the
                // lowest ordering among the magnetic field units shown.
                return 88;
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
                return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_PicoamperePerMetre_DisplayDesignator", global::Melnotro.Data.Dimensional.DimPreferences.ActualCurrentCulture);
            }

            // Any other culture is looked up under the same key as the null branch; only the
            // culture argument differs.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_PicoamperePerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
