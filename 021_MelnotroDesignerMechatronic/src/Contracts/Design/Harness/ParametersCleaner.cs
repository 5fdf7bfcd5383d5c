/*
 * Rewrites the thickness, minimum bend radius and mass-per-length parameters of one wire or cable
 * in place, so each one holds a number followed by a unit. It also collects warnings for any value
 * it had to replace with a default, infer or drop. The constructor keeps the link's own Parameters
 * object, so Clean changes the link directly. Clean runs the two length fixes first, then the
 * mass-per-length conversion. It removes the UNITS and MASS_UNITS entries only at the end, because
 * the earlier steps read them to fill in missing units.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Harness
{
	/// <summary>
	/// Removes unsupported simbols from Cable/Wire additional parameters.
	/// If value is unsupported, it is changed to default value. 
	/// Warnings are returned.
	/// </summary>
	public class ParametersCleaner
	{
		private const string DefaultLengthUnit = "mm";
		private const double DefaultCableDiameterMM = 3d;
		private const double DefaultWireDiameterMM = 1d;
		private const double DefaultBendRadiusMM = 1d;
		/// <summary>
		/// Default thickness for this link: 1 mm for a Wire and 3 mm for any other link.
		/// </summary>
		private readonly double defaultDiameterMM;
		private readonly string designator;
		private readonly Parameters parameters;
		private readonly List<string> warnings;

		/// <summary>
		/// Creates cleaner of parameters.
		/// </summary>
		/// <param name="harnessLink">Link from which <see cref="Parameters"/> are taken.</param>
		public ParametersCleaner(HarnessLink harnessLink)
		{
			designator = harnessLink.Designator;
			parameters = harnessLink.Parameters;

			this.defaultDiameterMM = harnessLink is Wire ? DefaultWireDiameterMM : DefaultCableDiameterMM;
			// Each call to Clean appends to this same list, so a second call returns the first
			// call's warnings as well.
			this.warnings = new List<string>();
		}

		/// <summary>
		/// Removes unsupported symbols.
		/// </summary>
		/// <returns>List with warnings.</returns>
		public IEnumerable<string> Clean()
		{
			SetLengthParameter(HarnessUtils.ThicknessPropertyName, defaultDiameterMM);
			SetLengthParameter(HarnessUtils.MinBendRadiusPropertyName, DefaultBendRadiusMM);
			SetMassPerLengthParameter();
			RemoveParameter(HarnessUtils.LengthUnitPropertyName);
			RemoveParameter(HarnessUtils.MassUnitPropertyName);
			return this.warnings;
		}

		private void RemoveParameter(string parameterName)
		{
			// The name is matched case-sensitively, and only the first entry with that name is
			// removed.
			var parameter = parameters.FirstOrDefault(t => t.Item1.Equals(parameterName));
			if (parameter != null)
			{
				parameters.Remove(parameter);
			}
		}
		/// <summary>
		/// Converts old MASS_PER_UNIT_LENGTH parameter to new one
		/// </summary>
		private void SetMassPerLengthParameter()
		{
			var massPerLengthParameter = this.parameters.FirstOrDefault(t => t.Item1.Equals(HarnessUtils.MassPerUnitLengthPropertyName));
			if (massPerLengthParameter == null)
				return;

			var parameterValue = massPerLengthParameter.Item2;
			var numericalValue = StringUtilities.ExtractStartingDecimal(parameterValue);

			// An empty value, or one whose leading number reads as zero, counts as unreadable, so
			// the entry is dropped with a warning.
			if (string.IsNullOrEmpty(parameterValue) || numericalValue == 0)
			{
				warnings.Add(string.Format(LocalizedStrings.MassPerLengthParameterIgnoredWarning01, designator, HarnessUtils.UserParameterNames[HarnessUtils.MassUnitPropertyName]));
				RemoveParameter(HarnessUtils.MassPerUnitLengthPropertyName);
				return;
			}

			var unit = ExtractUnit(parameterValue);

			//the string contains only the number
			if (string.IsNullOrEmpty(unit))
			{
				// The value has no unit of its own, so the mass unit has to come from MASS_UNITS.
				var massUnit = this.parameters[HarnessUtils.MassUnitPropertyName];
				if (string.IsNullOrEmpty(massUnit))
				{
					warnings.Add(string.Format(LocalizedStrings.MassPerLengthParameterIgnoredWarning01, designator, HarnessUtils.UserParameterNames[HarnessUtils.MassUnitPropertyName]));
					RemoveParameter(HarnessUtils.MassPerUnitLengthPropertyName);
					return;
				}

				var lengthUnit = this.parameters[HarnessUtils.LengthUnitPropertyName];
				var thicknessUnits = ExtractUnits(HarnessUtils.ThicknessPropertyName, parameters);
				var minRadiusUnits = ExtractUnits(HarnessUtils.MinBendRadiusPropertyName, parameters);

				// The length unit comes from UNITS, then from the unit of THICKNESS, then from
				// MIN_BEND_RADIUS, and finally falls back to "MM". For example, "5" with
				// MASS_UNITS "g", no UNITS and a THICKNESS of "3mm" becomes "5g/mm".
				var unitValue = (string.IsNullOrEmpty(lengthUnit))
					? ((!string.IsNullOrEmpty(thicknessUnits)) ? thicknessUnits 
					: ((!string.IsNullOrEmpty(minRadiusUnits)) ? minRadiusUnits
					: HarnessUtils.MmUnits))
					: lengthUnit;

				// The number is written with the invariant culture, so its decimal separator is
				// always '.' whatever the current culture is.
				this.parameters[HarnessUtils.MassPerUnitLengthPropertyName] = $"{numericalValue.ToString(CultureInfo.InvariantCulture)}{massUnit}{HarnessUtils.UnitSeparator}" + 
					(string.IsNullOrEmpty(lengthUnit) ? $"{unitValue}" : $"{lengthUnit}");
				return;
			}

			// For example, "g/m" splits into two parts, while "g" stays as one part.
			var splittedMassPerLength = unit.Split(HarnessUtils.UnitSeparator);

			//no "/"
			if (splittedMassPerLength.Length == 1)
			{
				if (string.IsNullOrEmpty(this.parameters[HarnessUtils.MassPerUnitLengthPropertyName]))
				{
					warnings.Add(string.Format(LocalizedStrings.MassPerLengthParameterIgnoredWarning01, designator, HarnessUtils.UserParameterNames[HarnessUtils.LengthUnitPropertyName]));
					RemoveParameter(HarnessUtils.MassPerUnitLengthPropertyName);
					return;
				}

				// A mass unit with no length unit gets UNITS appended, or "MM" if UNITS is absent,
				// so "5g" becomes "5g/MM".
				var lengthUnit = this.parameters[HarnessUtils.LengthUnitPropertyName];

				if(!string.IsNullOrEmpty(parameterValue) && !string.IsNullOrEmpty(unit))
				{
					this.parameters[HarnessUtils.MassPerUnitLengthPropertyName] = 
					$"{numericalValue.ToString(CultureInfo.InvariantCulture)}{unit}{HarnessUtils.UnitSeparator}" + 
					(string.IsNullOrEmpty(lengthUnit) ? $"{HarnessUtils.MmUnits}" : $"{lengthUnit}");
				}
				else
				{
					var massUnit = this.parameters[HarnessUtils.MassUnitPropertyName];
					this.parameters[HarnessUtils.MassPerUnitLengthPropertyName] = 
						$"{numericalValue.ToString(CultureInfo.InvariantCulture)}{(string.IsNullOrEmpty(massUnit) ? $"{HarnessUtils.GramUnits}" : $"{massUnit}")}{HarnessUtils.UnitSeparator}" + 
						(string.IsNullOrEmpty(lengthUnit) ? $"{HarnessUtils.MmUnits}" : $"{lengthUnit}");
				}
				return;
			}

			//Mass_per_length/length
			if (splittedMassPerLength.Length == 2)
			{
				// The value already has a mass/length form and is only respaced. For example, "1.2
				// g/m" becomes "1.2g/m" when its leading number reads as 1.2.
				this.parameters[HarnessUtils.MassPerUnitLengthPropertyName] = numericalValue.ToString(CultureInfo.InvariantCulture) + unit;
				return;
			}

			// A unit with more than one '/', such as "1g/m/m", cannot be read, so the entry is
			// dropped with a warning.
			warnings.Add(string.Format(LocalizedStrings.MassPerLengthParameterIgnoredWarning01, designator, HarnessUtils.UserParameterNames[HarnessUtils.LengthUnitPropertyName]));
			RemoveParameter(HarnessUtils.MassPerUnitLengthPropertyName);
			return;
		}

		/// <summary>
		/// Extracts units from HarnessLink parameters.
		/// </summary>
		/// <param name="propertyName">Key name of units.</param>
		/// <param name="parameters">Link's Parameters.</param>
		/// <returns>Units.</returns>
		private static string ExtractUnits(string propertyName, Parameters parameters)
		{
			// The result is the text after the leading number of the named parameter's value, as
			// split by StringUtilities.
			var unit = parameters.First(i => i.Item1.Equals(propertyName));
			if (unit == null)
				return string.Empty;

			return StringUtilities.SeparateStartingDecimalFromRest(unit.Item2).Item2;
		}

		/// <summary>
		/// Fasten sets correct length parameter.
		/// </summary>
		/// <param name="propertyName">Unit name.</param>
		/// <param name="defaultMmValue">Default value in mm if extraction is impossible.</param>
		private void SetLengthParameter(string propertyName, double defaultMmValue)
		{
			var parameterValue = parameters[propertyName];
			var numericalValue = StringUtilities.ExtractStartingDecimal(parameterValue);
			// A missing value, or one whose leading number reads as zero, is replaced by the
			// default in mm. For example, the THICKNESS of a wire becomes "1mm".
			if (numericalValue == 0)
			{
				warnings.Add(string.Format(LocalizedStrings.ParameterValueNotReadableWarning,
					HarnessUtils.UserParameterNames[propertyName], designator));
				parameters[propertyName] = defaultMmValue.ToString(CultureInfo.InvariantCulture) + DefaultLengthUnit;
				return;
			}

			var unit = ExtractUnit(parameterValue);
			if (string.IsNullOrEmpty(unit))
			{
				// A bare number takes the unit from UNITS, so "2.5" with UNITS "inch" becomes
				// "2.5inch". Without UNITS it becomes "2.5mm" and a warning is added.
				var lengthUnit = parameters[HarnessUtils.LengthUnitPropertyName];
				if (string.IsNullOrEmpty(lengthUnit))
				{
					warnings.Add(string.Format(LocalizedStrings.LengthUnitNotReadableWarning, HarnessUtils.UserParameterNames[propertyName], designator));

					parameters[propertyName] = numericalValue.ToString(CultureInfo.InvariantCulture)
					       + DefaultLengthUnit;
				}
				else
					parameters[propertyName] = numericalValue.ToString(CultureInfo.InvariantCulture) + lengthUnit;
			}
			else
				parameters[propertyName] = numericalValue.ToString(CultureInfo.InvariantCulture) + unit;
		}

		/// <summary>
		/// Extracts unit or returns empty string if unavailable.
		/// </summary>
		/// <param name="parameterValue">Full parameter value.</param>
		/// <returns>Unit.</returns>
		private string ExtractUnit(string parameterValue)
		{
			if (string.IsNullOrEmpty(parameterValue))
				return string.Empty;

			// Skips the leading run of digits, '.' and ',' and returns the trimmed rest. "2,5 mm"
			// gives "mm", while a bare number gives an empty string.
			var split = new string(parameterValue.TakeWhile(c => char.IsDigit(c) || c.Equals('.') || c.Equals(',')).ToArray());
			return parameterValue.Substring(split.Length).Trim();
		}
	}
}
