using System.Globalization;
using System;
using System.Linq;
using System.Text;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a Velocity unit encapsulated in a platform agnostic fashion for use in Desktop and Web.
    /// </summary>
    internal class VelocityMilePerHourUnit : DimUnit
    {
        #region Dim Unit Structure Information
        /// <summary>
        /// Gets the immutable singleton instance of this VelocityMilePerHourUnit Unit
        /// </summary>
        public static readonly VelocityMilePerHourUnit Instance = new VelocityMilePerHourUnit();

        /// <summary>
        /// The constructor is private so that Instance stays the only object of this type. Code
        /// that compares units by reference depends on there being one instance.
        /// </summary>
        private VelocityMilePerHourUnit() : base()
        { }
        #endregion
        #region Standard Dim Unit information
        /// <summary>
        /// Gets the name of the unit, which is the display designator in english (invariant culture).
        /// </summary>
        public override string Name { get { return @"MilePerHour"; } }
        /// <summary>
        /// Gets a value that uniquely identifies the dimension and unit that this unit represents.
        /// </summary>
        public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.Velocity, UnitId = 102 };

        /// <summary>
        /// Gets the type that this unit is associated with and represents values for.
        /// </summary>
        public override Type ValueType => typeof(VelocityMilePerHourValue);
        /// <summary>
        /// Gets the unit system that this unit belongs to.
        /// </summary>
        public override UnitSystem System => UnitSystem.Imperial;
        /// <summary>
        /// Gets the dimension that this unit belongs to. The return value can be null until the units are configured using DimensionalUnitsConfiguration.Configure.
        /// </summary>
        public override Dimension Dimension => Dimension.Velocity;
        /// <summary>
        /// Gets a flag indicating whether this unit is the standard unit for the dimension. This is exactly one unit per dimension.
        /// </summary>
        public override bool IsStandard => false;
        #endregion
        #region Scale Information
        /// <summary>
        /// The different designators that can map to this unit when converting from string to value. One of these designators is designated the unit's actual designator.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||mph" };
        /// <summary>
        /// Gets the designator to display for this unit.
        /// </summary>
        public override string Designator => @"mph";
        /// <summary>
        /// Gets a culture-specific symbol that can be used when displaying this unit.
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
          // CultureInfo does not overload ==, so this is a reference check. Only the shared
          // CultureInfo.InvariantCulture object returns the fixed "mph". A separately built
          // invariant culture falls through to the resource lookup below.
          if (cultureInfo == CultureInfo.InvariantCulture) { return Designator; }
          // A null culture means the caller wants the library-wide preference, so
          // DimPreferences.ActualCurrentCulture is used rather than the thread's current culture.
          if (cultureInfo == null) { return ResourceManager.GetString("DimensionalUnits_Dimensions_Velocity_Units_MilePerHour_DisplayDesignator", DimPreferences.ActualCurrentCulture); }
          // Any other culture looks up the localized symbol under the same key. Unlike the other
          // velocity units here, this unit scales from km/h rather than m/s, so 1 mph = 1.609344
          // km/h. Reaching m/s therefore takes two steps through the base-unit chain.
          return ResourceManager.GetString("DimensionalUnits_Dimensions_Velocity_Units_MilePerHour_DisplayDesignator", cultureInfo);
        }
        /// <summary>
        /// Gets the unit whose Scale and Offset values are relative to for this unit. 
        /// </summary>
        public override IDimUnit BaseUnit => VelocityKilometrePerHourUnit.Instance;
        /// <summary>
        ///  Two units are related by the formula: Value(?units) = Magnitude(?units) * ( (BaseUnit.Value(?) * Scale) + Offset). This value is the Scale, if Offset is 0.
        /// </summary>
        public override decimal Scale => 1.609344m;
        /// <summary>
        ///  Two units are related by the formula: Value(?units) = Magnitude(?units) * ( (BaseUnit.Value(?) * Scale) + Offset). This value is the Offset, if Scale is 1.
        /// </summary>
        public override decimal Offset => 0.0m;
        #endregion
        #region Suggestion and Recommendation Information
        /// <summary>
        /// Gets a value indicating whether the UI interface should NOT suggest this unit for alternative units.
        /// </summary>
        public override bool DoNotSuggest => true;
        /// <summary>
        /// Gets a value indicating whether an attempt should be made to compute automatically compute this unit for display in settings where the value is already known.
        /// </summary>
        public override bool DoNotAutoselect => true;
        /// <summary>
        /// A measure of the order in which it makes sense to order units for display and other purposes.
        /// </summary>
        public override int DefaultOrdering => 3;
        #endregion
    }
}
