using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness.Utils;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Harness
{
	public static class HarnessUtils
	{

		private static readonly HashSet<string> LengthUnitsAllGroupOne =
			new HashSet<string> { "mm", "cm", "m", "inch", "foot" };

		private static readonly HashSet<string> MassPerLengthUnitsAllGroupOne =
			new HashSet<string> { "gram", "kilogram", "ton", "tonne", "ounce", "pound" };
		
		
		private static readonly HashSet<string> LengthUnitsAllGroupTwo =
			new HashSet<string> { "m", "mm", "cm", "in" };

		private static readonly HashSet<string> MassPerLengthUnitsAllGroupTwo =
			new HashSet<string>
			{
				"kg/in",
				"kg/m",
				"kg/mm",
				"kg/cm",
				"mg/in",
				"mg/m",
				"mg/mm",
				"mg/cm",
				"g/in",
				"g/m",
				"g/mm",
				"g/cm",
				"lb/in",
				"lb/m",
				"lb/mm",
				"lb/cm"
			};

		/// <summary>
		/// checks if provided unit is allowed
		/// </summary>
		/// <param name="unit">AD design unit</param>
		/// <param name="isGroupOne">if it's required to check if unit is in the group 1 or group 2 </param>
		/// <returns></returns>
		public static bool IsAllowedMassPerLengthUnit(string unit, bool isGroupOne)
		{
			// Both unit checks ignore case, so "KG/M" passes as group two.
			if (isGroupOne)
				return MassPerLengthUnitsAllGroupOne.Contains(unit, StringComparer.OrdinalIgnoreCase);

			return MassPerLengthUnitsAllGroupTwo.Contains(unit, StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// checks if provided unit is allowed
		/// </summary>
		/// <param name="unit">AD design unit</param>
		/// <param name="isGroupOne">if it's required to check if unit is in the group 1 or group 2 </param>
		/// <returns></returns>
		public static bool IsAllowedLengthUnit(string unit, bool isGroupOne)
		{
			if (isGroupOne)
				return LengthUnitsAllGroupOne.Contains(unit, StringComparer.OrdinalIgnoreCase);

			return LengthUnitsAllGroupTwo.Contains(unit, StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Validates that parameter name can be used in design.
		/// Name of parameter must start with letter.
		/// </summary>
		public static bool IsValidHarnessParameterName(string name)
		{
			// Null or empty names are rejected before name[0] is read.
			return !string.IsNullOrEmpty(name) && char.IsLetter(name[0]);
		}

		/// <summary>
		/// Creates map of local property and cleaner original one.
		/// </summary>
		public static Dictionary<string, string> UserParameterNames = new Dictionary<string, string>
		{
			{ThicknessPropertyName ,"Thickness"},
			{MinBendRadiusPropertyName ,"Min. Bending Radius"},
			{LengthUnitPropertyName ,"Units"},
			{PartNumberPropertyName ,"Part Number"},
			{TwistPerLengthPropertyName ,"Twists Per Unit Length"},
			{MassPerUnitLengthPropertyName,"Mass Per Unit Length"},
			{MassUnitPropertyName,"Mass Units"}
		};

		public static string MinBendRadiusPropertyName => "MIN_BEND_RADIUS";

		/// <summary>
		/// Name of parameter for Thickness
		/// </summary>
		public static string ThicknessPropertyName => "THICKNESS";

		/// <summary>
		/// Name of parameter for Units
		/// </summary>
		public static string LengthUnitPropertyName => "UNITS";

		/// <summary>
		/// Name of parameter for harness element Part Number
		/// </summary>
		public static string PartNumberPropertyName => "PART_NUMBER";

		/// <summary>
		/// Name of parameter for twist per length
		/// </summary>
		public static string TwistPerLengthPropertyName => "TWIST_PER_UNIT_LENGTH";

		/// <summary>
		/// Name of parameter for mass per unit length
		/// </summary>
		public static string MassPerUnitLengthPropertyName => "MASS_PER_UNIT_LENGTH";

		/// <summary>
		/// Name of parameter for units of weight
		/// </summary>
		public static string MassUnitPropertyName => "MASS_UNITS";
		
		public static char UnitSeparator => '/';

		/// <summary>
		/// Measurement system for INCH
		/// </summary>
		public static string InchUnits => "INCH";

		/// <summary>
		/// Measurement system for gram
		/// </summary>
		public static string GramUnits => "g";

		/// <summary>
		/// Measurement system for mm
		/// </summary>
		public static string MmUnits => "MM";

		/// <summary>
		/// Skips the leading number, counting '.' and ',' as part of it, then any whitespace, and
		/// returns the rest trimmed. Example: "2.5 mm" gives "mm", "12" gives "", and "-3mm" gives
		/// "-3mm" because '-' ends the number.
		/// </summary>
		public static string GetUnit(string input)
		{
			if (string.IsNullOrWhiteSpace(input))
				return string.Empty;

			var i = 0;
			for (; i < input.Length; i++)
			{
				if (char.IsDigit(input[i]) || input[i] == '.' || input[i] == ',')
					continue;
				break;
			}

			for (; i < input.Length; i++)
			{
				if (!char.IsWhiteSpace(input[i]))
					break;
			}

			return input.Substring(i).Trim();
		}

		public static bool GetDouble(string value, out double result)
		{
			result = 0;
			if (string.IsNullOrWhiteSpace(value))
				return false;

			var unit = GetUnit(value);
			var valueOnly = value;
			// Only a real trailing unit is stripped, e.g. "2.5 mm" becomes "2.5".
			if (!string.IsNullOrEmpty(unit) && value.EndsWith(unit, StringComparison.OrdinalIgnoreCase))
				valueOnly = value.Substring(0, value.Length - unit.Length).Trim();

			// Parsing tries the current culture, then en-US, then invariant, so both "2,5" and
			// "2.5" can parse. Plain numbers without group separators are tried first, so under a
			// culture with ',' as decimal separator "2.5" still reads as two and a half.
			return double.TryParse(valueOnly, NumberStyles.Float, CultureInfo.CurrentCulture, out result)
			       || double.TryParse(valueOnly, NumberStyles.Float, CultureInfo.InvariantCulture, out result)
			       || double.TryParse(valueOnly, NumberStyles.Any, CultureInfo.CurrentCulture, out result)
			       || double.TryParse(valueOnly, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"),
				       out result)
			       || double.TryParse(valueOnly, NumberStyles.Any, CultureInfo.InvariantCulture, out result);
		}

		/// <summary>
		/// Returns Thickness as number with decimal symbol.
		/// </summary>
		public static int? GetThickness(this IWithParameters cable)
		{
			var thickness = cable.Parameters[ThicknessPropertyName];
			if (string.IsNullOrEmpty(thickness))
				return null;
			var hasValue = GetDouble(thickness, out var result);
			if (!hasValue)
				return null;

			var basicUnits = cable.GetUnitsParameter();
			// The UNITS parameter comes first; the unit in the value is used only when UNITS is
			// missing.
			var isInch = basicUnits != null
				? basicUnits.Equals(InchUnits, StringComparison.InvariantCultureIgnoreCase)
				: GetUnit(thickness)?.Equals(InchUnits, StringComparison.InvariantCultureIgnoreCase);

			// The result is in ten-thousandths of an inch. Example: 2 mm gives 2 × 0.03937… ×
			// 10000 ≈ 787; 0.1 inch gives 1000. Any non-inch unit is treated as mm. The cast
			// truncates.
			return (int)(isInch == true ? result * 10000 : result * 0.03937007874015748 * 10000);
		}

		/// <summary>
		/// Returns BendRadius as number with decimal symbol.
		/// </summary>
		public static int? GetMinBendRadius(this IWithParameters cable)
		{
			var minBendRadius = cable.Parameters[MinBendRadiusPropertyName];
			if (string.IsNullOrEmpty(minBendRadius))
				return null;
			var hasValue = GetDouble(minBendRadius, out var result);
			if (!hasValue)
				return null;

			var basicUnits = cable.GetUnitsParameter();
			// Unlike thickness, only UNITS is checked here, and the unit written in the value is
			// ignored.
			var isInch = basicUnits != null &&
			             basicUnits.Equals(InchUnits, StringComparison.InvariantCultureIgnoreCase);

			// Uses the same scale as thickness: 1 mm ≈ 393.
			return (int)(isInch ? result * 10000 : result * 0.03937007874015748 * 10000);
		}

		/// <summary>
		/// Returns Twist per length as number with decimal symbol.
		/// </summary>
		public static double? GetTwistsPerCoord(this IWithParameters cable)
		{
			var value = cable.Parameters[TwistPerLengthPropertyName];
			if (string.IsNullOrEmpty(value))
				return null;
			var hasValue = GetDouble(value, out var result);
			if (!hasValue)
				return null;

			var basicUnits = cable.GetUnitsParameter();
			var isInch = basicUnits != null &&
			             basicUnits.Equals(InchUnits, StringComparison.InvariantCultureIgnoreCase);

			// Twists per internal unit, where the internal unit is 1/10000 inch. Example: 1
			// twist/mm gives 1 / 393.7 ≈ 0.00254.
			return isInch ? result / 10000 : result / 393.7007874015748;
		}

		/// <summary>
		/// Gets base units parameter for cable, wire or twist.
		/// Will be null if unavailable.
		/// </summary>
		public static string GetUnitsParameter(this IWithParameters withparameters)
		{
			// The key matches without regard to case, unlike the Parameters indexer.
			return withparameters.Parameters.FirstOrDefault(i => i.Item1.Equals(LengthUnitPropertyName,
				StringComparison.InvariantCultureIgnoreCase))?.Item2;
		}

		/// <summary>
		/// Gets weight units parameter for cable, wire or twist.
		/// Will be null if unavailable.
		/// </summary>
		public static string GetWeightUnitsParameter(this IWithParameters withparameters)
		{
			return withparameters.Parameters.FirstOrDefault(i =>
				i.Item1.Equals(MassUnitPropertyName, StringComparison.InvariantCultureIgnoreCase))?.Item2;
		}

		/// <summary>
		/// Gets part number parameter for cable, wire or twist.
		/// Will be null if unavailable.
		/// </summary>
		public static string GetPartNumberParameter(this IWithParameters withparameters)
		{
			return withparameters.Parameters.FirstOrDefault(i =>
				i.Item1.Equals(PartNumberPropertyName, StringComparison.InvariantCultureIgnoreCase))?.Item2;
		}

        /// <summary>
        /// Method which modifies wire's length according to twisted cable parameters.
        /// </summary>
        public static void UpdateWiresLengthForTwists(this IHarnessDesign design, IErrorHandlingService errorHandlingService)
        {
            // Only twist-type cables are adjusted. Skipped twists log a warning and leave their
            // wires' lengths unchanged.
            var twists = design.Cables.Where(c => c.Type == CableType.Twist);
            foreach (var twist in twists)
            {
                var twistsPerCoordNullable = twist.GetTwistsPerCoord();
                if (twistsPerCoordNullable == null || twistsPerCoordNullable.Value == 0)
                {
                    errorHandlingService.Logger.Warn("Cannot get twists per length for twisted cable " + twist.Designator + ", inner wires lenght will not be correted");
                    continue;
                }
                var diameterNullable = twist.GetThickness();
                if (diameterNullable == null)
                {
                    errorHandlingService.Logger.Warn("Cannot get diameter for twisted cable " + twist.Designator + ", inner wires lenght will not be correted");
                    continue;
                }
                var twistsPerCoord = twistsPerCoordNullable.Value;
                var diameter = diameterNullable.Value;

                // One full twist spans 1/twistsPerCoord along the cable. The wire follows a helix,
                // so its length per twist is the hypotenuse of that span and the circumference
                // π·d.
                var twistCoordLength = 1 / twistsPerCoord;
                var circleLength = diameter * Math.PI;
                var wireLengthFromCoord = Math.Sqrt((twistCoordLength * twistCoordLength) + (circleLength * circleLength));

                // Example: a pitch of 4000 and diameter 787 give a circumference ≈ 2472 and a
                // hypotenuse ≈ 4702, so a 10000 length becomes ≈ 11755. A zero twist rate is
                // skipped above, as it would give an infinite pitch.
                var newWLength = twist.Length * wireLengthFromCoord / twistCoordLength;

                foreach (var wire in twist.Wires)
                {
                    // Every inner wire gets the same truncated length, and CalculatedLength
                    // follows it.
                    wire.Length = (long)newWLength;
                    wire.CalculatedLength = wire.Length;
                }
            }
        }

        public static void UpdateTwistLength(this Cable twist, List<Cable> cables)
        {
            // When no cable contains all the wires, the twist is left unchanged.
            var cable = twist.GetCableForTwist(cables);
            if (cable != null)
            {
                twist.Length = cable.Length;
                // Wires get the cable length with no twist correction. Calling
                // UpdateWiresLengthForTwists afterward applies the correction.
                twist.Wires.ForEach(w => w.Length = cable.Length);
            }
        }

        /// <summary>
        /// Returns cable to which wires belong for twist or null if no cable.
        /// </summary>
        public static Cable GetCableForTwist(this Cable twist, IList<Cable> cables)
        {
            // Returns the first cable, in list order, that contains every wire of the twist, with
            // wires matched by WireDesignatorComparer. A twist with no wires matches the first
            // cable.
            var comparer = new WireDesignatorComparer();
            Cable cable = null;
            foreach (var cableItem in cables)
            {
                bool anyMissed = false;
                foreach (var wire in twist.Wires)
                {
                    if (!cableItem.Wires.Contains(wire, comparer))
                    {
                        anyMissed = true;
                        break;
                    }
                }
                if (!anyMissed)
                {
                    cable = cableItem;
                    break;
                }
            }
            return cable;
        }
	}
}
