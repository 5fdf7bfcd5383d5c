namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Provides values for the <see cref="Dimension.Dimensionless">Dimensionless</see> dimension.
	/// </summary>
	public static class Dimensionless
	{
		/// <summary>
		/// Gets 1 <see cref="DimensionlessUnit">DimensionlessUnit</see>.
		/// </summary>
		public static readonly DimensionlessValue General = new DimensionlessValue(1, DimensionlessUnit.General);
	}

	/// <summary>
	/// Provides values for the <see cref="Dimension.Relative">Relative</see> dimension.
	/// </summary>
	public static class Relative
	{
		/// <summary>
		/// Gets 1 <see cref="RelativeUnit">RelativeUnit</see>.
		/// </summary>
		public static readonly RelativeValue Normalized = new RelativeValue(1, RelativeUnit.Normalized);

		/// <summary>
		/// Gets 1 <see cref="RelativeUnit">RelativeUnit</see>.
		/// </summary>
		public static readonly RelativeValue Percent = new RelativeValue(1, RelativeUnit.Percent);

		/// <summary>
		/// Gets 1 <see cref="RelativeUnit">RelativeUnit</see>.
		/// </summary>
		public static readonly RelativeValue Ppm = new RelativeValue(1, RelativeUnit.Ppm);
	}


	/// <summary>
	/// Provides values for the <see cref="Dimension.Length">Length</see> dimension.
	/// </summary>
	public static class Length
	{
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Metre = new LengthValue(1, LengthUnit.Metre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Decimetre = new LengthValue(1, LengthUnit.Decimetre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Centimetre = new LengthValue(1, LengthUnit.Centimetre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Megametre = new LengthValue(1, LengthUnit.Megametre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Gigametre = new LengthValue(1, LengthUnit.Gigametre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Terametre = new LengthValue(1, LengthUnit.Terametre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Microinch = new LengthValue(1, LengthUnit.Microinch);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Mil = new LengthValue(1, LengthUnit.Mil);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Inch = new LengthValue(1, LengthUnit.Inch);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Foot = new LengthValue(1, LengthUnit.Foot);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Mile = new LengthValue(1, LengthUnit.Mile);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Millimetre = new LengthValue(1, LengthUnit.Millimetre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Micrometre = new LengthValue(1, LengthUnit.Micrometre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Nanometre = new LengthValue(1, LengthUnit.Nanometre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Picometre = new LengthValue(1, LengthUnit.Picometre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Femtometre = new LengthValue(1, LengthUnit.Femtometre);
		/// <summary>
		/// Gets 1 <see cref="LengthUnit">LengthUnit</see>.
		/// </summary>
		public static readonly LengthValue Kilometre = new LengthValue(1, LengthUnit.Kilometre);
	}

	/// <summary>
	/// Provides values for the <see cref="Dimension.Square">Square</see> dimension.
	/// </summary>
	public static class Square
	{
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareMetre = new SquareValue(1, SquareUnit.SquareMetre);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareDecimetre = new SquareValue(1, SquareUnit.SquareDecimetre);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareCentimetre = new SquareValue(1, SquareUnit.SquareCentimetre);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareMillimetre = new SquareValue(1, SquareUnit.SquareMillimetre);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareMicrometre = new SquareValue(1, SquareUnit.SquareMicrometre);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareKilometre = new SquareValue(1, SquareUnit.SquareKilometre);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareMil = new SquareValue(1, SquareUnit.SquareMil);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareInch = new SquareValue(1, SquareUnit.SquareInch);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareFoot = new SquareValue(1, SquareUnit.SquareFoot);
		/// <summary>
		/// Gets 1 <see cref="SquareUnit">SquareUnit</see>.
		/// </summary>
		public static readonly SquareValue SquareMile = new SquareValue(1, SquareUnit.SquareMile);
	}

	/// <summary>
	/// Provides values for the <see cref="Dimension.Volume">Volume</see> dimension.
	/// </summary>
	public static class Volume
	{
		/// <summary>
		/// Gets 1 <see cref="VolumeUnit">VolumeUnit</see>.
		/// </summary>
		public static readonly VolumeValue CubicMetre = new VolumeValue(1, VolumeUnit.CubicMetre);
		/// <summary>
		/// Gets 1 <see cref="VolumeUnit">VolumeUnit</see>.
		/// </summary>
		public static readonly VolumeValue CubicDecimetre = new VolumeValue(1, VolumeUnit.CubicDecimetre);
		/// <summary>
		/// Gets 1 <see cref="VolumeUnit">VolumeUnit</see>.
		/// </summary>
		public static readonly VolumeValue CubicCentimetre = new VolumeValue(1, VolumeUnit.CubicCentimetre);
		/// <summary>
		/// Gets 1 <see cref="VolumeUnit">VolumeUnit</see>.
		/// </summary>
		public static readonly VolumeValue CubicMillimetre = new VolumeValue(1, VolumeUnit.CubicMillimetre);
		/// <summary>
		/// Gets 1 <see cref="VolumeUnit">VolumeUnit</see>.
		/// </summary>
		public static readonly VolumeValue CubicMil = new VolumeValue(1, VolumeUnit.CubicMil);
		/// <summary>
		/// Gets 1 <see cref="VolumeUnit">VolumeUnit</see>.
		/// </summary>
		public static readonly VolumeValue CubicInch = new VolumeValue(1, VolumeUnit.CubicInch);
		/// <summary>
		/// Gets 1 <see cref="VolumeUnit">VolumeUnit</see>.
		/// </summary>
		public static readonly VolumeValue CubicFoot = new VolumeValue(1, VolumeUnit.CubicFoot);
	}

	/// <summary>
	/// Provides values for the <see cref="Dimension.Mass">Mass</see> dimension.
	/// </summary>
	public static class Mass
	{
		/// <summary>
		/// Gets 1 <see cref="MassUnit">MassUnit</see>.
		/// </summary>
		public static readonly MassValue Gram = new MassValue(1, MassUnit.Gram);
		/// <summary>
		/// Gets 1 <see cref="MassUnit">MassUnit</see>.
		/// </summary>
		public static readonly MassValue Kilogram = new MassValue(1, MassUnit.Kilogram);
		/// <summary>
		/// Gets 1 <see cref="MassUnit">MassUnit</see>.
		/// </summary>
		public static readonly MassValue Pound = new MassValue(1, MassUnit.Pound);
		/// <summary>
		/// Gets 1 <see cref="MassUnit">MassUnit</see>.
		/// </summary>
		public static readonly MassValue Ounce = new MassValue(1, MassUnit.Ounce);
		/// <summary>
		/// Gets 1 <see cref="MassUnit">MassUnit</see>.
		/// </summary>
		public static readonly MassValue Milligram = new MassValue(1, MassUnit.Milligram);
		/// <summary>
		/// Gets 1 <see cref="MassUnit">MassUnit</see>.
		/// </summary>
		public static readonly MassValue Microgram = new MassValue(1, MassUnit.Microgram);
		/// <summary>
		/// Gets 1 <see cref="MassUnit">MassUnit</see>.
		/// </summary>
		public static readonly MassValue Nanogram = new MassValue(1, MassUnit.Nanogram);
	}

	/// <summary>
	/// Provides values for the <see cref="Dimension.Time">Time</see> dimension.
	/// </summary>
	public static class Time
	{
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Second = new TimeValue(1, TimeUnit.Second);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Kilosecond = new TimeValue(1, TimeUnit.Kilosecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Megasecond = new TimeValue(1, TimeUnit.Megasecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Gigasecond = new TimeValue(1, TimeUnit.Gigasecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Terasecond = new TimeValue(1, TimeUnit.Terasecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Minute = new TimeValue(1, TimeUnit.Minute);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Hour = new TimeValue(1, TimeUnit.Hour);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Day = new TimeValue(1, TimeUnit.Day);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Millisecond = new TimeValue(1, TimeUnit.Millisecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Microsecond = new TimeValue(1, TimeUnit.Microsecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Nanosecond = new TimeValue(1, TimeUnit.Nanosecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Picosecond = new TimeValue(1, TimeUnit.Picosecond);
		/// <summary>
		/// Gets 1 <see cref="TimeUnit">TimeUnit</see>.
		/// </summary>
		public static readonly TimeValue Femtosecond = new TimeValue(1, TimeUnit.Femtosecond);
	}

	/// <summary>
	/// Provides values for the <see cref="Dimension.Temperature">Temperature</see> dimension.
	/// </summary>
	public static class Temperature
	{
		/// <summary>
		/// Gets 1 <see cref="TemperatureUnit">TemperatureUnit</see>.
		/// </summary>
		public static readonly TemperatureValue Celsius = new TemperatureValue(1, TemperatureUnit.Celsius);
		/// <summary>
		/// Gets 1 <see cref="TemperatureUnit">TemperatureUnit</see>.
		/// </summary>
		public static readonly TemperatureValue Fahrenheit = new TemperatureValue(1, TemperatureUnit.Fahrenheit);
	}

	/// <summary>
	/// Provides 1-unit values for electric current; each field is built once, and multiplying it by
	/// a number gives a value in that unit.
	/// </summary>
	public static class ElectricCurrent
	{
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Ampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Ampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Megaampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Megaampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Gigaampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Gigaampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Teraampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Teraampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Milliampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Milliampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Microampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Microampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Nanoampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Nanoampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Picoampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Picoampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Femtoampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Femtoampere);
		/// <summary>
		/// Gets 1 <see cref="ElectricCurrentUnit">ElectricCurrentUnit</see>.
		/// </summary>
		public static readonly ElectricCurrentValue Kiloampere = new ElectricCurrentValue(1, ElectricCurrentUnit.Kiloampere);
	}
	/// <summary>
	/// Provides 1-unit values for electric voltage, for building values such as 5 * Volt.
	/// </summary>
	public static class ElectricVoltage
	{
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Volt = new ElectricVoltageValue(1, ElectricVoltageUnit.Volt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Megavolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Megavolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Gigavolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Gigavolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Teravolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Teravolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Millivolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Millivolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Microvolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Microvolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Nanovolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Nanovolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Picovolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Picovolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Femtovolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Femtovolt);
		/// <summary>
		/// Gets 1 <see cref="ElectricVoltageUnit">ElectricVoltageUnit</see>.
		/// </summary>
		public static readonly ElectricVoltageValue Kilovolt = new ElectricVoltageValue(1, ElectricVoltageUnit.Kilovolt);
	}
	/// <summary>
	/// Provides 1-unit values for electric resistance, for building values such as 10 * Kiloohm.
	/// </summary>
	public static class ElectricResistance
	{
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Ohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Ohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Milliohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Milliohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Microohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Microohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Nanoohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Nanoohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Picoohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Picoohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Femtoohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Femtoohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Kiloohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Kiloohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Megaohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Megaohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Gigaohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Gigaohm);
		/// <summary>
		/// Gets 1 <see cref="ElectricResistanceUnit">ElectricResistanceUnit</see>.
		/// </summary>
		public static readonly ElectricResistanceValue Teraohm = new ElectricResistanceValue(1, ElectricResistanceUnit.Teraohm);
	}
	/// <summary>
	/// Provides 1-unit values for electric capacitance, for building values such as 100 *
	/// Nanofarad.
	/// </summary>
	public static class ElectricCapacitance
	{
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Farad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Farad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Femtofarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Femtofarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Megafarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Megafarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Gigafarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Gigafarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Terafarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Terafarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Millifarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Millifarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Microfarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Microfarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Nanofarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Nanofarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Picofarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Picofarad);
		/// <summary>
		/// Gets 1 <see cref="ElectricCapacitanceUnit">ElectricCapacitanceUnit</see>.
		/// </summary>
		public static readonly ElectricCapacitanceValue Kilofarad = new ElectricCapacitanceValue(1, ElectricCapacitanceUnit.Kilofarad);
	}
	/// <summary>
	/// Provides 1-unit values for electric inductance, for building values such as 4.7 *
	/// Microhenry.
	/// </summary>
	public static class ElectricInductance
	{
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Henry = new ElectricInductanceValue(1, ElectricInductanceUnit.Henry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Megahenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Megahenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Gigahenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Gigahenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Terahenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Terahenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Millihenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Millihenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Microhenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Microhenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Nanohenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Nanohenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Picohenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Picohenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Femtohenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Femtohenry);
		/// <summary>
		/// Gets 1 <see cref="ElectricInductanceUnit">ElectricInductanceUnit</see>.
		/// </summary>
		public static readonly ElectricInductanceValue Kilohenry = new ElectricInductanceValue(1, ElectricInductanceUnit.Kilohenry);
	}
	/// <summary>
	/// Provides 1-unit values for power, for building values such as 250 * Milliwatt.
	/// </summary>
	public static class Power
	{
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Watt = new PowerValue(1, PowerUnit.Watt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Milliwatt = new PowerValue(1, PowerUnit.Milliwatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Microwatt = new PowerValue(1, PowerUnit.Microwatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Nanowatt = new PowerValue(1, PowerUnit.Nanowatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Picowatt = new PowerValue(1, PowerUnit.Picowatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Femtowatt = new PowerValue(1, PowerUnit.Femtowatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Kilowatt = new PowerValue(1, PowerUnit.Kilowatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Megawatt = new PowerValue(1, PowerUnit.Megawatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Gigawatt = new PowerValue(1, PowerUnit.Gigawatt);
		/// <summary>
		/// Gets 1 <see cref="PowerUnit">PowerUnit</see>.
		/// </summary>
		public static readonly PowerValue Terawatt = new PowerValue(1, PowerUnit.Terawatt);
	}
	/// <summary>
	/// Provides 1-unit values for energy, for building values such as 3 * Joule.
	/// </summary>
	public static class Energy
	{
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Joule = new EnergyValue(1, EnergyUnit.Joule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Millijoule = new EnergyValue(1, EnergyUnit.Millijoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Microjoule = new EnergyValue(1, EnergyUnit.Microjoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Nanojoule = new EnergyValue(1, EnergyUnit.Nanojoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Picojoule = new EnergyValue(1, EnergyUnit.Picojoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Femtojoule = new EnergyValue(1, EnergyUnit.Femtojoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Kilojoule = new EnergyValue(1, EnergyUnit.Kilojoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Megajoule = new EnergyValue(1, EnergyUnit.Megajoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Gigajoule = new EnergyValue(1, EnergyUnit.Gigajoule);
		/// <summary>
		/// Gets 1 <see cref="EnergyUnit">EnergyUnit</see>.
		/// </summary>
		public static readonly EnergyValue Terajoule = new EnergyValue(1, EnergyUnit.Terajoule);
	}
	/// <summary>
	/// Provides the 1 dB value; decibels are logarithmic, so scaling this constant does not follow
	/// plain linear rules for the physical ratio.
	/// </summary>
	public static class Decibel
	{
		/// <summary>
		/// Gets 1 <see cref="DecibelUnit">DecibelUnit</see>.
		/// </summary>
		public static readonly DecibelValue OneDecibel = new DecibelValue(1, DecibelUnit.Decibel);
	}
	/// <summary>
	/// Provides 1 kelvin as an absolute temperature, kept apart from the Temperature class holding
	/// Celsius and Fahrenheit.
	/// </summary>
	public static class ThermodynamicTemperature
	{
		/// <summary>
		/// Gets 1 <see cref="ThermodynamicTemperatureUnit">ThermodynamicTemperatureUnit</see>.
		/// </summary>
		public static readonly ThermodynamicTemperatureValue Kelvin = new ThermodynamicTemperatureValue(1, ThermodynamicTemperatureUnit.Kelvin);
	}
}
