/*
 * Holds a length as a raw integer count of internal units, with ten million units to the inch.
 * Arithmetic and comparisons work on the raw integer. Conversion to double returns inches or
 * millimetres, rounded to a number of decimal places. The unit and the rounding come from static
 * settings shared by every instance, so changing DimensionStyle or Precision changes how every
 * value converts from then on.
 */
using System;

namespace Melnotro.Ipc2581
{
    public struct InternalMeasure
    {
        /// <summary>
        /// Raw units per inch. A raw value of 10,000,000 is 1 inch, or 25.4 mm in metric.
        /// </summary>
        private const double PixelsPerInch = 10000.0 * 1000.0; // 1 Inch

        private readonly int melnotroInternalValue;

	    /// <summary>
	    /// These process-wide settings apply to every conversion, and they are read at the moment
	    /// of conversion rather than at construction.
	    /// </summary>
	    private static EDimensionStyle dimensionStyle = EDimensionStyle.Metric;
	    private static int precision = 6;

	    public InternalMeasure(int melnotroInternalValue)
        {
            this.melnotroInternalValue = melnotroInternalValue;
        }

        public static EDimensionStyle DimensionStyle
        {
            get
            {
                return dimensionStyle;
            }
            set
            {
                dimensionStyle = value;
            }
        }

	    public static int Precision
	    {
		    get
		    {
			    return precision;
		    }
		    set
		    {
			    precision = value;
		    }
	    }

        public int MelnotroInternalValue
        {
            get { return this.melnotroInternalValue; }
        }

        public static implicit operator double(InternalMeasure internalValue)
        {
            // Example: a raw value of 12,345,678 gives 1.2345678 inches. Imperial with precision 6
            // returns 1.234568. Metric first multiplies to 31.35802212 mm, then returns 31.358022.
            double value = internalValue.melnotroInternalValue / PixelsPerInch;

            if(InternalMeasure.dimensionStyle == EDimensionStyle.Metric)
            {
                value *= 25.4;
            }

	        return Math.Round(value, precision);
        }

        public static implicit operator int(InternalMeasure internalValue)
        {
            // Truncates the converted value toward zero, so the result depends on the current
            // style. One inch gives 25 in metric and 1 in imperial.
            return (int)(double)internalValue;
        }

        public static InternalMeasure operator +(InternalMeasure first, InternalMeasure second)
        {
            return new InternalMeasure(first.melnotroInternalValue + second.melnotroInternalValue);
        }
   
        public static InternalMeasure operator -(InternalMeasure first, InternalMeasure second)
        {
            return new InternalMeasure(first.melnotroInternalValue - second.melnotroInternalValue);
        }

        public static InternalMeasure operator -(InternalMeasure first)
        {
            return new InternalMeasure(-(first.melnotroInternalValue));
        }

        public static InternalMeasure operator *(InternalMeasure first, InternalMeasure second)
        {
            // Multiplies the raw values without rescaling, so 2 units times 3 units gives 6 units.
            // The checked block throws OverflowException if the product leaves the int range.
            return new InternalMeasure(checked(first.melnotroInternalValue * second.melnotroInternalValue));
        }

        public static InternalMeasure operator *(InternalMeasure first, double multiplier)
        {
            // The cast truncates toward zero, so 5 units times 0.5 gives 2.
            return new InternalMeasure((int)(first.melnotroInternalValue * multiplier));
        }


        public static InternalMeasure operator /(InternalMeasure first, InternalMeasure second)
        {
            // Divides the raw values and rounds halves to even, so 5/2 gives 2 and 7/2 gives 4.
            return new InternalMeasure((int)Math.Round((double)first.melnotroInternalValue / second.melnotroInternalValue, MidpointRounding.ToEven));
        }

        public static InternalMeasure operator /(InternalMeasure first, double divisor)
        {
            return new InternalMeasure((int)Math.Round(first.melnotroInternalValue / divisor, MidpointRounding.ToEven));
        }
                                         
        public static bool operator ==(InternalMeasure firstValue, InternalMeasure secondValue)
        {
            return firstValue.MelnotroInternalValue == secondValue.MelnotroInternalValue;
        }

        public static bool operator !=(InternalMeasure firstValue, InternalMeasure secondValue)
        {
            return !(firstValue == secondValue);
        }

        public static bool operator <(InternalMeasure firstValue, InternalMeasure secondValue)
        {
            return firstValue.MelnotroInternalValue < secondValue.MelnotroInternalValue;
        }

        public static bool operator >(InternalMeasure firstValue, InternalMeasure secondValue)
        {
            return firstValue.MelnotroInternalValue > secondValue.MelnotroInternalValue;
        }

        public override string ToString()
        {
            // Writes the raw value as "i" and the converted value as "e", under the current static
            // unit and precision.
            return string.Format("{{\"i\": {0}, \"e\": {1}}}", this.melnotroInternalValue, (double)(this));
        }

        public bool Equals(InternalMeasure val)
        {
            return this.melnotroInternalValue == val.melnotroInternalValue;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is InternalMeasure))
                return false;

            return this.Equals((InternalMeasure)obj);
        }

        public override int GetHashCode()
        {
            return this.melnotroInternalValue.GetHashCode();
        }
    }
}
