/*
 * Maps parameter types between three forms: the ParamType enum value, a Guid string and a display
 * unit name. It also reports which types are extended, lists the types in display order, and
 * decides when a parameter definition counts as a dictionary or ExtendetorvoTraType definition.
 * Every lookup scans one shared read-only table with FirstOrDefault, and since each type appears
 * in it once, the first match is the only match. The Guid-string overloads of the definition
 * checks first turn the Guid into a type, then apply the same test as the enum overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXP.EDMS
{
    /// <summary>
    /// Holds no mutable state; every member reads the same static table, so adding a parameter type
    /// means adding one row there.
    /// </summary>
    public static class EDMSUtils
    {
        /// <summary>
        /// Returned by ParameterTypeToUnitName both for ParamType.Unknown and for any type that has
        /// no row in the table.
        /// </summary>
        private const string TypeNameUnknown = "Unknown Type";

        /// <summary>
        /// One row per type, 34 in all; the declared size must equal the number of initializers or
        /// the code will not compile. Order values are all distinct: the measurement and number
        /// types use 100 to 128, the library and harness types use 200 to 203, and ComponentType
        /// uses 300, so sorting puts them in that group order. The last five rows have an empty
        /// Guid, and ParameterTypeGuidToType maps empty input to Unknown, so those types cannot be
        /// found from a Guid. ParameterTypeToTypeGuid still returns their stored Guid instead of
        /// throwing.
        /// </summary>
        private static readonly ParameterTypeInfo[] parameterTypeInfoArray = new ParameterTypeInfo[34]
        {
      new ParameterTypeInfo() { Type = ParamType.Text,                Guid = "4884412E-AAD1-4E69-922A-23C1C75250B1", UnitName = "Text",                              IsExtended = false,    Order = 100 },
      new ParameterTypeInfo() { Type = ParamType.Voltage,             Guid = "28379228-D94F-4F3B-8038-3FE85C36E292", UnitName = "Volt (V)",                          IsExtended = false,    Order = 127 },
      new ParameterTypeInfo() { Type = ParamType.Current,             Guid = "BC2897DA-2143-4E76-8318-50A159276C56", UnitName = "Ampere (A)",                        IsExtended = false,    Order = 103 },
      new ParameterTypeInfo() { Type = ParamType.Resistance,          Guid = "B90F0DAE-B695-41F5-BCB0-0DE5F75C9E50", UnitName = "Ohm",                               IsExtended = false,    Order = 117 },
      new ParameterTypeInfo() { Type = ParamType.Conductance,         Guid = "082973D3-88CB-4C6D-8CC2-0F859D1DFF8C", UnitName = "Siemens (S)",                        IsExtended = true,     Order = 124 },
      new ParameterTypeInfo() { Type = ParamType.Capacitance,         Guid = "0629FA77-BB3E-4045-91F0-CC1164D3D0AA", UnitName = "Farad (F)",                         IsExtended = false,    Order = 109 },
      new ParameterTypeInfo() { Type = ParamType.Inductance,          Guid = "DDF49AC0-734C-4C3E-82A9-0D5109AF02FB", UnitName = "Henry (H)",                         IsExtended = false,    Order = 111 },
      new ParameterTypeInfo() { Type = ParamType.Power,               Guid = "A40E567D-1324-4823-8379-FB7E896E18B9", UnitName = "Watts (W)",                         IsExtended = false,    Order = 128 },
      new ParameterTypeInfo() { Type = ParamType.Frequency,           Guid = "F4CAEC49-EE33-46C9-AF4A-260721F7AA26", UnitName = "Hertz (Hz)",                        IsExtended = false,    Order = 112 },
      new ParameterTypeInfo() { Type = ParamType.Temperature,         Guid = "AB1C0C5E-0234-4A88-9ADD-184638343C79", UnitName = "Celsius (C)",                       IsExtended = false,    Order = 107 },
      new ParameterTypeInfo() { Type = ParamType.Decibels,            Guid = "5A9430B6-0CEE-4421-9B4D-C4D85138E548", UnitName = "Decibel (dB)",                      IsExtended = false,    Order = 108 },
      new ParameterTypeInfo() { Type = ParamType.Percent,             Guid = "935791AE-95D8-4D5E-B810-E9B66A56E5A5", UnitName = "Percent (%)",                       IsExtended = false,    Order = 118 },
      new ParameterTypeInfo() { Type = ParamType.LengthMM,            Guid = "9325DA72-5B81-490C-A898-079D118D83F5", UnitName = "Millimetre (mm)",                   IsExtended = true,     Order = 116 },
      new ParameterTypeInfo() { Type = ParamType.Length,              Guid = "B0C104C5-1A99-4DE5-A539-D5FC817D4B3E", UnitName = "Metre (m)",                         IsExtended = false,    Order = 115 },
      new ParameterTypeInfo() { Type = ParamType.Mass,                Guid = "53176ED9-426D-47B6-A321-17B6CBE8A274", UnitName = "Gram (g)",                           IsExtended = false,    Order = 110 },
      new ParameterTypeInfo() { Type = ParamType.Time,                Guid = "9235072D-7541-4D79-BF65-C15ECBB62700", UnitName = "Second (s)",                         IsExtended = false,    Order = 123 },
      new ParameterTypeInfo() { Type = ParamType.Integer,             Guid = "6F39635D-A8CC-4EC1-8A99-FE0D04D36509", UnitName = "Integer",                           IsExtended = true,     Order = 101 },
      new ParameterTypeInfo() { Type = ParamType.Decimal,             Guid = "BB238706-CDD9-489D-B251-43667875C65A", UnitName = "Decimal",                           IsExtended = true,     Order = 102 },
      new ParameterTypeInfo() { Type = ParamType.Square,              Guid = "A81E6ECB-5286-4026-B94C-B50AE48C4473", UnitName = "Area (mm²)",                        IsExtended = true,     Order = 104 },
      new ParameterTypeInfo() { Type = ParamType.Bit,                 Guid = "7EF76586-FEFD-4A64-965F-8BF9603B172C", UnitName = "Bit",                               IsExtended = true,     Order = 105 },
      new ParameterTypeInfo() { Type = ParamType.LuminousIntensity,   Guid = "2DF5570F-B811-4EF9-A153-664279FEE3DC", UnitName = "Candela (cd)",                        IsExtended = true,     Order = 106 },
      new ParameterTypeInfo() { Type = ParamType.LuminousFlux,        Guid = "13985717-D7A5-498A-9115-7A713110A275", UnitName = "Lumen (lm)",                        IsExtended = true,     Order = 114 },
      new ParameterTypeInfo() { Type = ParamType.MagneticInduction,   Guid = "E1D2BD7C-2A00-4908-9FFA-8BFC6894093F", UnitName = "Tesla (T)",                          IsExtended = true,     Order = 126 },
      new ParameterTypeInfo() { Type = ParamType.PressurePascal,      Guid = "FB8CCC4B-4622-4E8C-8A64-88649EA53606", UnitName = "Pascal (Pa)",                       IsExtended = true,     Order = 119 },
      new ParameterTypeInfo() { Type = ParamType.PressureBar,         Guid = "F341C195-3AA3-408F-AD4D-88C5AC8A9901", UnitName = "Bar (bar)",                         IsExtended = true,     Order = 120 },
      new ParameterTypeInfo() { Type = ParamType.PressurePsi,         Guid = "B1E2CEE5-69F5-4D60-96CD-0A62EAC2C30C", UnitName = "Pounds per square inch (psi)",      IsExtended = true,     Order = 121 },
      new ParameterTypeInfo() { Type = ParamType.Energy,              Guid = "B961C5D6-9F65-40CF-A1E6-39D58CC66AB4", UnitName = "Joule (J)",                         IsExtended = true,     Order = 113 },
      new ParameterTypeInfo() { Type = ParamType.RotationalSpeed,     Guid = "3D000691-962F-4F9C-B8E5-70F8AF2D9796", UnitName = "Rotations per minute (rpm)",       IsExtended = true,     Order = 122 },
      new ParameterTypeInfo() { Type = ParamType.TemperatureCoefficient, Guid = "A5C9AC6D-2F69-47BA-A124-5D7A3299C794", UnitName = "Temperature coefficient (ppm/°C)", IsExtended = true, Order = 125 },
      new ParameterTypeInfo() { Type = ParamType.SCHLIB,              Guid = "",                                     UnitName = "SCHLIB",                            IsExtended = false,    Order = 200 },
      new ParameterTypeInfo() { Type = ParamType.PCBLIB,              Guid = "",                                     UnitName = "PCBLIB",                            IsExtended = false,    Order = 201 },
      new ParameterTypeInfo() { Type = ParamType.HarnessWiring,       Guid = "",                                     UnitName = "HarnessWiring",                     IsExtended = false,    Order = 202 },
      new ParameterTypeInfo() { Type = ParamType.HarnessLayout,       Guid = "",                                     UnitName = "HarnessLayout",                     IsExtended = false,    Order = 203 },
      new ParameterTypeInfo() { Type = ParamType.ComponentType,       Guid = "",                                     UnitName = "ComponentType",                     IsExtended = false,    Order = 300 }
        };

        /// <summary>
        /// Null or empty input returns Unknown before the table is scanned. Matching ignores case,
        /// so the lower-case form of Text's Guid still yields ParamType.Text. A Guid with no
        /// matching row also gives Unknown rather than an exception, which makes this conversion
        /// total.
        /// </summary>
        public static ParamType ParameterTypeGuidToType(string paramTypeGuid) =>
            string.IsNullOrEmpty(paramTypeGuid)
                ? ParamType.Unknown
                : Enumerable.FirstOrDefault(parameterTypeInfoArray, (ParameterTypeInfo i) => string.Equals(i.Guid, paramTypeGuid, StringComparison.OrdinalIgnoreCase))?.Type ?? ParamType.Unknown;

        /// <summary>
        /// Unlike the other lookups, this one throws a plain System.Exception when no row has the
        /// type. That includes ParamType.Unknown, which has no row, so passing the result of a
        /// failed Guid lookup straight back in will throw.
        /// </summary>
        public static string ParameterTypeToTypeGuid(ParamType paramType) =>
            Enumerable.FirstOrDefault(parameterTypeInfoArray, (ParameterTypeInfo i) => i.Type == paramType)?.Guid
            ?? throw new Exception("Unsupported Parameter Type");

        /// <summary>
        /// The explicit Unknown check and the null fallback give the same text, so Unknown and
        /// unlisted types both read "Unknown Type". For example, Voltage gives "Volt (V)".
        /// </summary>
        public static string ParameterTypeToUnitName(ParamType paramType) =>
            paramType == ParamType.Unknown ? TypeNameUnknown : Enumerable.FirstOrDefault(parameterTypeInfoArray, (ParameterTypeInfo i) => i.Type == paramType)?.UnitName ?? TypeNameUnknown;

        /// <summary>
        /// Reads the IsExtended flag of the matching row and falls back to false when no row
        /// matches. For example, Voltage gives false, Conductance gives true, and Unknown gives
        /// false.
        /// </summary>
        public static bool IsExtendedParamType(ParamType paramType) =>
            Enumerable.FirstOrDefault(parameterTypeInfoArray, (ParameterTypeInfo i) => i.Type == paramType)?.IsExtended ?? false;

        /// <summary>
        /// Sorts by Order and projects to the type. The query is lazy and is sorted again on each
        /// enumeration. Tracing the Order values, the result starts Text (100), Integer (101),
        /// Decimal (102), Current (103) and ends HarnessLayout (203), ComponentType (300).
        /// </summary>
        public static IEnumerable<ParamType> GetSortedParameterTypes() =>
            Enumerable.Select(Enumerable.OrderBy(parameterTypeInfoArray, (ParameterTypeInfo i) => i.Order), (ParameterTypeInfo j) => j.Type);

        /// <summary>
        /// All three conditions must hold: the type is Text, the definition type equals
        /// "Dictionary" ignoring case, and the definition Guid is non-empty. For example, (Text,
        /// "dictionary", any non-empty Guid) gives true, while (Voltage, "Dictionary", same Guid)
        /// gives false.
        /// </summary>
        public static bool IsDictionaryParameterDefinition(ParamType paramType, string definitionType, string definitionGuid) =>
            paramType == ParamType.Text
            && string.Equals(definitionType, "Dictionary", StringComparison.OrdinalIgnoreCase)
            && !string.IsNullOrEmpty(definitionGuid);

        /// <summary>
        /// An unrecognized or empty type Guid converts to Unknown, which is not Text, so the result
        /// is then false whatever the other arguments are.
        /// </summary>
        public static bool IsDictionaryParameterDefinition(string paramTypeGuid, string definitionType, string definitionGuid) =>
            IsDictionaryParameterDefinition(ParameterTypeGuidToType(paramTypeGuid), definitionType, definitionGuid);

        /// <summary>
        /// Same rule as the dictionary check, but the definition type must be "ExtendetorvoTraType".
        /// </summary>
        public static bool IsExtendetorvoTraTypeParameterDefinition(ParamType paramType, string definitionType, string definitionGuid) =>
            paramType == ParamType.Text
            && string.Equals(definitionType, "ExtendetorvoTraType", StringComparison.OrdinalIgnoreCase)
            && !string.IsNullOrEmpty(definitionGuid);

        /// <summary>
        /// Converts the type Guid the same way as the dictionary overload, so an unrecognized or
        /// empty type Guid becomes Unknown and the check returns false.
        /// </summary>
        public static bool IsExtendetorvoTraTypeParameterDefinition(string paramTypeGuid, string definitionType, string definitionGuid) =>
            IsExtendetorvoTraTypeParameterDefinition(ParameterTypeGuidToType(paramTypeGuid), definitionType, definitionGuid);
    }
}
