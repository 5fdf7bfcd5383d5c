/*
 * Identifies a unit as a pair of a Dimension and an integer unit number within that dimension, so
 * the same number in two dimensions names two different units. Each unit enum converts implicitly
 * into an id by pairing the enum's integer value with its dimension. Equality and hashing use only
 * these two fields. Parse and ToString share a text form, "Dimension" or "Dimension:designator",
 * and both resolve the designator through DimUnitRepository, so they only work for units
 * registered there.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// This structure identifies a physical unit of a physical dimension.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    public struct DimUnitId : IEquatable<DimUnitId>
    {
        #region Operators

        /// <summary>
        /// Check equality of two unit id's.
        /// </summary>
        /// <param name="left">The first unit id</param>
        /// <param name="right">The second unit id</param>
        /// <returns>True, if they are the same.</returns>
        public static bool operator ==(DimUnitId left, DimUnitId right)
        {
            // Uses the typed Equals, so no boxing happens and two ids are equal exactly when both
            // Dimension and UnitId match.
            return left.Equals(right);
        }

        /// <summary>
        /// Check inequality of two unit id's.
        /// </summary>
        /// <param name="left">The first unit id</param>
        /// <param name="right">The second unit id</param>
        /// <returns>True, if they are different.</returns>
        public static bool operator !=(DimUnitId left, DimUnitId right)
        {
            return !(left == right);
        }

        #endregion Operators

        #region Statics

        /// <summary>
        /// Reads the text form written by ToString; a null string throws when Split is called on
        /// it.
        /// </summary>
        public static DimUnitId Parse(string s)
        {
            // Only the first two pieces are used, so "Length:m:x" resolves the same as "Length:m",
            // and text with no colon yields a single piece.
            string[] parts = s.Split(new char[] { ':' }, StringSplitOptions.None);
            // Enum.Parse is case-sensitive here, accepts a numeric string as well as a member
            // name, and throws if the first piece matches neither.
            Dimension dim = (Dimension)Enum.Parse(typeof(Dimension), parts[0]);
            // With no colon the designator is the empty string, so a bare "Length" resolves to the
            // unit of that dimension whose designator is empty, if one exists.
            string part1 = parts.Length > 1 ? parts[1] : string.Empty;
            // First throws InvalidOperationException when no unit of the dimension has that
            // designator; when several match, the first in the repository's order wins.
            return DimUnitRepository.UnitsByDimension[dim].First(x => x.Designator == part1).Id;
        }

        #endregion Statics

        #region Properties

        /// <summary>
        /// Serialized with UnitId as the data contract; a default-constructed id has the enum's
        /// zero value and UnitId 0.
        /// </summary>
        [DataMember]
        public Dimension Dimension { get; set; }

        /// <summary>
        /// The integer value of the dimension-specific unit enum, set by the conversions below.
        /// </summary>
        [DataMember]
        public int UnitId { get; set; }

        #endregion Properties

        /// <summary>
        /// Produces the form that Parse reads back, looking the designator up in the repository by
        /// this id.
        /// </summary>
        public override string ToString()
        {
            string unitDesignator = null;
            if (DimUnitRepository.Units.TryGetValue(this, out var unit))
            {
                unitDesignator = unit.Designator;
            }
            // Falls back to the bare dimension name when the id is not registered or its
            // designator is empty. In that case UnitId is dropped from the text, so parsing it
            // back can yield a different unit or throw.
            return string.IsNullOrEmpty(unitDesignator) ? $"{Dimension}" : $"{Dimension}:{unitDesignator}";
        }

        /// <summary>
        /// Only a boxed DimUnitId compares equal. A boxed unit enum such as LengthUnit returns
        /// false, because the implicit conversions are not applied to an object argument.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DimUnitId)
            {
                var id = (DimUnitId)obj;
                return this.Equals(id);
            }
            return false;
        }

        /// <summary>
        /// Collisions are harmless because Equals still compares both fields; ids that differ in
        /// both fields can share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Dimension.GetHashCode() ^ UnitId.GetHashCode();
        }

        #region IEquatable

        public bool Equals(DimUnitId other)
        {
            // Both fields must match, so ids with the same UnitId in two dimensions stay distinct.
            return Dimension == other.Dimension && UnitId == other.UnitId;
        }

        #endregion IEquatable

        #region Conversions

        /// <summary>
        /// Every conversion follows the same pattern: the enum's underlying integer becomes UnitId
        /// and the target dimension is fixed by the enum type. A repository lookup only finds the
        /// unit if its registered Id was built the same way.
        /// </summary>
        public static implicit operator DimUnitId(DimensionlessUnit unit) => new DimUnitId { Dimension = Dimension.Dimensionless, UnitId = (int)unit };

        public static implicit operator DimUnitId(RelativeUnit unit) => new DimUnitId { Dimension = Dimension.Relative, UnitId = (int)unit };

        public static implicit operator DimUnitId(LengthUnit unit) => new DimUnitId { Dimension = Dimension.Length, UnitId = (int)unit };

        public static implicit operator DimUnitId(SquareUnit unit) => new DimUnitId { Dimension = Dimension.Square, UnitId = (int)unit };

        public static implicit operator DimUnitId(VolumeUnit unit) => new DimUnitId { Dimension = Dimension.Volume, UnitId = (int)unit };

        public static implicit operator DimUnitId(MassUnit unit) => new DimUnitId { Dimension = Dimension.Mass, UnitId = (int)unit };

        public static implicit operator DimUnitId(TimeUnit unit) => new DimUnitId { Dimension = Dimension.Time, UnitId = (int)unit };

        public static implicit operator DimUnitId(TemperatureUnit unit) => new DimUnitId { Dimension = Dimension.Temperature, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricCurrentUnit unit) => new DimUnitId { Dimension = Dimension.ElectricCurrent, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricVoltageUnit unit) => new DimUnitId { Dimension = Dimension.ElectricVoltage, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricResistanceUnit unit) => new DimUnitId { Dimension = Dimension.ElectricResistance, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricCapacitanceUnit unit) => new DimUnitId { Dimension = Dimension.ElectricCapacitance, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricInductanceUnit unit) => new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = (int)unit };

        public static implicit operator DimUnitId(PowerUnit unit) => new DimUnitId { Dimension = Dimension.Power, UnitId = (int)unit };

        public static implicit operator DimUnitId(EnergyUnit unit) => new DimUnitId { Dimension = Dimension.Energy, UnitId = (int)unit };

        public static implicit operator DimUnitId(DecibelUnit unit) => new DimUnitId { Dimension = Dimension.Decibel, UnitId = (int)unit };

        public static implicit operator DimUnitId(ThermodynamicTemperatureUnit unit) => new DimUnitId { Dimension = Dimension.ThermodynamicTemperature, UnitId = (int)unit };

        public static implicit operator DimUnitId(AmountOfSubstanceUnit unit) => new DimUnitId { Dimension = Dimension.AmountOfSubstance, UnitId = (int)unit };

        public static implicit operator DimUnitId(LuminousIntensityUnit unit) => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = (int)unit };

        /// <summary>
        /// The angle and solid angle enums map to their own dimensions, so their values never
        /// compare equal to each other.
        /// </summary>
        public static implicit operator DimUnitId(AngleUnit unit) => new DimUnitId { Dimension = Dimension.Angle, UnitId = (int)unit };

        public static implicit operator DimUnitId(SolidAngleUnit unit) => new DimUnitId { Dimension = Dimension.SolidAngle, UnitId = (int)unit };

        public static implicit operator DimUnitId(FrequencyUnit unit) => new DimUnitId { Dimension = Dimension.Frequency, UnitId = (int)unit };

        public static implicit operator DimUnitId(ForceUnit unit) => new DimUnitId { Dimension = Dimension.Force, UnitId = (int)unit };

        public static implicit operator DimUnitId(PressureUnit unit) => new DimUnitId { Dimension = Dimension.Pressure, UnitId = (int)unit };

        public static implicit operator DimUnitId(LuminousFluxUnit unit) => new DimUnitId { Dimension = Dimension.LuminousFlux, UnitId = (int)unit };

        public static implicit operator DimUnitId(IlluminanceUnit unit) => new DimUnitId { Dimension = Dimension.Illuminance, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricChargeUnit unit) => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricConductanceUnit unit) => new DimUnitId { Dimension = Dimension.ElectricConductance, UnitId = (int)unit };

        public static implicit operator DimUnitId(MagneticFluxUnit unit) => new DimUnitId { Dimension = Dimension.MagneticFlux, UnitId = (int)unit };

        public static implicit operator DimUnitId(MagneticInductionUnit unit) => new DimUnitId { Dimension = Dimension.MagneticInduction, UnitId = (int)unit };

        public static implicit operator DimUnitId(VelocityUnit unit) => new DimUnitId { Dimension = Dimension.Velocity, UnitId = (int)unit };

        public static implicit operator DimUnitId(AngularVelocityUnit unit) => new DimUnitId { Dimension = Dimension.AngularVelocity, UnitId = (int)unit };

        public static implicit operator DimUnitId(AccelerationUnit unit) => new DimUnitId { Dimension = Dimension.Acceleration, UnitId = (int)unit };

        /// <summary>
        /// The compound and per-unit-length dimensions below convert exactly like the base ones;
        /// only the Dimension member differs.
        /// </summary>
        public static implicit operator DimUnitId(PropagationDelayUnit unit) => new DimUnitId { Dimension = Dimension.PropagationDelay, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricResistancePerUnitLengthUnit unit) => new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricCapacitancePerUnitLengthUnit unit) => new DimUnitId { Dimension = Dimension.ElectricCapacitancePerUnitLength, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricInductancePerUnitLengthUnit unit) => new DimUnitId { Dimension = Dimension.ElectricInductancePerUnitLength, UnitId = (int)unit };

        public static implicit operator DimUnitId(DensityUnit unit) => new DimUnitId { Dimension = Dimension.Density, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricFieldIntensityUnit unit) => new DimUnitId { Dimension = Dimension.ElectricFieldIntensity, UnitId = (int)unit };

        public static implicit operator DimUnitId(MagneticFieldIntensityUnit unit) => new DimUnitId { Dimension = Dimension.MagneticFieldIntensity, UnitId = (int)unit };

        public static implicit operator DimUnitId(DielectricStrengthUnit unit) => new DimUnitId { Dimension = Dimension.DielectricStrength, UnitId = (int)unit };

        public static implicit operator DimUnitId(ElectricalResistivityUnit unit) => new DimUnitId { Dimension = Dimension.ElectricalResistivity, UnitId = (int)unit };

        public static implicit operator DimUnitId(BatteryCapacityUnit unit) => new DimUnitId { Dimension = Dimension.BatteryCapacity, UnitId = (int)unit };

        public static implicit operator DimUnitId(ThermalResistanceUnit unit) => new DimUnitId { Dimension = Dimension.ThermalResistance, UnitId = (int)unit };

        /// <summary>
        /// The wire gauge enum converts like every other; its integer value becomes UnitId without
        /// any change.
        /// </summary>
        public static implicit operator DimUnitId(AmericanWireGaugeUnit unit) => new DimUnitId { Dimension = Dimension.AmericanWireGauge, UnitId = (int)unit };

        public static implicit operator DimUnitId(LuminanceUnit unit) => new DimUnitId { Dimension = Dimension.Luminance, UnitId = (int)unit };

        public static implicit operator DimUnitId(DecibelVoltUnit unit) => new DimUnitId { Dimension = Dimension.DecibelVolt, UnitId = (int)unit };

        public static implicit operator DimUnitId(DecibelAmpereUnit unit) => new DimUnitId { Dimension = Dimension.DecibelAmpere, UnitId = (int)unit };

        public static implicit operator DimUnitId(DecibelWattUnit unit) => new DimUnitId { Dimension = Dimension.DecibelWatt, UnitId = (int)unit };

        public static implicit operator DimUnitId(GravitationalForceUnit unit) => new DimUnitId { Dimension = Dimension.GravitationalForce, UnitId = (int)unit };

        public static implicit operator DimUnitId(NoiseVoltageDensityUnit unit) => new DimUnitId { Dimension = Dimension.NoiseVoltageDensity, UnitId = (int)unit };

        public static implicit operator DimUnitId(NoiseCurrentDensityUnit unit) => new DimUnitId { Dimension = Dimension.NoiseCurrentDensity, UnitId = (int)unit };

        public static implicit operator DimUnitId(TemperatureCoefficientUnit unit) => new DimUnitId { Dimension = Dimension.TemperatureCoefficient, UnitId = (int)unit };

        public static implicit operator DimUnitId(RotationalSpeedUnit unit) => new DimUnitId { Dimension = Dimension.RotationalSpeed, UnitId = (int)unit };

        public static implicit operator DimUnitId(VoltageSlewRateUnit unit) => new DimUnitId { Dimension = Dimension.VoltageSlewRate, UnitId = (int)unit };

        public static implicit operator DimUnitId(CurrentSlewRateUnit unit) => new DimUnitId { Dimension = Dimension.CurrentSlewRate, UnitId = (int)unit };

        public static implicit operator DimUnitId(ThermalConductivityUnit unit) => new DimUnitId { Dimension = Dimension.ThermalConductivity, UnitId = (int)unit };

        public static implicit operator DimUnitId(DataTransferRateUnit unit) => new DimUnitId { Dimension = Dimension.DataTransferRate, UnitId = (int)unit };

        public static implicit operator DimUnitId(SymbolDataTransferRateUnit unit) => new DimUnitId { Dimension = Dimension.SymbolDataTransferRate, UnitId = (int)unit };

        public static implicit operator DimUnitId(SamplingRateUnit unit) => new DimUnitId { Dimension = Dimension.SamplingRate, UnitId = (int)unit };

        public static implicit operator DimUnitId(MemoryCapacityUnit unit) => new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = (int)unit };

        public static implicit operator DimUnitId(VoltageToCurrentRatioUnit unit) => new DimUnitId { Dimension = Dimension.VoltageToCurrentRatio, UnitId = (int)unit };

        /// <summary>
        /// A new unit enum needs its own conversion here as well as a matching Dimension member, or
        /// it cannot be turned into an id implicitly.
        /// </summary>
        public static implicit operator DimUnitId(VoltageToAccelerationRatioUnit unit) => new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = (int)unit };

        #endregion Conversions
    }
}
