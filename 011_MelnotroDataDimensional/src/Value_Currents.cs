namespace Melnotro.Data.Dimensional
{
    /// <summary>
        /// Dimensional values of ampere.
        /// </summary>
        [System.Serializable(), 
        System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricCurrentTeraampereValueTypeConverter)), 
        System.Runtime.Serialization.DataContractAttribute(Namespace="http://melnotro.com/ns/Data/Dimensional")]
        public struct ElectricCurrentTeraampereValue : IDimValue, System.IComparable, System.IFormattable, System.IConvertible
        {
            
            #region Value Conversion Section
            
            public static implicit operator DimValue(ElectricCurrentTeraampereValue value)
            {
                return new DimValue(value.Value, ((DimUnitId)(value.Unit)));
            }
            
            /// <summary>
            /// Only the dimension is checked here, not the unit. Any electric current unit is
            /// accepted and rescaled to teraampere, so a DimValue of 5 milliampere becomes 5e-15
            /// here. A value of any other dimension throws InvalidCastException rather than being
            /// reinterpreted.
            /// </summary>
            public static explicit operator ElectricCurrentTeraampereValue(DimValue value)
            {
                if ((value.DimUnit.Dimension != Dimension.ElectricCurrent))
                {
                    throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));
                }
                return new ElectricCurrentTeraampereValue(value.ConvertTo(((DimUnitId)(ElectricCurrentUnit.Teraampere))).Value);
            }
            
            /// <summary>
            /// Converts generic typed instance to strong typed instance with any supported units.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in mode to convert.
            /// </para>
            /// <para>
            /// Returns value represented with mode unit.
            /// </para>
            public static implicit operator ElectricCurrentValue(ElectricCurrentTeraampereValue value)
            {
                return new ElectricCurrentValue(value.Value, value.Unit);
            }
            
            /// <summary>
            /// Converts generic typed instance to strong typed instance with any supported units.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in <see cref="ElectricCurrentValue"/>.
            /// </para>
            /// <para>
            /// Returns <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            public static implicit operator ElectricCurrentTeraampereValue(ElectricCurrentValue value)
            {
                return new ElectricCurrentTeraampereValue(value.ConvertTo(ElectricCurrentUnit.Teraampere).Value);
            }
            
            /// <summary>
            /// Converts <see cref="ElectricCurrentTeraampereValue"/> to System.Double directly. 
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// Returns value of type System.Double.
            /// </para>
            public static implicit operator double(ElectricCurrentTeraampereValue value)
            {
                // This returns the raw teraampere magnitude and drops the unit. Comparing the
                // result with a double from a milliampere value compares numbers of different
                // scales.
                return value.Value;
            }
            
            /// <summary>
            /// Implicitly converts a <see cref="System.Double"/> to <see cref="ElectricCurrentTeraampereValue"/> to keep compatibility with older versions.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in System.Double.
            /// </para>
            /// <para>
            /// Returns value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            public static implicit operator ElectricCurrentTeraampereValue(double value)
            {
                // The double is taken as a teraampere magnitude with no scaling. Writing 3 gives 3
                // teraampere.
                return new ElectricCurrentTeraampereValue(value);
            }
            #endregion
            
            #region Comparison and Arithmetic Section
            
            public static bool operator  ==(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                // Equality is decided by DimValue equality on the converted values, not by
                // comparing Value directly.
                return ((DimValue)left == (DimValue)right);
            }
            
            public static bool operator  !=(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                return ((DimValue)left != (DimValue)right);
            }
            
            public static bool operator  <(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                return ((DimValue)left < (DimValue)right);
            }
            
            public static bool operator  <=(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                return ((DimValue)left <= (DimValue)right);
            }
            
            public static bool operator  >(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                return ((DimValue)left > (DimValue)right);
            }
            
            public static bool operator  >=(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                return ((DimValue)left >= (DimValue)right);
            }
            
            /// <summary>
            /// Negates <see cref="ElectricCurrentTeraampereValue"/>.
            /// </summary>
            /// <para>
            /// <paramref name="dv"/> Input value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentTeraampereValue"/> value which is a negation of the specified value.
            /// </para>
            public static ElectricCurrentTeraampereValue operator  -(ElectricCurrentTeraampereValue dv)
            {
                return new ElectricCurrentTeraampereValue(-dv.Value);
            }
            
            /// <summary>
            /// Addition of two <see cref="ElectricCurrentTeraampereValue"/> values.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> Left operand value of type <see cref="ElectricCurrentTeraampereValue"/> to the sum.
            /// </para>
            /// <para>
            /// <paramref name="right"/> Right operand value of type <see cref="ElectricCurrentTeraampereValue"/> to the sum.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentTeraampereValue"/> value which is sum of the specified values.
            /// </para>
            public static ElectricCurrentTeraampereValue operator  +(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                // The sum goes through DimValue and back through the explicit cast. That cast
                // checks the dimension and rescales to teraampere, so the result always carries
                // this struct's fixed unit.
                return ((ElectricCurrentTeraampereValue)(((DimValue)left + (DimValue)right)));
            }

            /// <summary>
            /// Subtract two <see cref="ElectricCurrentTeraampereValue"/> values.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> minuend of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> subtrahend of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentTeraampereValue"/> value which is difference of the specified values.
            /// </para>
            public static ElectricCurrentTeraampereValue operator  -(ElectricCurrentTeraampereValue left, ElectricCurrentTeraampereValue right)
            {
                return ((ElectricCurrentTeraampereValue)(((DimValue)left - (DimValue)right)));
            }
            
            /// <summary>
            /// Multiplies <see cref="ElectricCurrentTeraampereValue"/> value by numerical value. Zero value is produced in case of multiplication by zero value.
            /// </summary> 
            /// <para>
            /// <paramref name="left"/> left source operand value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type double.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentTeraampereValue"/> value which is product of the specified values with unit of the left <see cref="ElectricCurrentTeraampereValue"/> operand.
            /// </para>
            public static ElectricCurrentTeraampereValue operator  *(ElectricCurrentTeraampereValue left, double right)
            {
                // This multiplies the raw magnitude with no unit round-trip. A factor of 0 gives
                // 0, and NaN or infinity carry through.
                return new ElectricCurrentTeraampereValue(left.Value * right);
            }
            
            /// <summary>
            /// Multiplies <see cref="ElectricCurrentTeraampereValue"/> value by numerical value. Zero value is produced in case of multiplication by zero value.
            /// </summary> 
            /// <para>
            /// <paramref name="left"/> left source operand value of type double.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentTeraampereValue"/> value which is product of the specified values with unit of the right <see cref="ElectricCurrentTeraampereValue"/> operand.
            /// </para>
            public static ElectricCurrentTeraampereValue operator  *(double left, ElectricCurrentTeraampereValue right)
            {
                return new ElectricCurrentTeraampereValue(left * right.Value);
            }
            
            /// <summary>
            /// Multiplication of <see cref="ElectricCurrentTeraampereValue"/> value with other dimensional value produces 
            /// combined dimensional value according to multiplication rules.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> left source operand value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type <see cref="DimValue"/>.
            /// </para>
            /// <para>
            /// Returns new dimensional value which represents product of the specified values.
            /// </para>
            public static DimValue operator  *(ElectricCurrentTeraampereValue left, DimValue right)
            {
                return ((DimValue)left * right);
            }
            
            /// <summary>
            /// Division of <see cref="ElectricCurrentTeraampereValue"/> value by numerical value. Floating-point division by zero produces <see cref="System.Double.PositiveInfinity"/>, 
            /// <see cref="System.Double.NegativeInfinity"/> or <see cref="System.Double.NaN"/> results.
            /// </summary> 
            /// <para>
            /// <paramref name="left"/> left source operand value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type double.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentTeraampereValue"/> value which is division of the specified values with unit of <see cref="ElectricCurrentTeraampereValue"/> operand.
            /// </para>
            public static ElectricCurrentTeraampereValue operator  /(ElectricCurrentTeraampereValue left, double right)
            {
                // Unlike the multiply operators, this division is wrapped in a DimValue and cast
                // back. The cast brings back the same unit, so the magnitude is just left.Value /
                // right, for example 6 / 4 = 1.5.
                return ((ElectricCurrentTeraampereValue)(new DimValue((left.Value / right), ((DimUnitId)(left.Unit)))));
            }

            /// <summary>
            /// Division of numerical value by <see cref="ElectricCurrentTeraampereValue"/> value. Floating-point division by zero produces 
            /// <see cref="System.Double.PositiveInfinity"/>, <see cref="System.Double.NegativeInfinity"/> or <see cref="System.Double.NaN"/> results.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> left source operand value of type double.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new dimensional value which is division of the specified values.
            /// </para>
            public static DimValue operator  /(double left, ElectricCurrentTeraampereValue right)
            {
                // The number is treated as a dimensionless DimValue. The result is then a DimValue
                // whose unit comes from DimValue division, and it is not a current.
                return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right);
            }
            
            /// <summary>
            /// Division of <see cref="ElectricCurrentTeraampereValue"/> value by other dimensional value produces 
            /// combined dimensional value according to division rules.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> left source operand of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand of type <see cref="DimValue"/>.
            /// </para>
            /// <para>
            /// Returns new dimensional value which represents division of the specified values.
            /// </para>
            public static DimValue operator  /(ElectricCurrentTeraampereValue left, DimValue right)
            {
                return ((DimValue)left / right);
            }
            #endregion
            
            #region Parsing Section
            
            /// <summary>
            /// Tries to parse specified <paramref name="s"/> as <see cref="ElectricCurrentTeraampereValue"/> value.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// <paramref name="dv"/> is parsed result value of type <see cref="ElectricCurrentTeraampereValue"/> in case of 
            /// successfull validation and parsing; equals to <see cref="Zero"/> otherwise.
            /// </para>
            /// <para>
            /// Returns false, if <paramref name="s"/> is invalid dimensional value for <see cref="ElectricCurrentTeraampereValue"/>; otherwise, true.
            /// </para>
            public static bool TryParse(string s, out ElectricCurrentTeraampereValue dv)
            {
                DimValue dimValue;
                // The teraampere unit id is passed as the parse context. The parsed DimValue is
                // then cast, so any electric current unit in the text is rescaled to teraampere.
                var result = DimValue.TryParse(s, ElectricCurrentTeraampereUnit.Instance.Id, out dimValue);
                if (result)
                {
                    // The explicit cast can throw InvalidCastException if the parsed value has
                    // another dimension. That exception is not caught, so this TryParse does not
                    // always return false on bad input.
                    dv = ((ElectricCurrentTeraampereValue)(dimValue));
                    return result;
                }
                // On failure dv is the default struct, whose Value is 0, which matches Zero.
                dv = new ElectricCurrentTeraampereValue();
                return result;
            }
            
            /// <summary>
            /// Tries parse specified <paramref name="s"/> as <see cref="ElectricCurrentTeraampereValue"/> value supplemented with <paramref name="provider"/> and <paramref name="preferences"/>.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// <paramref name="provider"/> may be specified for localized parsing; otherwise <see cref="System.Globalization.CultureInfo.CurrentCulture"/> will be used.
            /// </para>
            /// <para>
            /// <paramref name="preferences"/> may be specified for parsing value without units or with custom unit labels; otherwise <see cref="IDimPreferences.PreferedInstance"/> will be used.
            /// </para>
            /// <para>
            /// <paramref name="dv"/> is parsed result value of type <see cref="ElectricCurrentTeraampereValue"/> in case of 
            /// successfull validation and parsing; equals to <see cref="Zero"/> otherwise.
            /// </para>
            /// <para>
            /// Returns false, if <paramref name="s"/> is invalid dimensional value for <see cref="ElectricCurrentTeraampereValue"/>; otherwise, true.
            /// </para>
            /// <exception cref="System.ArgumentNullException">
            /// <paramref name="s"/> is a <see langword="null"/> value.
            /// </exception>
            public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out ElectricCurrentTeraampereValue dv)
            {
                DimValue dimValue;
                var result = DimValue.TryParse(s, provider, preferences, ElectricCurrentTeraampereUnit.Instance.Id, out dimValue);
                if (result)
                {
                    dv = ((ElectricCurrentTeraampereValue)(dimValue));
                    return result;
                }
                // On failure dv is the default struct, whose Value is 0, which matches Zero.
                dv = new ElectricCurrentTeraampereValue();
                return result;
            }
            
            /// <summary>
            /// Parses specified <paramref name="s"/> as <see cref="ElectricCurrentTeraampereValue"/> value in case of successfull validation.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// Returns parsed value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <exception cref="System.ArgumentException">
            /// <paramref name="s"/> can not be interpreted as dimensional value. 
            /// </exception>
            public static ElectricCurrentTeraampereValue Parse(string s)
            {
                return ((ElectricCurrentTeraampereValue)(DimValue.Parse(s, ElectricCurrentTeraampereUnit.Instance.Id)));
            }
            
            /// <summary>
            /// Parses specified <paramref name="s"/> as <see cref="ElectricCurrentTeraampereValue"/> value supplemented with <paramref name="provider"/> and <paramref name="preferences"/> in case of successfull validation.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// <paramref name="provider"/> may be specified for localized parsing; otherwise <see cref="System.Globalization.CultureInfo.CurrentCulture"/> will be used.
            /// </para>
            /// <para>
            /// <paramref name="preferences"/> may be specified for parsing value without units or with custom unit labels; otherwise <see cref="IDimPreferences.PreferedInstance"/> will be used.
            /// </para>
            /// <para>
            /// Returns parsed value of type <see cref="ElectricCurrentTeraampereValue"/>.
            /// </para>
            /// <exception cref="System.ArgumentNullException">
            /// <paramref name="s"/> is a <see langword="null"/> value.
            /// </exception>
            /// <exception cref="System.ArgumentException">
            /// <paramref name="s"/> can not be interpreted as dimensional value. 
            /// </exception>
            public static ElectricCurrentTeraampereValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null)
            {
                return ((ElectricCurrentTeraampereValue)(DimValue.Parse(s, ElectricCurrentTeraampereUnit.Instance.Id, provider, preferences)));
            }
            #endregion
            #region Generated Code
            
            #region Construction Section
            
            /// <summary>
            /// Creates value using initial value.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> is initial value for the newly created instance.
            /// </para>
            public ElectricCurrentTeraampereValue(double value)
            {
                this.Value = value;
            }

            /// <summary>
            /// Creates a value from a string.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> to create <see cref="ElectricCurrentTeraampereValue"/> from.
            /// </para>
            /// <para>
            /// <paramref name="provider"/> format provider for parsing the <paramref name="s"/> argument.
            /// </para>
            public ElectricCurrentTeraampereValue(string s, System.IFormatProvider provider = null, IDimPreferences preferences = null)
            {
                DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Teraampere, provider, preferences);
                this.Value = dv.ConvertTo(((DimUnitId)(ElectricCurrentUnit.Teraampere))).Value;
            }
            #endregion
            
            #region Properties Section

            /// <summary>
            /// Gets or sets value magnitude of specified units <see cref="Unit"/> to initialize new instance.
            /// </summary>
            public double Value { get; set; }
            
            /// <summary>
            /// Gets value unit which is always <see cref="ElectricCurrentUnit.Teraampere"/> in current typed instance.
            /// </summary>
            public ElectricCurrentUnit Unit
            {
                get
                {
                    return ElectricCurrentUnit.Teraampere;
                }
            }
            
            DimUnitId IDimValue.DimUnitId
            {
                get
                {
                    return ((DimUnitId)(this.Unit));
                }
            }
            
            IDimUnit IDimValue.DimUnit
            {
                get
                {
                    // This is an indexer lookup in the shared repository, and it is done on every
                    // access.
                    return DimUnitRepository.Units[((DimUnitId)(this.Unit))];
                }
            }
            #endregion
            
            #region Methods Section
            
            /// <summary>
            /// Creates a new value with absolute value.
            /// </summary>
            public ElectricCurrentTeraampereValue Abs()
            {
                return new ElectricCurrentTeraampereValue(((double)(System.Math.Abs(this.Value))));
            }
            
            /// <summary>
            /// Converts the current dimension value to  its standard unit. 
            /// </summary>
            /// <para>
            /// Returns current instance as <see cref="ElectricCurrentValue"/> if it is already in standard <see cref="ElectricCurrentUnitDefinition.StandardUnit"/> unit;
            /// new  <see cref="ElectricCurrentValue"/> instance value in standard <see cref="ElectricCurrentUnitDefinition.StandardUnit"/> unit otherwise.
            /// </para>
            public ElectricCurrentValue ToStandardUnit()
            {
                // For a teraampere value this checks whether the unit is standard. If it is not,
                // the value is converted to ampere. A value of 2 would become 2e12 ampere.
                if (((IDimValue)(this)).DimUnit.IsStandard)
                {
                    return this;
                }
                return ((ElectricCurrentValue)(DimUnitConverter.Convert(((DimValue)(this)), ((DimUnitId)(ElectricCurrentUnit.Ampere)))));
            }
            
            /// <summary>
            /// Converts the current dimension value to specified <see cref="ElectricCurrentUnit"/>.
            /// </summary>
            /// <para>
            /// <paramref name="unit"/> the <see cref="ElectricCurrentValue"/> value unit to  mode.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentValue"/> instance in specified <paramref name="unit"/> unit.
            /// </para>
            public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit)
            {
                return ((ElectricCurrentValue)(DimUnitConverter.Convert(((DimValue)(this)), ((DimUnitId)(unit)))));
            }
            
            /// <summary>
            /// Checks whether the current <see cref="ElectricCurrentValue"/> type may be converted to specified DimUnitId.
            /// </summary>
            /// <para>
            /// <paramref name="dimUnitId"/> the <see cref="DimUnitId"/> value to mode values.
            /// </para>
            /// <para>
            /// Returns true if the current <see cref="ElectricCurrentValue"/> instance can be converted to <paramref name="dimUnitId"/>, false otherwise.
            /// </para>
            public bool CanConvertTo(DimUnitId dimUnitId)
            {
                return DimUnitConverter.CanConvert(((DimUnitId)(this.Unit)), dimUnitId);
            }
            
            IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
            {
                return (DimUnitConverter.Convert(((DimValue)(this)), dimUnitId));
            }
            
            /// <summary>
            /// The preferred system is ignored. A fixed-unit struct always keeps teraampere.
            /// </summary>
            IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
            {
                return (this);
            }

            /// <summary>
            /// A non-IDimValue argument, including null, returns 0 and so compares equal. The
            /// IDimValue branch compares through DimValue, which may hold a unit other than this
            /// struct's.
            /// </summary>
            public int CompareTo(object other)
            {
                if ((other is IDimValue))
                {
                    // The other value is wrapped as a DimValue so the < and > operators of
                    // DimValue decide the order. Equal magnitudes in matching units fall through
                    // to 0.
                    DimValue dimValue = new DimValue(((IDimValue)(other)));
                    if ((((DimValue)(this)) < dimValue))
                    {
                        return -1;
                    }
                    if ((((DimValue)(this)) > dimValue))
                    {
                        return 1;
                    }
                    return 0;
                }
                return 0;
            }
            
            /// <summary>
            /// Equality is delegated to DimValue.Equals on this value's DimValue form. This keeps
            /// Equals in line with GetHashCode below, which uses the same form.
            /// </summary>
            public override bool Equals(object obj)
            {
                return ((DimValue)(this)).Equals(obj);
            }
            
            /// <summary>
            /// The hash comes from the same DimValue form that Equals uses, so values that are
            /// equal by Equals get the same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return ((DimValue)(this)).GetHashCode();
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentTeraampereValue"/> value.
            /// </summary>
            /// <para>
            /// Returns a <see cref="System.String"/> representation of a <see cref="ElectricCurrentTeraampereValue"/> value.
            /// </para>
            public override string ToString()
            {
                // The true flag is passed on every ToString overload, so the output of all of them
                // is consistent.
                return ((DimValue)(this)).ToString(true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentTeraampereValue"/> value using specified preferences.
            /// </summary>
            /// <para>
            /// <paramref name="provider"/> The format provider to use for the conversion.
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation of a <see cref="ElectricCurrentTeraampereValue"/> value in appropriate <see cref="ElectricCurrentUnit"/> units.
            /// </para>
            public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null)
            {
                return ((DimValue)(this)).ToString(provider, preferences, true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentTeraampereValue"/> value using specified preferences.
            /// </summary>
            /// <para>
            /// <paramref name="format"/> to format the value (if null skip formatting and treat as "F" argument).
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation of a <see cref="ElectricCurrentTeraampereValue"/> value in appropriate <see cref="ElectricCurrentUnit"/> units.
            /// </para>
            public string ToString(string format)
            {
                return ((DimValue)(this)).ToString(format, true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentTeraampereValue"/> value. Supplemented with <paramref name="format"/> and <paramref name="provider"/>.
            /// </summary>
            /// <para>
            /// <paramref name="format"/> to format the value (if null skip formatting and treat as "F" argument).
            /// </para>
            /// <para>
            /// <paramref name="provider"/> to format current value.
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation for the <see cref="ElectricCurrentTeraampereValue"/> value.
            /// </para>
            public string ToString(string format, System.IFormatProvider provider)
            {
                return ((DimValue)(this)).ToString(format, provider, true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentTeraampereValue"/> value using specified preferences. Supplemented with <paramref name="format"/> and <paramref name="provider"/> and user <paramref name="preferences"/>.
            /// </summary>
            /// <para>
            /// <paramref name="format"/> to format the value (if null skip formatting and treat as "F" argument).
            /// </para>
            /// <para>
            /// <paramref name="provider"/> to format current value.
            /// </para>
            /// <para>
            /// <paramref name="preferences"/> to format current value.
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation for the <see cref="ElectricCurrentTeraampereValue"/> value.
            /// </para>
            public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences)
            {
                return ((DimValue)(this)).ToString(format, provider, preferences, true);
            }
            
            public string ToInvariantAsIsString()
            {
                return ((DimValue)(this)).ToInvariantAsIsString();
            }
            
            /// <summary>
            /// This is the only data member, so serialization stores the value as one invariant
            /// text that includes its unit. It is not stored as the raw double.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name="Value")]
            private string SerValue
            {
                get
                {
                    return ToInvariantAsIsString();
                }
                set
                {
                    // The invariant culture matches the getter's ToInvariantAsIsString output. Any
                    // current unit in the stored text is rescaled to teraampere.
                    DimValue dv = DimValue.Parse(value, Dimension.ElectricCurrent, System.Globalization.CultureInfo.InvariantCulture, null);
                    this.Value = dv.ConvertTo(((DimUnitId)(ElectricCurrentUnit.Teraampere))).Value;
                }
            }
            
            #endregion
            
            #region IConvertible Section
            
            /// <summary>
            /// Object is returned so that System.Convert routes non-primitive targets through
            /// ToType.
            /// </summary>
            System.TypeCode System.IConvertible.GetTypeCode()
            {
                return System.TypeCode.Object;
            }
            
            bool System.IConvertible.ToBoolean(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            byte System.IConvertible.ToByte(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            char System.IConvertible.ToChar(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            System.DateTime System.IConvertible.ToDateTime(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            decimal System.IConvertible.ToDecimal(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            short System.IConvertible.ToInt16(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            int System.IConvertible.ToInt32(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            long System.IConvertible.ToInt64(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            sbyte System.IConvertible.ToSByte(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            float System.IConvertible.ToSingle(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            string System.IConvertible.ToString(System.IFormatProvider provider)
            {
                // This calls the provider overload with null preferences.
                return this.ToString(provider);
            }
            
            ushort System.IConvertible.ToUInt16(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            uint System.IConvertible.ToUInt32(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            ulong System.IConvertible.ToUInt64(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            double System.IConvertible.ToDouble(System.IFormatProvider provider)
            {
                // This returns the teraampere magnitude, not ampere.
                return this.Value;
            }
            
            object System.IConvertible.ToType(System.Type conversionType, System.IFormatProvider provider)
            {
                if ((conversionType == typeof(ElectricCurrentValue)))
                {
                    return ((ElectricCurrentValue)(this));
                }
                if ((conversionType == typeof(double)))
                {
                    return ((System.IConvertible)(this)).ToDouble(provider);
                }
                if ((conversionType == typeof(DimValue)))
                {
                    return ((DimValue)(this));
                }
                // An IDimValue request is answered with the DimValue form, not with this struct
                // boxed.
                if ((conversionType == typeof(IDimValue)))
                {
                    return ((DimValue)(this));
                }
                IDimUnit unit;
                // Other typed value structs are found through their registered unit. They must be
                // electric current, and they are built with a constructor taking a single double
                // in that unit.
                if ((Melnotro.Data.Dimensional.DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) 
                            && (unit.Dimension == Dimension.ElectricCurrent)))
                {
                    // The magnitude is converted to the target's unit first. Going from 1
                    // teraampere to a milliampere type passes 1e15.
                    return System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert(((DimValue)(this)), unit.Id).Value);
                }
                // Any other target type is rejected with NotSupportedException.
                throw new System.NotSupportedException();
            }
            #endregion
            
            #region Static Fields Section
            
            /// <summary>
            /// Static constant field contains zero value.
            /// </summary>
            public static readonly ElectricCurrentTeraampereValue Zero = new ElectricCurrentTeraampereValue(0);
            #endregion
            #endregion
        }
    
    /// <summary>
        /// Dimensional values of ampere.
        /// </summary>
        [System.Serializable(), 
        System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricCurrentMilliampereValueTypeConverter)), 
        System.Runtime.Serialization.DataContractAttribute(Namespace="http://melnotro.com/ns/Data/Dimensional")]
        public struct ElectricCurrentMilliampereValue : IDimValue, System.IComparable, System.IFormattable, System.IConvertible
        {
            
            #region Value Conversion Section
            
            public static implicit operator DimValue(ElectricCurrentMilliampereValue value)
            {
                return new DimValue(value.Value, ((DimUnitId)(value.Unit)));
            }
            
            /// <summary>
            /// Only the dimension is checked here, not the unit. Any electric current unit is
            /// accepted and rescaled to milliampere, so a DimValue of 2 ampere becomes 2000 here. A
            /// value of any other dimension throws InvalidCastException.
            /// </summary>
            public static explicit operator ElectricCurrentMilliampereValue(DimValue value)
            {
                if ((value.DimUnit.Dimension != Dimension.ElectricCurrent))
                {
                    throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));
                }
                return new ElectricCurrentMilliampereValue(value.ConvertTo(((DimUnitId)(ElectricCurrentUnit.Milliampere))).Value);
            }
            
            /// <summary>
            /// Converts generic typed instance to strong typed instance with any supported units.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in mode to convert.
            /// </para>
            /// <para>
            /// Returns value represented with mode unit.
            /// </para>
            public static implicit operator ElectricCurrentValue(ElectricCurrentMilliampereValue value)
            {
                return new ElectricCurrentValue(value.Value, value.Unit);
            }
            
            /// <summary>
            /// Converts generic typed instance to strong typed instance with any supported units.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in <see cref="ElectricCurrentValue"/>.
            /// </para>
            /// <para>
            /// Returns <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            public static implicit operator ElectricCurrentMilliampereValue(ElectricCurrentValue value)
            {
                return new ElectricCurrentMilliampereValue(value.ConvertTo(ElectricCurrentUnit.Milliampere).Value);
            }
            
            /// <summary>
            /// Converts <see cref="ElectricCurrentMilliampereValue"/> to System.Double directly. 
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// Returns value of type System.Double.
            /// </para>
            public static implicit operator double(ElectricCurrentMilliampereValue value)
            {
                // This returns the raw milliampere magnitude and drops the unit. Comparing the
                // result with a double from a teraampere value compares numbers of different
                // scales.
                return value.Value;
            }
            
            /// <summary>
            /// Implicitly converts a <see cref="System.Double"/> to <see cref="ElectricCurrentMilliampereValue"/> to keep compatibility with older versions.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> Input value in System.Double.
            /// </para>
            /// <para>
            /// Returns value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            public static implicit operator ElectricCurrentMilliampereValue(double value)
            {
                // The double is taken as a milliampere magnitude with no scaling. Writing 3 gives
                // 3 milliampere.
                return new ElectricCurrentMilliampereValue(value);
            }
            #endregion
            
            #region Comparison and Arithmetic Section
            
            public static bool operator  ==(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                // Equality is decided by DimValue equality on the converted values, not by
                // comparing Value directly.
                return ((DimValue)left == (DimValue)right);
            }
            
            public static bool operator  !=(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                return ((DimValue)left != (DimValue)right);
            }
            
            public static bool operator  <(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                return ((DimValue)left < (DimValue)right);
            }
            
            public static bool operator  <=(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                return ((DimValue)left <= (DimValue)right);
            }
            
            public static bool operator  >(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                return ((DimValue)left > (DimValue)right);
            }
            
            public static bool operator  >=(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                return ((DimValue)left >= (DimValue)right);
            }
            
            /// <summary>
            /// Negates <see cref="ElectricCurrentMilliampereValue"/>.
            /// </summary>
            /// <para>
            /// <paramref name="dv"/> Input value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentMilliampereValue"/> value which is a negation of the specified value.
            /// </para>
            public static ElectricCurrentMilliampereValue operator  -(ElectricCurrentMilliampereValue dv)
            {
                return new ElectricCurrentMilliampereValue(-dv.Value);
            }
            
            /// <summary>
            /// Addition of two <see cref="ElectricCurrentMilliampereValue"/> values.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> Left operand value of type <see cref="ElectricCurrentMilliampereValue"/> to the sum.
            /// </para>
            /// <para>
            /// <paramref name="right"/> Right operand value of type <see cref="ElectricCurrentMilliampereValue"/> to the sum.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentMilliampereValue"/> value which is sum of the specified values.
            /// </para>
            public static ElectricCurrentMilliampereValue operator  +(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                // The sum goes through DimValue and back through the explicit cast. That cast
                // checks the dimension and rescales to milliampere, so the result always carries
                // this struct's fixed unit.
                return ((ElectricCurrentMilliampereValue)(((DimValue)left + (DimValue)right)));
            }

            /// <summary>
            /// Subtract two <see cref="ElectricCurrentMilliampereValue"/> values.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> minuend of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> subtrahend of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentMilliampereValue"/> value which is difference of the specified values.
            /// </para>
            public static ElectricCurrentMilliampereValue operator  -(ElectricCurrentMilliampereValue left, ElectricCurrentMilliampereValue right)
            {
                return ((ElectricCurrentMilliampereValue)(((DimValue)left - (DimValue)right)));
            }
            
            /// <summary>
            /// Multiplies <see cref="ElectricCurrentMilliampereValue"/> value by numerical value. Zero value is produced in case of multiplication by zero value.
            /// </summary> 
            /// <para>
            /// <paramref name="left"/> left source operand value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type double.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentMilliampereValue"/> value which is product of the specified values with unit of the left <see cref="ElectricCurrentMilliampereValue"/> operand.
            /// </para>
            public static ElectricCurrentMilliampereValue operator  *(ElectricCurrentMilliampereValue left, double right)
            {
                // This multiplies the raw magnitude with no unit round-trip. A factor of 0 gives
                // 0, and NaN or infinity carry through.
                return new ElectricCurrentMilliampereValue(left.Value * right);
            }
            
            /// <summary>
            /// Multiplies <see cref="ElectricCurrentMilliampereValue"/> value by numerical value. Zero value is produced in case of multiplication by zero value.
            /// </summary> 
            /// <para>
            /// <paramref name="left"/> left source operand value of type double.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentMilliampereValue"/> value which is product of the specified values with unit of the right <see cref="ElectricCurrentMilliampereValue"/> operand.
            /// </para>
            public static ElectricCurrentMilliampereValue operator  *(double left, ElectricCurrentMilliampereValue right)
            {
                return new ElectricCurrentMilliampereValue(left * right.Value);
            }
            
            /// <summary>
            /// Multiplication of <see cref="ElectricCurrentMilliampereValue"/> value with other dimensional value produces 
            /// combined dimensional value according to multiplication rules.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> left source operand value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type <see cref="DimValue"/>.
            /// </para>
            /// <para>
            /// Returns new dimensional value which represents product of the specified values.
            /// </para>
            public static DimValue operator  *(ElectricCurrentMilliampereValue left, DimValue right)
            {
                return ((DimValue)left * right);
            }
            
            /// <summary>
            /// Division of <see cref="ElectricCurrentMilliampereValue"/> value by numerical value. Floating-point division by zero produces <see cref="System.Double.PositiveInfinity"/>, 
            /// <see cref="System.Double.NegativeInfinity"/> or <see cref="System.Double.NaN"/> results.
            /// </summary> 
            /// <para>
            /// <paramref name="left"/> left source operand value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type double.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentMilliampereValue"/> value which is division of the specified values with unit of <see cref="ElectricCurrentMilliampereValue"/> operand.
            /// </para>
            public static ElectricCurrentMilliampereValue operator  /(ElectricCurrentMilliampereValue left, double right)
            {
                // The division is wrapped in a DimValue and cast back. The unit is unchanged, so
                // the magnitude is left.Value / right, for example 6 / 4 = 1.5 milliampere.
                return ((ElectricCurrentMilliampereValue)(new DimValue((left.Value / right), ((DimUnitId)(left.Unit)))));
            }

            /// <summary>
            /// Division of numerical value by <see cref="ElectricCurrentMilliampereValue"/> value. Floating-point division by zero produces 
            /// <see cref="System.Double.PositiveInfinity"/>, <see cref="System.Double.NegativeInfinity"/> or <see cref="System.Double.NaN"/> results.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> left source operand value of type double.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// Returns new dimensional value which is division of the specified values.
            /// </para>
            public static DimValue operator  /(double left, ElectricCurrentMilliampereValue right)
            {
                // The number is treated as a dimensionless DimValue. The result is then a DimValue
                // whose unit comes from DimValue division, and it is not a current.
                return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right);
            }
            
            /// <summary>
            /// Division of <see cref="ElectricCurrentMilliampereValue"/> value by other dimensional value produces 
            /// combined dimensional value according to division rules.
            /// </summary>
            /// <para>
            /// <paramref name="left"/> left source operand of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <para>
            /// <paramref name="right"/> right source operand of type <see cref="DimValue"/>.
            /// </para>
            /// <para>
            /// Returns new dimensional value which represents division of the specified values.
            /// </para>
            public static DimValue operator  /(ElectricCurrentMilliampereValue left, DimValue right)
            {
                return ((DimValue)left / right);
            }
            #endregion
            
            #region Parsing Section
            
            /// <summary>
            /// Tries to parse specified <paramref name="s"/> as <see cref="ElectricCurrentMilliampereValue"/> value.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// <paramref name="dv"/> is parsed result value of type <see cref="ElectricCurrentMilliampereValue"/> in case of 
            /// successfull validation and parsing; equals to <see cref="Zero"/> otherwise.
            /// </para>
            /// <para>
            /// Returns false, if <paramref name="s"/> is invalid dimensional value for <see cref="ElectricCurrentMilliampereValue"/>; otherwise, true.
            /// </para>
            public static bool TryParse(string s, out ElectricCurrentMilliampereValue dv)
            {
                DimValue dimValue;
                // The milliampere unit id is passed as the parse context. The parsed DimValue is
                // then cast, so any electric current unit in the text is rescaled to milliampere.
                var result = DimValue.TryParse(s, ElectricCurrentMilliampereUnit.Instance.Id, out dimValue);
                if (result)
                {
                    // The explicit cast can throw InvalidCastException if the parsed value has
                    // another dimension. That exception is not caught, so this TryParse does not
                    // always return false on bad input.
                    dv = ((ElectricCurrentMilliampereValue)(dimValue));
                    return result;
                }
                // On failure dv is the default struct, whose Value is 0, which matches Zero.
                dv = new ElectricCurrentMilliampereValue();
                return result;
            }
            
            /// <summary>
            /// Tries parse specified <paramref name="s"/> as <see cref="ElectricCurrentMilliampereValue"/> value supplemented with <paramref name="provider"/> and <paramref name="preferences"/>.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// <paramref name="provider"/> may be specified for localized parsing; otherwise <see cref="System.Globalization.CultureInfo.CurrentCulture"/> will be used.
            /// </para>
            /// <para>
            /// <paramref name="preferences"/> may be specified for parsing value without units or with custom unit labels; otherwise <see cref="IDimPreferences.PreferedInstance"/> will be used.
            /// </para>
            /// <para>
            /// <paramref name="dv"/> is parsed result value of type <see cref="ElectricCurrentMilliampereValue"/> in case of 
            /// successfull validation and parsing; equals to <see cref="Zero"/> otherwise.
            /// </para>
            /// <para>
            /// Returns false, if <paramref name="s"/> is invalid dimensional value for <see cref="ElectricCurrentMilliampereValue"/>; otherwise, true.
            /// </para>
            /// <exception cref="System.ArgumentNullException">
            /// <paramref name="s"/> is a <see langword="null"/> value.
            /// </exception>
            public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out ElectricCurrentMilliampereValue dv)
            {
                DimValue dimValue;
                var result = DimValue.TryParse(s, provider, preferences, ElectricCurrentMilliampereUnit.Instance.Id, out dimValue);
                if (result)
                {
                    dv = ((ElectricCurrentMilliampereValue)(dimValue));
                    return result;
                }
                // On failure dv is the default struct, whose Value is 0, which matches Zero.
                dv = new ElectricCurrentMilliampereValue();
                return result;
            }
            
            /// <summary>
            /// Parses specified <paramref name="s"/> as <see cref="ElectricCurrentMilliampereValue"/> value in case of successfull validation.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// Returns parsed value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <exception cref="System.ArgumentException">
            /// <paramref name="s"/> can not be interpreted as dimensional value. 
            /// </exception>
            public static ElectricCurrentMilliampereValue Parse(string s)
            {
                return ((ElectricCurrentMilliampereValue)(DimValue.Parse(s, ElectricCurrentMilliampereUnit.Instance.Id)));
            }
            
            /// <summary>
            /// Parses specified <paramref name="s"/> as <see cref="ElectricCurrentMilliampereValue"/> value supplemented with <paramref name="provider"/> and <paramref name="preferences"/> in case of successfull validation.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> is string representation of the value to parse.
            /// </para>
            /// <para>
            /// <paramref name="provider"/> may be specified for localized parsing; otherwise <see cref="System.Globalization.CultureInfo.CurrentCulture"/> will be used.
            /// </para>
            /// <para>
            /// <paramref name="preferences"/> may be specified for parsing value without units or with custom unit labels; otherwise <see cref="IDimPreferences.PreferedInstance"/> will be used.
            /// </para>
            /// <para>
            /// Returns parsed value of type <see cref="ElectricCurrentMilliampereValue"/>.
            /// </para>
            /// <exception cref="System.ArgumentNullException">
            /// <paramref name="s"/> is a <see langword="null"/> value.
            /// </exception>
            /// <exception cref="System.ArgumentException">
            /// <paramref name="s"/> can not be interpreted as dimensional value. 
            /// </exception>
            public static ElectricCurrentMilliampereValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null)
            {
                return ((ElectricCurrentMilliampereValue)(DimValue.Parse(s, ElectricCurrentMilliampereUnit.Instance.Id, provider, preferences)));
            }
            #endregion
            #region Generated Code
            
            #region Construction Section
            
            /// <summary>
            /// Creates value using initial value.
            /// </summary>
            /// <para>
            /// <paramref name="value"/> is initial value for the newly created instance.
            /// </para>
            public ElectricCurrentMilliampereValue(double value)
            {
                this.Value = value;
            }

            /// <summary>
            /// Creates a value from a string.
            /// </summary>
            /// <para>
            /// <paramref name="s"/> to create <see cref="ElectricCurrentMilliampereValue"/> from.
            /// </para>
            /// <para>
            /// <paramref name="provider"/> format provider for parsing the <paramref name="s"/> argument.
            /// </para>
            public ElectricCurrentMilliampereValue(string s, System.IFormatProvider provider = null, IDimPreferences preferences = null)
            {
                DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Milliampere, provider, preferences);
                this.Value = dv.ConvertTo(((DimUnitId)(ElectricCurrentUnit.Milliampere))).Value;
            }
            #endregion
            
            #region Properties Section

            /// <summary>
            /// Gets or sets value magnitude of specified units <see cref="Unit"/> to initialize new instance.
            /// </summary>
            public double Value { get; set; }
            
            /// <summary>
            /// Gets value unit which is always <see cref="ElectricCurrentUnit.Milliampere"/> in current typed instance.
            /// </summary>
            public ElectricCurrentUnit Unit
            {
                get
                {
                    return ElectricCurrentUnit.Milliampere;
                }
            }
            
            DimUnitId IDimValue.DimUnitId
            {
                get
                {
                    return ((DimUnitId)(this.Unit));
                }
            }
            
            IDimUnit IDimValue.DimUnit
            {
                get
                {
                    // This is an indexer lookup in the shared repository, and it is done on every
                    // access.
                    return DimUnitRepository.Units[((DimUnitId)(this.Unit))];
                }
            }
            #endregion
            
            #region Methods Section
            
            /// <summary>
            /// Creates a new value with absolute value.
            /// </summary>
            public ElectricCurrentMilliampereValue Abs()
            {
                return new ElectricCurrentMilliampereValue(((double)(System.Math.Abs(this.Value))));
            }
            
            /// <summary>
            /// Converts the current dimension value to  its standard unit. 
            /// </summary>
            /// <para>
            /// Returns current instance as <see cref="ElectricCurrentValue"/> if it is already in standard <see cref="ElectricCurrentUnitDefinition.StandardUnit"/> unit;
            /// new  <see cref="ElectricCurrentValue"/> instance value in standard <see cref="ElectricCurrentUnitDefinition.StandardUnit"/> unit otherwise.
            /// </para>
            public ElectricCurrentValue ToStandardUnit()
            {
                // For a milliampere value this checks whether the unit is standard. If it is not,
                // the value is converted to ampere. A value of 2500 would become 2.5 ampere.
                if (((IDimValue)(this)).DimUnit.IsStandard)
                {
                    return this;
                }
                return ((ElectricCurrentValue)(DimUnitConverter.Convert(((DimValue)(this)), ((DimUnitId)(ElectricCurrentUnit.Ampere)))));
            }
            
            /// <summary>
            /// Converts the current dimension value to specified <see cref="ElectricCurrentUnit"/>.
            /// </summary>
            /// <para>
            /// <paramref name="unit"/> the <see cref="ElectricCurrentValue"/> value unit to  mode.
            /// </para>
            /// <para>
            /// Returns new <see cref="ElectricCurrentValue"/> instance in specified <paramref name="unit"/> unit.
            /// </para>
            public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit)
            {
                return ((ElectricCurrentValue)(DimUnitConverter.Convert(((DimValue)(this)), ((DimUnitId)(unit)))));
            }
            
            /// <summary>
            /// Checks whether the current <see cref="ElectricCurrentValue"/> type may be converted to specified DimUnitId.
            /// </summary>
            /// <para>
            /// <paramref name="dimUnitId"/> the <see cref="DimUnitId"/> value to mode values.
            /// </para>
            /// <para>
            /// Returns true if the current <see cref="ElectricCurrentValue"/> instance can be converted to <paramref name="dimUnitId"/>, false otherwise.
            /// </para>
            public bool CanConvertTo(DimUnitId dimUnitId)
            {
                return DimUnitConverter.CanConvert(((DimUnitId)(this.Unit)), dimUnitId);
            }
            
            IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
            {
                return (DimUnitConverter.Convert(((DimValue)(this)), dimUnitId));
            }
            
            /// <summary>
            /// The preferred system is ignored. A fixed-unit struct always keeps milliampere.
            /// </summary>
            IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
            {
                return (this);
            }

            /// <summary>
            /// A non-IDimValue argument, including null, returns 0 and so compares equal. The
            /// IDimValue branch compares through DimValue, which may hold a unit other than this
            /// struct's.
            /// </summary>
            public int CompareTo(object other)
            {
                if ((other is IDimValue))
                {
                    // The other value is wrapped as a DimValue so the < and > operators of
                    // DimValue decide the order. Equal magnitudes in matching units fall through
                    // to 0.
                    DimValue dimValue = new DimValue(((IDimValue)(other)));
                    if ((((DimValue)(this)) < dimValue))
                    {
                        return -1;
                    }
                    if ((((DimValue)(this)) > dimValue))
                    {
                        return 1;
                    }
                    return 0;
                }
                return 0;
            }
            
            /// <summary>
            /// Equality is delegated to DimValue.Equals on this value's DimValue form. This keeps
            /// Equals in line with GetHashCode below, which uses the same form.
            /// </summary>
            public override bool Equals(object obj)
            {
                return ((DimValue)(this)).Equals(obj);
            }
            
            /// <summary>
            /// The hash comes from the same DimValue form that Equals uses, so values that are
            /// equal by Equals get the same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return ((DimValue)(this)).GetHashCode();
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentMilliampereValue"/> value.
            /// </summary>
            /// <para>
            /// Returns a <see cref="System.String"/> representation of a <see cref="ElectricCurrentMilliampereValue"/> value.
            /// </para>
            public override string ToString()
            {
                // The true flag is passed on every ToString overload, so the output of all of them
                // is consistent.
                return ((DimValue)(this)).ToString(true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentMilliampereValue"/> value using specified preferences.
            /// </summary>
            /// <para>
            /// <paramref name="provider"/> The format provider to use for the conversion.
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation of a <see cref="ElectricCurrentMilliampereValue"/> value in appropriate <see cref="ElectricCurrentUnit"/> units.
            /// </para>
            public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null)
            {
                return ((DimValue)(this)).ToString(provider, preferences, true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentMilliampereValue"/> value using specified preferences.
            /// </summary>
            /// <para>
            /// <paramref name="format"/> to format the value (if null skip formatting and treat as "F" argument).
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation of a <see cref="ElectricCurrentMilliampereValue"/> value in appropriate <see cref="ElectricCurrentUnit"/> units.
            /// </para>
            public string ToString(string format)
            {
                return ((DimValue)(this)).ToString(format, true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentMilliampereValue"/> value. Supplemented with <paramref name="format"/> and <paramref name="provider"/>.
            /// </summary>
            /// <para>
            /// <paramref name="format"/> to format the value (if null skip formatting and treat as "F" argument).
            /// </para>
            /// <para>
            /// <paramref name="provider"/> to format current value.
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation for the <see cref="ElectricCurrentMilliampereValue"/> value.
            /// </para>
            public string ToString(string format, System.IFormatProvider provider)
            {
                return ((DimValue)(this)).ToString(format, provider, true);
            }
            
            /// <summary>
            /// Generates <see cref="System.String"/> from <see cref="ElectricCurrentMilliampereValue"/> value using specified preferences. Supplemented with <paramref name="format"/> and <paramref name="provider"/> and user <paramref name="preferences"/>.
            /// </summary>
            /// <para>
            /// <paramref name="format"/> to format the value (if null skip formatting and treat as "F" argument).
            /// </para>
            /// <para>
            /// <paramref name="provider"/> to format current value.
            /// </para>
            /// <para>
            /// <paramref name="preferences"/> to format current value.
            /// </para>
            /// <para>
            /// Returns a formatted <see cref="System.String"/> representation for the <see cref="ElectricCurrentMilliampereValue"/> value.
            /// </para>
            public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences)
            {
                return ((DimValue)(this)).ToString(format, provider, preferences, true);
            }
            
            public string ToInvariantAsIsString()
            {
                return ((DimValue)(this)).ToInvariantAsIsString();
            }
            
            /// <summary>
            /// This is the only data member, so serialization stores the value as one invariant
            /// text that includes its unit. It is not stored as the raw double.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name="Value")]
            private string SerValue
            {
                get
                {
                    return ToInvariantAsIsString();
                }
                set
                {
                    // The invariant culture matches the getter's ToInvariantAsIsString output. Any
                    // current unit in the stored text is rescaled to milliampere.
                    DimValue dv = DimValue.Parse(value, Dimension.ElectricCurrent, System.Globalization.CultureInfo.InvariantCulture, null);
                    this.Value = dv.ConvertTo(((DimUnitId)(ElectricCurrentUnit.Milliampere))).Value;
                }
            }
            
            #endregion
            
            #region IConvertible Section
            
            /// <summary>
            /// Object is returned so that System.Convert routes non-primitive targets through
            /// ToType.
            /// </summary>
            System.TypeCode System.IConvertible.GetTypeCode()
            {
                return System.TypeCode.Object;
            }
            
            bool System.IConvertible.ToBoolean(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            byte System.IConvertible.ToByte(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            char System.IConvertible.ToChar(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            System.DateTime System.IConvertible.ToDateTime(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            decimal System.IConvertible.ToDecimal(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            short System.IConvertible.ToInt16(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            int System.IConvertible.ToInt32(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            long System.IConvertible.ToInt64(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            sbyte System.IConvertible.ToSByte(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            float System.IConvertible.ToSingle(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            string System.IConvertible.ToString(System.IFormatProvider provider)
            {
                // This calls the provider overload with null preferences.
                return this.ToString(provider);
            }
            
            ushort System.IConvertible.ToUInt16(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            uint System.IConvertible.ToUInt32(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            ulong System.IConvertible.ToUInt64(System.IFormatProvider provider)
            {
                throw new System.NotSupportedException();
            }
            
            double System.IConvertible.ToDouble(System.IFormatProvider provider)
            {
                // This returns the milliampere magnitude, not ampere.
                return this.Value;
            }
            
            object System.IConvertible.ToType(System.Type conversionType, System.IFormatProvider provider)
            {
                if ((conversionType == typeof(ElectricCurrentValue)))
                {
                    return ((ElectricCurrentValue)(this));
                }
                if ((conversionType == typeof(double)))
                {
                    return ((System.IConvertible)(this)).ToDouble(provider);
                }
                if ((conversionType == typeof(DimValue)))
                {
                    return ((DimValue)(this));
                }
                // An IDimValue request is answered with the DimValue form, not with this struct
                // boxed.
                if ((conversionType == typeof(IDimValue)))
                {
                    return ((DimValue)(this));
                }
                IDimUnit unit;
                // Other typed value structs are found through their registered unit. They must be
                // electric current, and they are built with a constructor taking a single double
                // in that unit.
                if ((Melnotro.Data.Dimensional.DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) 
                            && (unit.Dimension == Dimension.ElectricCurrent)))
                {
                    // The magnitude is converted to the target's unit first. Going from 1000
                    // milliampere to an ampere type passes 1.
                    return System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert(((DimValue)(this)), unit.Id).Value);
                }
                // Any other target type is rejected with NotSupportedException.
                throw new System.NotSupportedException();
            }
            #endregion
            
            #region Static Fields Section
            
            /// <summary>
            /// Static constant field contains zero value.
            /// </summary>
            public static readonly ElectricCurrentMilliampereValue Zero = new ElectricCurrentMilliampereValue(0);
            #endregion
            #endregion
        }
}
