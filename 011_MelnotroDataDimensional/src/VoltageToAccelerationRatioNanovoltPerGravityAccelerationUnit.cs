// Comments and documentation in this class are auto-generated. Any changes made 
// directly to this class are highly likely to be overwritten. Ensure to make any 
// applicable changes to the definition file instead, and then re-generate the source code.
using System;
using System.Diagnostics.CodeAnalysis;
using Melnotro.Data.Dimensional;
using System.Globalization;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    ///   <para>Units of NanovoltPerGravityAcceleration.</para>
    /// </summary>
    [SuppressMessage("Style", "IDE1006: Naming Styles", Justification = "Generated code.")]
    internal class VoltageToAccelerationRatioNanovoltPerGravityAccelerationUnit : DimUnit
    {
        /// <summary>
        /// Private so that the static Instance field stays the only object of this class, and code
        /// elsewhere can compare units by reference.
        /// </summary>
        private VoltageToAccelerationRatioNanovoltPerGravityAccelerationUnit() : base()
        {
        }

        /// <summary>
        /// <para>Gets a short, unambiguous name of this unit, for serialization purposes.</para>
        /// </summary>
        /// <value>
        /// <para>NanovoltPerGravityAcceleration</para>
        /// </value>
        public override string Name
        {
            // This is the serialization key, and renaming it would break values that were stored
            // under the old name.
            get => "NanovoltPerGravityAcceleration";
        }

        /// <summary>
        /// <para>Gets the ID of this unit.</para>
        /// </summary>
        /// <value>
        /// <para>Ordinal 91 in Dimension of VoltageToAccelerationRatio.</para>
        /// </value>
        public override DimUnitId Id
        {
            // A new struct or object is built on each read, so equality between IDs has to come
            // from their fields. The pair of dimension and ordinal 91 must not be reused by
            // another unit in this dimension.
            get => new DimUnitId
            {
                Dimension = Dimension.VoltageToAccelerationRatio,
                UnitId = 91
            };
        }

        /// <summary>
        /// <para>Gets the type of the value represented in this unit, where the value is expected to be of type double.</para>
        /// </summary>
        /// <value>
        /// <para>VoltageToAccelerationRatioNanovoltPerGravityAccelerationValue</para>
        /// </value>
        public override Type ValueType
        {
            get => typeof(VoltageToAccelerationRatioNanovoltPerGravityAccelerationValue);
        }

        /// <summary>
        /// <para>Gets the <see cref="UnitSystem"/>.</para>
        /// </summary>
        /// <value>
        /// <para>SI</para>
        /// </value>
        public override UnitSystem System
        {
            get => UnitSystem.SI;
        }

        /// <summary>
        /// <para>Gets the dimension this unit belongs to.</para>
        /// </summary>
        /// <value>
        /// <para>VoltageToAccelerationRatio</para>
        /// </value>
        public override Dimension Dimension
        {
            get => Dimension.VoltageToAccelerationRatio;
        }

        /// <summary>
        /// <para>Gets a value indicating whether this is a standard unit.</para>
        /// </summary>
        /// <value>
        /// <para>False</para>
        /// </value>
        public override bool IsStandard
        {
            get => false;
        }

        /// <summary>
        /// <para>Gets the designator or symbol of this unit in its <see cref="System">unit system</see>.</para>
        /// </summary>
        /// <value>
        /// <para>nV/g</para>
        /// </value>
        /// <remarks>
        ///   <para>pattern: '||nV/g'</para>
        /// </remarks>
        public override string Designator
        {
            get => "nV/g";
        }

        /// <summary>
        /// <para>Gets an array of patterns that the designator of a unit could typically be parsed from. Each pattern has at most two alphabetical character tokens.</para>
        /// </summary>
        /// <value>
        /// <para>nV/g</para>
        /// </value>
        public override string[] DesPatterns
        {
            // The single pattern here maps onto the same text as Designator, so parsing accepts
            // only "nV/g" for this unit.
            get => new string[]{ "||nV/g" };
        }

        /// <summary>
        /// <para>Gets the underlying unit of this unit.</para>
        /// </summary>
        /// <value>
        /// <para>V/g</para>
        /// </value>
        public override IDimUnit BaseUnit
        {
            // Scale and Offset are both expressed against this V/g instance, so changing the base
            // unit also changes their meaning.
            get => VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance;
        }

        /// <summary>
        /// <para>Gets the scaling factor of multiplication for the underlying unit to get this unit.</para>
        /// </summary>
        /// <value>
        /// <para>1E-09</para>
        /// </value>
        public override decimal Scale
        {
            // This is the factor that turns one V/g into this unit's terms, so 1 nV/g equals 1E-09
            // V/g. For example, 2.5 V/g corresponds to 2.5E9 nV/g. It is kept as a decimal so that
            // the power of ten stays exact.
            get => 1E-09M;
        }

        /// <summary>
        /// <para>Gets the offset for a quantity in the underlying unit to get a quantity in this unit, after the scaling with <see cref="Scale"/>.</para>
        /// </summary>
        /// <value>
        /// <para>0</para>
        /// </value>
        /// <remarks>
        ///   <para>That is, offset = quantity - scale * underlyingQuantity. It does not form part of a scale factor, nor is it part of a ratio for this unit and the underlying one.</para>
        /// </remarks>
        public override decimal Offset
        {
            // A zero offset makes the conversion a pure ratio, so zero in this unit is also zero
            // in V/g.
            get => 0.0M;
        }

        /// <summary>
        /// <para>Gets the ordering of this unit in UI lists.</para>
        /// </summary>
        /// <value>
        /// <para>191</para>
        /// </value>
        public override int DefaultOrdering
        {
            // The nano unit is placed at 191, after the pico unit at 188, so these two sort in
            // list order by this number rather than by ID.
            get => 191;
        }

        /// <summary>
        /// <para>Gets the display designator of the unit in this unit system, for a given culture (or all cultures, if no culture is specified).</para>
        /// </summary>
        /// <param name="cultureInfo">
        /// <para>The culture for which the display designator is returned, or null to refer to all cultures.</para>
        /// </param>
        /// <returns>
        /// <para>nV/g</para>
        /// </returns>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // An InvariantCulture argument returns the fixed Designator and skips the resource
            // lookup. A null argument resolves through DimPreferences.ActualCurrentCulture rather
            // than the thread culture. Any other culture is passed straight to the resource
            // manager.
            return object.ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture) ? this.Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_NanovoltPerGravityAcceleration_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_NanovoltPerGravityAcceleration_DisplayDesignator", cultureInfo))
            ;
        }

        /// <summary>
        /// <para>Gets the only instance of this class.</para>
        /// </summary>
        public static readonly VoltageToAccelerationRatioNanovoltPerGravityAccelerationUnit Instance = new VoltageToAccelerationRatioNanovoltPerGravityAccelerationUnit();

    }
}
