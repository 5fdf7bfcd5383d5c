using System.Globalization;
using System;
using System.Collections.Generic;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a AngularVelocity unit encapsulated in a platform agnostic fashion for use in Desktop and Web.
    /// </summary>
    internal class AngularVelocityRadianPerSecondUnit : DimUnit
    {
        #region Dim Unit Structure Information
        /// <summary>
        /// Gets the immutable singleton instance of this AngularVelocityRadianPerSecondUnit Unit
        /// </summary>
        public static readonly AngularVelocityRadianPerSecondUnit Instance = new AngularVelocityRadianPerSecondUnit();

        /// <summary>
        /// The constructor is private so that Instance stays the only object of this type. As the
        /// standard unit, it is the end of the base-unit chain, with BaseUnit null and a Scale of
        /// 1.
        /// </summary>
        private AngularVelocityRadianPerSecondUnit() : base()
        { }
        #endregion
        #region Standard Dim Unit information
        /// <summary>
        /// Gets the name of the unit, which is the display designator in english (invariant culture).
        /// </summary>
        public override string Name { get { return @"RadianPerSecond"; } }
        /// <summary>
        /// Gets a value that uniquely identifies the dimension and unit that this unit represents.
        /// </summary>
        public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.AngularVelocity, UnitId = 0 };

        /// <summary>
        /// Gets the type that this unit is associated with and represents values for.
        /// </summary>
        public override Type ValueType => typeof(AngularVelocityRadianPerSecondValue);
        /// <summary>
        /// Gets the unit system that this unit belongs to.
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;
        /// <summary>
        /// Gets the dimension that this unit belongs to. The return value can be null until the units are configured using DimensionalUnitsConfiguration.Configure.
        /// </summary>
        public override Dimension Dimension => Dimension.AngularVelocity;
        /// <summary>
        /// Gets a flag indicating whether this unit is the standard unit for the dimension. This is exactly one unit per dimension.
        /// </summary>
        public override bool IsStandard => true;
        #endregion
        #region Scale Information
        /// <summary>
        /// The different designators that can map to this unit when converting from string to value. One of these designators is designated the unit's actual designator.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||rad/s" };
        /// <summary>
        /// Gets the designator to display for this unit.
        /// </summary>
        public override string Designator => @"rad/s";
        /// <summary>
        /// Gets a culture-specific symbol that can be used when displaying this unit.
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
          // CultureInfo does not overload ==, so this is a reference check. Only the shared
          // CultureInfo.InvariantCulture object returns the fixed "rad/s". A separately built
          // invariant culture goes to the resource lookup.
          if (cultureInfo == CultureInfo.InvariantCulture) { return Designator; }
          // A null culture means the caller wants the library-wide preference, so
          // DimPreferences.ActualCurrentCulture is used rather than the thread's current culture.
          if (cultureInfo == null) { return ResourceManager.GetString("DimensionalUnits_Dimensions_AngularVelocity_Units_RadianPerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture); }
          // Any other culture looks up the localized symbol under the same key used by the
          // resource files for this unit.
          return ResourceManager.GetString("DimensionalUnits_Dimensions_AngularVelocity_Units_RadianPerSecond_DisplayDesignator", cultureInfo);
        }
        /// <summary>
        /// Static initializers run in text order, so Instance is built before this list exists.
        /// That is harmless only while the constructor never reads NumeratorUnits. Touching
        /// AngleRadianUnit.Instance here also runs that class's static initialization.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>{AngleRadianUnit.Instance};
        /// <summary>
        ///  Gets the unit the numerator of the structured unit is represented by. E.g. in "m/s", this is "m".
        /// </summary>
        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
        /// <summary>
        /// The one denominator entry makes this radian per second. The list is shared by every
        /// caller through an IReadOnlyList view, so nothing may add to it.
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit>{TimeSecondUnit.Instance};
        /// <summary>
        ///  Gets the unit the denominator of the structured unit is represented by. E.g. in "m/s", this is "s".
        /// </summary>
        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;
        /// <summary>
        /// Gets the unit whose Scale and Offset values are relative to for this unit. 
        /// </summary>
        public override IDimUnit BaseUnit => null;
        /// <summary>
        ///  Two units are related by the formula: Value(?units) = Magnitude(?units) * ( (BaseUnit.Value(?) * Scale) + Offset). This value is the Scale, if Offset is 0.
        /// </summary>
        public override decimal Scale => 1.0m;
        /// <summary>
        ///  Two units are related by the formula: Value(?units) = Magnitude(?units) * ( (BaseUnit.Value(?) * Scale) + Offset). This value is the Offset, if Scale is 1.
        /// </summary>
        public override decimal Offset => 0.0m;
        /// <summary>
        /// A measure of the order in which it makes sense to order units for display and other purposes.
        /// </summary>
        public override int DefaultOrdering => 100;
        #endregion
        #region Suggestion and Recommendation Information
        #endregion
    }
}
