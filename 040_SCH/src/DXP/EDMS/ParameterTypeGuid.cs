/*
 * Maps each physical or data parameter kind to a fixed GUID string, exposed as public constants so
 * they can serve as switch labels and attribute arguments. Because they are const, their values
 * are copied into calling assemblies at compile time, so editing one here needs those callers
 * rebuilt. The strings are uppercase, hyphenated and without braces; comparing them with GUIDs
 * formatted otherwise needs a case-insensitive or parsed comparison.
 */
namespace DXP.EDMS;

public static class ParameterTypeGuid
{
    public const string Text = "4884412E-AAD1-4E69-922A-23C1C75250B1";
    public const string Voltage = "28379228-D94F-4F3B-8038-3FE85C36E292";
    public const string Current = "BC2897DA-2143-4E76-8318-50A159276C56";
    public const string Resistance = "B90F0DAE-B695-41F5-BCB0-0DE5F75C9E50";
    public const string Conductance = "082973D3-88CB-4C6D-8CC2-0F859D1DFF8C";
    public const string Capacitance = "0629FA77-BB3E-4045-91F0-CC1164D3D0AA";
    /// <summary>
    /// Charge has no ParamType member of the same name, so a ParamType value alone does not lead to
    /// this GUID.
    /// </summary>
    public const string Charge = "DE23CE7F-95E4-475E-85A6-1F1B632FCE41";
    public const string Inductance = "DDF49AC0-734C-4C3E-82A9-0D5109AF02FB";
    public const string Power = "A40E567D-1324-4823-8379-FB7E896E18B9";
    /// <summary>
    /// Impedance likewise has no ParamType member of the same name.
    /// </summary>
    public const string Impedance = "E8BEA88F-C77E-4170-AA20-C18311195A8F";
    public const string Frequency = "F4CAEC49-EE33-46C9-AF4A-260721F7AA26";
    public const string Temperature = "AB1C0C5E-0234-4A88-9ADD-184638343C79";
    public const string Decibels = "5A9430B6-0CEE-4421-9B4D-C4D85138E548";
    public const string Percent = "935791AE-95D8-4D5E-B810-E9B66A56E5A5";
    /// <summary>
    /// Named LengthMillimetre and LengthMetre here but LengthMM and Length in ParamType, so
    /// matching the two types by member name does not pair these two.
    /// </summary>
    public const string LengthMillimetre = "9325DA72-5B81-490C-A898-079D118D83F5";
    public const string LengthMetre = "B0C104C5-1A99-4DE5-A539-D5FC817D4B3E";
    public const string Mass = "53176ED9-426D-47B6-A321-17B6CBE8A274";
    public const string Time = "9235072D-7541-4D79-BF65-C15ECBB62700";
    public const string Integer = "6F39635D-A8CC-4EC1-8A99-FE0D04D36509";
    public const string Decimal = "BB238706-CDD9-489D-B251-43667875C65A";
    public const string Square = "A81E6ECB-5286-4026-B94C-B50AE48C4473";
    public const string Bit = "7EF76586-FEFD-4A64-965F-8BF9603B172C";
    public const string LuminousIntensity = "2DF5570F-B811-4EF9-A153-664279FEE3DC";
    public const string LuminousFlux = "13985717-D7A5-498A-9115-7A713110A275";
    public const string MagneticInduction = "E1D2BD7C-2A00-4908-9FFA-8BFC6894093F";
    public const string PressurePascal = "FB8CCC4B-4622-4E8C-8A64-88649EA53606";
    public const string PressureBar = "F341C195-3AA3-408F-AD4D-88C5AC8A9901";
    public const string PressurePsi = "B1E2CEE5-69F5-4D60-96CD-0A62EAC2C30C";
    public const string Energy = "B961C5D6-9F65-40CF-A1E6-39D58CC66AB4";
    public const string RotationalSpeed = "3D000691-962F-4F9C-B8E5-70F8AF2D9796";
    public const string TemperatureCoefficient = "A5C9AC6D-2F69-47BA-A124-5D7A3299C794";
}
