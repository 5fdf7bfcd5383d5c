/*
 * Exercises the dimensional-value library: parsing text that carries units, conversion within a
 * dimension, unit lookup in DimUnitRepository, arithmetic and comparison on typed values, and
 * DataContract round trips. It also covers saving display preferences to a file and reading them
 * back. ShowIn builds preferences that pin the length display unit, which the formatting checks
 * rely on. Each file-storage test works in its own temp directory and deletes it afterwards.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;

namespace Melnotro.Data.Dimensional.Tests
{
    public class DimensionalTests
    {
        /// <summary>
        /// A fixed en-US culture keeps the decimal separator a dot whatever the machine's culture
        /// is.
        /// </summary>
        static readonly CultureInfo En = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Holds a single unit preference; since the argument is a LengthUnit cast to DimUnitId, it
        /// only decides how lengths are shown.
        /// </summary>
        static DimPreferences ShowIn(LengthUnit unit)
        {
            var preferences = new DimPreferences();
            preferences.UnitPreferences.Add(new DimUnitPreferences((DimUnitId)unit));
            return preferences;
        }

        [Fact]
        public void ParsesValueWithUnitAndFormatsItUnderPreferences()
        {
            // A designator is accepted both directly after the number and after a space.
            var mil = DimValue.Parse("10mil");
            var mm = DimValue.Parse("2.54 mm");

            Assert.Equal(10, mil.Value);
            Assert.Equal("Mil", mil.DimUnit.Name);
            Assert.Equal(Dimension.Length, mm.DimUnit.Dimension);
            // 2.54 mm is 0.1 in, which is 100 mil; the formatted text has no space between the
            // number and the designator.
            Assert.Equal("100mil", mm.ToString(null, En, ShowIn(LengthUnit.Mil)));
            Assert.Equal("10.000mil", mil.ToString("F3", En, ShowIn(LengthUnit.Mil)));
            // 10 mil is 0.01 in, which is 0.254 mm.
            Assert.Equal("0.254mm", mil.ToString(null, En, ShowIn(LengthUnit.Millimetre)));
        }

        [Fact]
        public void ParseReadsLetterCodesAndRejectsTextAndAmbiguousDesignators()
        {
            // In the letter code the K both marks the decimal point and multiplies by 1000, so 4.7
            // × 1000 gives 4700 ohms.
            Assert.Equal(4700, DimValue.Parse("4K7", (DimUnitId)ElectricResistanceUnit.Ohm).ToStandardUnit().Value);
            // TryParse reports words with false instead of throwing.
            Assert.False(DimValue.TryParse("ten mil", Dimension.Length, out _));
            // "g" is both gram and standard gravity; only the dimension tells them apart.
            Assert.Throws<AmbiguousUnitException>(() => DimValue.Parse("1 g"));
            Assert.Equal("Gram", DimValue.Parse("1 g", Dimension.Mass).DimUnit.Name);
        }

        [Fact]
        public void ConvertsWithinADimensionAndRefusesAcrossDimensions()
        {
            var mm = DimValue.Parse("2.54 mm");

            // 2.54 mm divided by 0.0254 mm per mil gives 100; the precision of 9 decimals absorbs
            // floating-point error.
            Assert.Equal(100, mm.ConvertTo((DimUnitId)LengthUnit.Mil).Value, 9);
            Assert.True(mm.CanConvertTo((DimUnitId)LengthUnit.Inch));
            Assert.False(mm.CanConvertTo((DimUnitId)MassUnit.Gram));
            // Where CanConvertTo is false, ConvertTo throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => mm.ConvertTo((DimUnitId)MassUnit.Gram));
            // An offset unit: 25 degrees Celsius are 77 degrees Fahrenheit.
            Assert.Equal(77, DimValue.Parse("25C", Dimension.Temperature).ConvertTo((DimUnitId)TemperatureUnit.Fahrenheit).Value, 9);
        }

        [Fact]
        public void LooksUpUnitsByDimensionTypeAndProfile()
        {
            var lengthDesignators = DimUnitRepository.UnitsByDimension[Dimension.Length].Select(u => u.Designator).ToList();

            Assert.Contains("mil", lengthDesignators);
            Assert.Contains("mm", lengthDesignators);
            Assert.Equal("Mil", DimUnitRepository.UnitsByType[typeof(LengthMilValue)].Name);
            Assert.Equal("Metre", DimUnitRepository.StandardUnits[Dimension.Length].Name);
            // The default unit depends on both the unit system and the profile: imperial gives mil
            // under EDP and inch under General, while SI under General gives metre.
            Assert.Equal("mil", DimUnitRepository.GetDefaultUnit(Dimension.Length, UnitSystem.Imperial, DimProfile.EDP).Designator);
            Assert.Equal("in", DimUnitRepository.GetDefaultUnit(Dimension.Length, UnitSystem.Imperial, DimProfile.General).Designator);
            Assert.Equal("m", DimUnitRepository.GetDefaultUnit(Dimension.Length, UnitSystem.SI, DimProfile.General).Designator);
        }

        [Fact]
        public void TypedValuesCalculateCompareAndSurviveDataContractSerialization()
        {
            var inch = new LengthValue(1, LengthUnit.Inch);
            var mm = new LengthValue(25.4, LengthUnit.Millimetre);

            // The sum takes the left operand's unit: 1 in + 25.4 mm = 1 in + 1 in = 2 in.
            var sum = inch + mm;
            Assert.Equal(LengthUnit.Inch, sum.Unit);
            Assert.Equal(2, sum.Value, 9);
            // 1 mm is about 39.37 mil, so it is less than 40 mil once the mil value is cast to
            // LengthValue.
            Assert.True(new LengthValue(1, LengthUnit.Millimetre) < (LengthValue)new LengthMilValue(40));
            Assert.True(new LengthMilValue(10) * 3 > new LengthMilValue(29));
            // Through the base DimValue type, adding a mass to a length throws instead of
            // producing a value.
            Assert.Throws<InvalidCastException>(() => (DimValue)inch + DimValue.Parse("1 kg"));

            var serializer = new DataContractSerializer(typeof(LengthValue));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, mm);
            stream.Position = 0;
            var back = (LengthValue)serializer.ReadObject(stream);
            Assert.Equal(LengthUnit.Millimetre, back.Unit);
            Assert.Equal(25.4, back.Value);
        }

        [Fact]
        public void SavesAndLoadsDisplayPreferencesThroughAFile()
        {
            // A Guid in the folder name keeps concurrent runs from sharing a preferences file.
            string dir = Path.Combine(Path.GetTempPath(), "dimprefs-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "prefs.xml");
            var preferences = ShowIn(LengthUnit.Mil);
            preferences.Profile = DimProfile.General;
            preferences.System = UnitSystem.Imperial;
            preferences.Culture = CultureInfo.GetCultureInfo("de-DE");

            // Separate storage instances are used for saving and loading, so the load has to come
            // from the file and not from memory.
            new DimPreferencesFileStorage(path).Save("board", preferences);
            var loaded = new DimPreferencesFileStorage(path).Load("board");

            Assert.Equal(DimProfile.General, loaded.Profile);
            Assert.Equal(UnitSystem.Imperial, loaded.System);
            Assert.Equal("de-DE", loaded.Culture.Name);
            Assert.Equal((DimUnitId)LengthUnit.Mil, loaded.UnitPreferences[Dimension.Length].DimUnitId);
            // A key that was never saved loads as null.
            Assert.Null(new DimPreferencesFileStorage(path).Load("other"));

            // A damaged file is replaced by the backup that the previous save left behind.
            new DimPreferencesFileStorage(path).Save("second", new DimPreferences());
            // "<broken" is unclosed XML, so the expected General profile can only come from the
            // backup written by the second save.
            File.WriteAllText(path, "<broken");
            Assert.Equal(DimProfile.General, new DimPreferencesFileStorage(path).Load("board").Profile);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ShowsLocalizedNamesOfDimensionsProfilesAndUnitSystems()
        {
            // Reads an enum member's DescriptionAttribute by reflection; indexing [0] throws if
            // the member has no such attribute.
            string Description<T>(T value) => ((DescriptionAttribute)typeof(T).GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)[0]).Description;

            Assert.Equal("Electric capacitance per unit length", Description(Dimension.ElectricCapacitancePerUnitLength));
            Assert.Equal("Imperial", Description(UnitSystem.Imperial));
            Assert.Equal("EDP", Description(DimProfile.EDP));
            Assert.Equal("Length", DimUnitRepository.DescriptorsByDimension[Dimension.Length].GetName(En));
            Assert.Equal("EDMS", DimUnitRepository.Profiles.Single(p => p.Profile == DimProfile.EDMS).GetName(En));
        }

        [Fact]
        public void ConvertsGramPerCubicMetreAndPsiByTheirRealFactors()
        {
            // 1 g/m3 is 0.001 in the standard unit, which is a thousand times larger.
            Assert.Equal(0.001, DimValue.Parse("1 g/m3", Dimension.Density).ToStandardUnit().Value, 12);
            // 1 psi is about 6894.757293 in the standard pressure unit, checked to 6 decimals.
            Assert.Equal(6894.757293, DimValue.Parse("1 psi", Dimension.Pressure).ToStandardUnit().Value, 6);
        }

        [Fact]
        public void ConvertsWattPerCentimetreKelvinToOneHundredTimesWattPerMetreKelvin()
        {
            var perCm = new ThermalConductivityWattPerCentimeterKelvinValue(2);
            // One W/(cm·K) is 100 W/(m·K) because a metre is 100 cm, so 2 becomes 200; the
            // conversion goes through a cast to DimValue.
            Assert.Equal(200, ((ThermalConductivityWattPerMeterKelvinValue)(DimValue)perCm).Value, 9);
        }

        [Fact]
        public void DividesAVoltageByATimeIntoASlewRate()
        {
            // 2 V divided by 1e-9 s gives 2e9 in the standard slew-rate unit, and the quotient's
            // dimension is derived from the operands.
            var rate = DimValue.Parse("2 V") / DimValue.Parse("1 ns");
            Assert.Equal(Dimension.VoltageSlewRate, rate.DimUnit.Dimension);
            Assert.Equal(2e9, rate.ToStandardUnit().Value, 3);
        }

        [Fact]
        public void EqualValuesInDifferentUnitsFindEachOtherInAHashSet()
        {
            // Contains succeeds only if 1 m and 1000 mm give equal hash codes as well as comparing
            // equal.
            var set = new System.Collections.Generic.HashSet<DimValue> { DimValue.Parse("1 m", Dimension.Length) };
            Assert.Contains(DimValue.Parse("1000 mm", Dimension.Length), set);
        }

        [Fact]
        public void TypedValuesReadABareNumberInTheirOwnUnit()
        {
            // The string constructor reads a bare number in the type's own unit.
            Assert.Equal(5, new PressurePascalValue("5").Value);
            Assert.Equal(5, new LengthMetreValue("5").Value);

            // The normalized unit has no designator, so its serialized text is a bare number.
            var serializer = new DataContractSerializer(typeof(RelativeNormalizedValue));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, new RelativeNormalizedValue(0.25));
            stream.Position = 0;
            Assert.Equal(0.25, ((RelativeNormalizedValue)serializer.ReadObject(stream)).Value);
        }

        [Fact]
        public void SavedPreferencesKeepADisplayPrecisionBesideAnAutoPrecision()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dimprefs-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "prefs.xml");
            var preferences = DimPreferences.CreateAsIsUnitAutoPrecisionPreferences();
            preferences.UnitPreferences.GetByKey(Dimension.Length).DisplayPrecisions.Add(DimValue.Parse("0.01 mm"));

            new DimPreferencesFileStorage(path).Save("board", preferences);
            var length = new DimPreferencesFileStorage(path).Load("board").UnitPreferences[Dimension.Length];
            // The directory is deleted before the assertions, so a failing assertion does not
            // leave it behind.
            Directory.Delete(dir, true);

            Assert.True(length.AutoPrecisions.ContainsKey(UnitSystem.SI));
            Assert.True(length.DisplayPrecisions.ContainsKey(UnitSystem.SI));
            // A precision given in millimetres is filed under the SI system and still converts
            // back to 0.01 mm.
            Assert.Equal(0.01, length.DisplayPrecisions[UnitSystem.SI].ConvertTo((DimUnitId)LengthUnit.Millimetre).Value, 9);
        }

        [Fact]
        public void ConvertsDecibelMilliwattToDecibelWattAcrossTheThirtyDecibelOffset()
        {
            // dBW equals dBm minus 30, so 10 dBm is -20 dBW and 0 dBW is 30 dBm.
            Assert.Equal(-20, DimValue.Parse("10 dBm", Dimension.DecibelWatt).ConvertTo((DimUnitId)DecibelWattUnit.DecibelWatt).Value, 9);
            Assert.Equal(30, DimValue.Parse("0 dBW", Dimension.DecibelWatt).ConvertTo((DimUnitId)DecibelWattUnit.DecibelMilliwatt).Value, 9);
        }
    }
}
