using System;
namespace SCH;

/// <summary>Ref:SCH.ISch_JunctionConvertSettings Helper wrapper. adds tuning features.</summary>
public static class ISch_JunctionConvertSettingsHelper
{
    /// <summary>helper method to account for return type.</summary>
    public static TJunctionConversionKind GetJunctionConversion(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf)
    {
        // The raw integer is cast to the enum without checking that it names a member.
        return (TJunctionConversionKind)sch_junctionconvertsettingsIntf.Internal_GetJunctionConversion();
    }

    /// <summary>wrapper to automatically cast TJunctionConversionKind(enum) to int.</summary>
    public static void SetJunctionConversion(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf, TJunctionConversionKind argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        // The conversion kind is sent as its underlying number.
        sch_junctionconvertsettingsIntf.SetJunctionConversion(inputvalueAsint);
    }

    /// <summary>helper method to account for DXP.IOptionsWriter args.</summary>
    public static void Export_ToIniFile(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf, DXP.IOptionsWriter argOptionsWriter)
    {
        Object iArgOptionsWriter = argOptionsWriter;
        // The writer is widened to Object to reach the raw untyped overload.
        sch_junctionconvertsettingsIntf.Export_ToIniFile(iArgOptionsWriter);
    }

    /// <summary>helper method to account for DXP.IOptionsReader args.</summary>
    public static void Import_FromIniFile(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf, DXP.IOptionsReader argOptionsReader)
    {
        Object iArgOptionsReader = argOptionsReader;
        // Mirrors Export_ToIniFile with the reader.
        sch_junctionconvertsettingsIntf.Import_FromIniFile(iArgOptionsReader);
    }
}
