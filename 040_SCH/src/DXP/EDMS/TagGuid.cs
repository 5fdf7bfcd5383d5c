/*
 * Lists GUID strings for component categories as public string constants. Because they are const,
 * their values are copied into any calling assembly at compile time, so changing one here needs
 * those callers rebuilt. The strings are uppercase with hyphens and no braces; comparing them with
 * GUIDs formatted otherwise needs a case-insensitive or parsed comparison rather than plain string
 * equality.
 */
namespace DXP.EDMS;

public static class TagGuid
{
    public const string Capacitor = "24C51BB7-57FA-4BFA-94AC-977A056405C3";
    public const string Resistor = "BE30497E-DB9B-4372-9BD8-D8B836B18EBD";
    public const string Inductor = "AAEBD436-7FF8-4AE7-9C4F-C53E832B375F";
    public const string Transistor = "2613A106-1D9E-4B31-90F6-7E3C0E647E4F";
    public const string Diode = "8BABAD48-B524-4D52-9293-9E103BB56E78";
    public const string Led = "B1244448-9337-46CA-9E46-42129B43AB19";
    public const string CrystalOscillator = "FBF1D8E1-19BF-49C6-B980-342D09746BCF";
    public const string Fuse = "672EB78B-A9A7-4F73-A4ED-CAC757AF1DED";
    public const string Transformer = "1DE9DEA6-B373-4267-91F4-E5B532D0875E";
    public const string Sensor = "991DE367-895A-4823-937F-A5811D8BAA62";
    public const string Connector = "F8F8A486-2A07-4F29-BF85-E2EAA01E40AA";
    public const string Switch = "676B2E28-7A61-4C83-9E64-9D4270FC9D10";
    public const string Ic = "6EBE8F4E-156C-4F0F-9001-258398410752";
    public const string Amplifier = "BC722BA3-308D-4D9B-AD63-B192309A37CE";
    public const string Memory = "16295E71-1AD2-402A-8D97-D29C97EBFDA6";
    public const string Processor = "9CF7378F-E38A-4C38-972E-EADB17558E57";
    public const string Interface = "8CD67416-7612-4555-9A18-56A422C6651B";
    public const string PowerSupply = "5669E14F-9758-42FA-B694-CDC3AF4FB9C7";
}
