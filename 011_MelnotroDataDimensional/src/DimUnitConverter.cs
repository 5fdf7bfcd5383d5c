using System;
using System.Collections.Generic;
using System.Linq;

using Melnotro.Data.Dimensional.Extensions;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implements Melnotro unit conversion by finding a unit conversion path
    /// </summary>
    internal static class DimUnitConverter
    {
        /// <summary>
        /// Holds both found chains and null for pairs with no path, so failed searches are not
        /// repeated. Access is locked, but the search itself runs outside the lock, so two threads
        /// may compute the same pair and the last write wins.
        /// </summary>
        private static readonly Dictionary<ConversionChainKey, List<ConversionStep>> conversionChainCache = new Dictionary<ConversionChainKey, List<ConversionStep>>();

        /// <summary>
        /// Checks whether a conversion path exists between two units
        /// </summary>
        /// <param name="fromUnitId">Source <see cref="DimUnitId"/></param>
        /// <param name="toUnitId">Target <see cref="DimUnitId"/></param>
        /// <returns>True if a conversion is possible</returns>
        public static bool CanConvert(DimUnitId fromUnitId, DimUnitId toUnitId)
        {
            IDimUnit fromUnit = DimUnitRepository.Units.GetOrDefault(fromUnitId);
            if (fromUnit == null)
            {
                throw new ArgumentException(string.Format(Properties.Resources.UnitNotFound, fromUnitId), nameof(fromUnitId));
            }
            IDimUnit toUnit = DimUnitRepository.Units.GetOrDefault(toUnitId);
            if (toUnit == null)
            {
                throw new ArgumentException(string.Format(Properties.Resources.UnitNotFound, toUnitId), nameof(toUnitId));
            }

            // The search result is cached, so repeated checks for the same pair are cheap.
            List<ConversionStep> conversionChain = FindConversionChain(fromUnit, toUnit);
            return conversionChain != null;
        }

        /// <summary>
        /// Converts a <see cref="DimValue"/> to a given <see cref="DimUnitId"/>
        /// </summary>
        /// <param name="dimValue">Value to convert</param>
        /// <param name="convertToUnitId">New <see cref="DimUnitId"/></param>
        /// <returns><see cref="DimValue"/></returns>
        public static DimValue Convert(DimValue dimValue, DimUnitId convertToUnitId)
        {
            IDimUnit convertToUnit = DimUnitRepository.Units.GetOrDefault(convertToUnitId);
            if (convertToUnit == null)
            {
                throw new ArgumentException(string.Format(Properties.Resources.UnitNotFound, convertToUnitId), nameof(convertToUnitId));
            }
            IDimUnit currentUnit = dimValue.DimUnit;
            // Compares unit references, so the value is returned as is without any step or
            // rounding.
            if (currentUnit == convertToUnit)
            {
                return dimValue;
            }

            List<ConversionStep> conversionChain = FindConversionChain(currentUnit, convertToUnit);
            if (conversionChain == null)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.UnitConversionNotFound, currentUnit, convertToUnit));
            }

            return ConvertByChain(dimValue, conversionChain);
        }

        /// <summary>
        /// Gets a <see cref="DimValue"/> in a given <see cref="DimUnitId"/> based on the desired system and profile. Using this
        /// function converts a <see cref="DimValue"/> to another <see cref="DimUnitId"/> automatically while keeping the 
        /// displayed <see cref="DimValue"/> in a reasonable scope (1.1 mm vs. 0.0011 m)
        /// </summary>      
        /// <param name="dimValue"> <see cref="DimValue"/> to convert</param>
        /// <param name="preferredSystem"><see cref="UnitSystem"/> to prefer</param>
        /// <param name="profile">Profile to use</param>
        /// <param name="filter">Use a delegate to verify the <see cref="DimUnitId"/> candidate for eligibility</param>
        /// <returns><see cref="DimValue"/></returns>
        public static DimValue AutoSelectUnit(DimValue dimValue, UnitSystem preferredSystem, DimProfile? profile = null, Func<DimValue, bool> filter = null)
        {
            // With no profile given, EDP is used.
            DimProfile dimProfile = profile ?? DimProfile.EDP;
            DimProfileDimensionDescriptor dimProfileDimensionDescriptor = DimUnitRepository.ProfilesImpl[dimProfile].Dimensions.GetOrDefault(dimValue.DimUnit.Dimension);

            IEnumerable<IDimUnit> units;
            // A dimension the profile does not describe leaves only the current unit as a
            // candidate, so the value comes back unchanged.
            if (dimProfileDimensionDescriptor == null)
            {
                units = new List<IDimUnit> { dimValue.DimUnit };
            }
            else
            {
                // The current unit stays eligible even when marked DoNotAutoselect. Other
                // candidates must share its AutoselectGroup and be reachable by a conversion
                // chain.
                units = dimProfileDimensionDescriptor.Units.Where(u =>
                    u.AutoselectGroup == dimValue.DimUnit.AutoselectGroup
                    && (u.Id == dimValue.DimUnitId || !u.DoNotAutoselect)
                    && CanConvert(dimValue.DimUnitId, u.Id));
            }
            // If no candidate belongs to the preferred system, the system with the most candidates
            // is used instead. First throws InvalidOperationException when no candidate is left at
            // all.
            List<IDimUnit> preferredUnits = units.Where(x => x.System == preferredSystem).ToList();
            if (preferredUnits.Count == 0)
            {
                preferredUnits = units.GroupBy(x => x.System).OrderByDescending(x => x.Count()).Select(x => x.ToList()).First();
                preferredSystem = preferredUnits[0].System;
            }

            IDimUnit defaultUnit = null;
            // The profile's default for the system wins; otherwise the candidate with the lowest
            // DefaultOrdering is used.
            dimProfileDimensionDescriptor?.DefaultUnits.TryGetValue(preferredSystem, out defaultUnit);
            if (defaultUnit == null)
            {
                defaultUnit = preferredUnits.OrderBy(x => x.DefaultOrdering).FirstOrDefault();
            }

            List<Tuple<IDimUnit, DimValue, double, bool>> convertedDimValues = new List<Tuple<IDimUnit, DimValue, double, bool>>(preferredUnits.Count);
            //  Convert the existing unit to the new possible units
            for (int i = 0; i < preferredUnits.Count; i++)
            {
                IDimUnit dimUnit = preferredUnits[i];
                DimValue convertedDimValue = Convert(dimValue, dimUnit.Id);
                //  Handle the IntegerOnly things
                if (dimUnit.AutoselectIntegerOnly && dimUnit.Id != dimValue.DimUnitId && Math.Round(convertedDimValue.Value) != convertedDimValue.Value)
                {
                    continue;
                }

                if (filter != null && !filter(convertedDimValue))
                {
                    continue;
                }

                bool isSecondaryUnit = dimProfileDimensionDescriptor?.SecondaryUnits.Contains(dimUnit.Id) ?? false;
                // The tuple holds the unit, the converted value, its magnitude for ranking and
                // whether it is a secondary unit.
                convertedDimValues.Add(Tuple.Create(dimUnit, convertedDimValue, Math.Abs(convertedDimValue.Value), isSecondaryUnit));
            }

            //  Order the new DimValues by a set of complex rules
            var orderedConvertedDimValues = convertedDimValues
                .OrderBy(x => x.Item1.DoNotAutoselect ? 1 : 0)  //  Do not autoselect to the bottom
                .ThenBy(x => (!x.Item4 && x.Item3 >= 0.1 && x.Item3 < 1000) ? 0 : 1)    //  SecondaryUnits (such as mil or thou for Mechanical) always end up at bottom.
                .ThenBy(x => (x.Item3 >= 1 && x.Item3 < 10) ? 0 : 1)    //  Try to dodge single digits if candidates exist
                .ThenBy(x => (x.Item3 >= 10 && x.Item3 < 100) ? 0 : 1)   //  Double digits are fine and are the next priority
                .ThenBy(x => (x.Item3 >= 100 && x.Item3 < 1000) ? 0 : 1)   //  Triple digits are... fine I guess. Strongly should favor another unit
                .ThenBy(x => (x.Item3 >= 0.1 && x.Item3 < 1) ? 0 : 1)   //  Low decimals are good
                .ThenBy(x => (x.Item3 >= 0.01 && x.Item3 < 0.1) ? 0 : 1)    //  Really low decimals are acceptable
                .ThenBy(x => Math.Abs(Math.Log10(x.Item3) - Math.Log10(5))) //  Find the most central value in any of the above ranges as long as the value is not infinity
                .ThenBy(x => x.Item1.Id == defaultUnit.Id ? 0 : 1)  //  Prefer the default unit
                .ThenBy(x => x.Item1.DefaultOrdering) //  Finally, order by the weird designed DefaultOrdering because reasons.
                .FirstOrDefault();

            // Null when every candidate was dropped by the integer-only rule or the filter.
            if (orderedConvertedDimValues == null)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.UnitConversionNotFound, dimValue.DimUnit, preferredSystem));
            }

            return orderedConvertedDimValues.Item2;
        }

        /// <summary>
        /// Convert a value by a chain
        /// </summary>
        /// <param name="dimValue">Source value</param>
        /// <param name="conversionChain">Conversion chain</param>
        /// <returns>Converted value</returns>
        private static DimValue ConvertByChain(DimValue dimValue, List<ConversionStep> conversionChain)
        {
            // The implicit operator picks decimal precision when the double fits, so each step may
            // run in decimal.
            DimValueHp convertingValue = dimValue;
            foreach (ConversionStep conversion in conversionChain)
            {
                convertingValue = conversion.Convert(convertingValue);
            }

            // Converts back to double through the implicit operator, which drops any extra decimal
            // precision.
            return convertingValue;
        }

        /// <summary>
        /// Finds conversion chain
        /// </summary>
        /// <param name="fromUnit">From unit</param>
        /// <param name="toUnit">To unit</param>
        /// <returns>List of conversion steps</returns>
        private static List<ConversionStep> FindConversionChain(IDimUnit fromUnit, IDimUnit toUnit)
        {
            // Reference equality; an empty chain applies no step.
            if (fromUnit == toUnit)
            {
                return new List<ConversionStep>();
            }

            var conversionChainKey = new ConversionChainKey
            {
                FromUnitId = fromUnit.Id,
                ToUnitId = toUnit.Id
            };

            List<ConversionStep> foundChain = null;
            lock (conversionChainCache)
            {
                if (conversionChainCache.TryGetValue(conversionChainKey, out foundChain))
                {
                    return foundChain;
                }
            }

            // Within one dimension only that dimension's units are searched, which keeps the
            // search small. Across dimensions every unit is a candidate.
            bool isSameDimension = fromUnit.Dimension == toUnit.Dimension;

            // Breadth-first search: each round extends every open chain by one step, so the first
            // chain found has the fewest steps. The seed step with direction None only records the
            // start unit.
            List<List<ConversionStep>> openList = new List<List<ConversionStep>>
            {
                new List<ConversionStep>
                {
                    new ConversionStep
                    {
                        Unit = fromUnit,
                        Direction = ConversionStepDirection.None
                    }
                }
            };

            while (foundChain == null && openList.Count > 0)
            {
                List<List<ConversionStep>> newOpenList = new List<List<ConversionStep>>();

                foreach (List<ConversionStep> chain in openList)
                {
                    ConversionStep lastConversionStep = chain[chain.Count - 1];
                    IDimUnit lastUnit = lastConversionStep.ToUnit;

                    if (lastUnit == toUnit)
                    {
                        return chain;
                    }
                    IEnumerable<IDimUnit> unitsByDimension = isSameDimension
                        ? DimUnitRepository.UnitsByDimension[fromUnit.Dimension]
                        : DimUnitRepository.Units.Values;
                    // A unit may be entered as itself (a ToBase step to its base) or as a unit
                    // whose base is the current one (a FromBase step). Units already used by a
                    // real step are excluded, so chains cannot loop and the search ends.
                    foreach (IDimUnit unit in unitsByDimension.Where(x => (x == lastUnit || x.BaseUnit == lastUnit) && !chain.Any(step => step.Direction != ConversionStepDirection.None && step.Unit == x)))
                    {
                        List<ConversionStep> newChain = new List<ConversionStep>(chain);
                        ConversionStep conversionStep = new ConversionStep
                        {
                            Unit = unit,
                            Direction = unit == lastUnit ? ConversionStepDirection.ToBase : ConversionStepDirection.FromBase
                        };
                        // A ToBase step on a unit without a base has no target and is dropped.
                        if (conversionStep.ToUnit != null)
                        {
                            newChain.Add(conversionStep);
                            if (conversionStep.ToUnit == toUnit)
                            {
                                foundChain = newChain;
                                break;
                            }

                            newOpenList.Add(newChain);
                        }
                    }
                }
                if (foundChain != null)
                {
                    break;
                }
                openList = newOpenList;
            }

            lock (conversionChainCache)
            {
                // A null result is cached too, so an unreachable pair is answered from the cache
                // next time.
                conversionChainCache[conversionChainKey] = foundChain;
            }
            return foundChain;
        }

        /// <summary>
        /// Represents a step in a conversion chain
        /// </summary>
        private struct ConversionStep
        {
            /// <summary>
            /// Conversion unit of this step
            /// </summary>
            public IDimUnit Unit;

            /// <summary>
            /// Conversion step direction. Defines how to convert <see cref="Unit"/> to <see cref="BaseUnit"/>
            /// </summary>
            public ConversionStepDirection Direction;

            /// <summary>
            /// The unit to convert from
            /// </summary>
            public IDimUnit FromUnit
            {
                get
                {
                    // For FromBase the step starts at the base unit and ends at Unit. For ToBase
                    // it starts at Unit and ends at its base. None starts and ends at Unit.
                    switch (Direction)
                    {
                        case ConversionStepDirection.FromBase:
                            return Unit.BaseUnit;
                        default:
                            return Unit;
                    }
                }
            }

            /// <summary>
            /// The unit to convert to
            /// </summary>
            public IDimUnit ToUnit
            {
                get
                {
                    switch (Direction)
                    {
                        case ConversionStepDirection.ToBase:
                            return Unit.BaseUnit;
                        default:
                            return Unit;
                    }
                }
            }

            /// <summary>
            /// Converts a value by step
            /// </summary>
            /// <param name="dimValueHp">Value to convert</param>
            /// <returns>Converted value</returns>
            public DimValueHp Convert(DimValueHp dimValueHp)
            {
                DimValueHp result;
                // Values that could not be held as decimal go straight to double arithmetic.
                if (!dimValueHp.IsHp)
                {
                    return ConvertDp(dimValueHp);
                }
                try
                {
                    result = ConvertHp(dimValueHp);
                }
                catch (OverflowException)
                {
                    // Decimal arithmetic that overflows for large scales is redone in double,
                    // trading precision for range.
                    result = ConvertDp(dimValueHp);
                }
                return result;
            }

            public DimValueHp ConvertDp(DimValueHp dimValueHp)
            {
                switch (Direction)
                {
                    case ConversionStepDirection.FromBase:
                        // Inverse of ToBase: with Scale 0.001 and Offset 0, a base value of 0.0011
                        // gives 1.1.
                        return new DimValueHp((dimValueHp.ValueDp - (double)Unit.Offset) / (double)Unit.Scale, Unit);
                    case ConversionStepDirection.ToBase:
                        // The incoming value is in Unit here, so its own Scale and Offset apply,
                        // e.g. Scale 1 and Offset 273.15 turn 20 into 293.15.
                        return new DimValueHp(dimValueHp.ValueDp * (double)dimValueHp.DimUnit.Scale + (double)dimValueHp.DimUnit.Offset, Unit.BaseUnit);
                    default:
                        return dimValueHp;
                }
            }

            public DimValueHp ConvertHp(DimValueHp dimValueHp)
            {
                switch (Direction)
                {
                    case ConversionStepDirection.FromBase:
                        return new DimValueHp((dimValueHp.ValueHp - (decimal)Unit.Offset) / (decimal)Unit.Scale, Unit);
                    case ConversionStepDirection.ToBase:
                        return new DimValueHp(dimValueHp.ValueHp * (decimal)dimValueHp.DimUnit.Scale + (decimal)dimValueHp.DimUnit.Offset, Unit.BaseUnit);
                    default:
                        return dimValueHp;
                }
            }

            public override string ToString()
            {
                return $"{FromUnit}->{ToUnit}";
            }
        }

        /// <summary>
        /// Conversion chain direction
        /// </summary>
        private enum ConversionStepDirection
        {
            /// <summary>
            /// No conversion
            /// </summary>
            None,

            /// <summary>
            /// When converting, subtract <see cref="DimUnit.Offset"/> and divide value by <see cref="DimUnit.Scale"/>
            /// </summary>
            FromBase,

            /// <summary>
            /// When converting, multiply value by <see cref="DimUnit.Scale"/> and add <see cref="DimUnit.Offset"/>
            /// </summary>
            ToBase
        }

        private struct ConversionChainKey
        {
            public DimUnitId FromUnitId;
            public DimUnitId ToUnitId;
        }

        /// <summary>
        /// Similar to DimValue, but uses HP values if double conversion fails
        /// </summary>
        private struct DimValueHp
        {
            /// <summary>
            /// Approximate bounds of the decimal range; casting a double outside them would throw.
            /// </summary>
            private const double MinDecimal = -7.922816251426434E+28;

            private const double MaxDecimal = 7.922816251426434E+28;

            /// <summary>
            /// Doubles strictly between these bounds, including zero, are kept as double only,
            /// since decimal cannot hold magnitudes below about 1E-28.
            /// </summary>
            private const double NegativeDecimalEpsilon = -1E-28;

            private const double PositiveDecimalEpsilon = 1E-28;

            public double ValueDp { get; private set; }

            public decimal ValueHp { get; private set; }

            public IDimUnit DimUnit { get; private set; }

            public bool IsHp { get; private set; }

            /// <summary>
            /// A decimal result always counts as high precision; its double copy is kept for the
            /// fallback path.
            /// </summary>
            public DimValueHp(decimal value, IDimUnit dimUnit)
            {
                ValueDp = (double)value;
                ValueHp = value;
                DimUnit = dimUnit;
                IsHp = true;
            }

            public DimValueHp(double value, IDimUnit dimUnit)
            {
                ValueDp = value;
                if (CanConvertFromDouble(value))
                {
                    ValueHp = (decimal)value;
                    IsHp = true;
                }
                else
                {
                    // Zero is a placeholder; ValueHp is read only when IsHp is true.
                    ValueHp = decimal.Zero;
                    IsHp = false;
                }
                DimUnit = dimUnit;
            }

            private static bool CanConvertFromDouble(double value)
            {
                if (MinDecimal < value && value < MaxDecimal)
                {
                    // True when the value is at or beyond either epsilon, i.e. not within the tiny
                    // band around zero.
                    return !(NegativeDecimalEpsilon < value) || !(value < PositiveDecimalEpsilon);
                }
                return false;
            }

            public static implicit operator DimValueHp(DimValue v)
            {
                return new DimValueHp(v.Value, v.DimUnit);
            }

            public static implicit operator DimValue(DimValueHp v)
            {
                return new DimValue(v.ValueDp, v.DimUnit.Id);
            }
        }
    }
}
