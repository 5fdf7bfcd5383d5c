/*
 * Typed wrappers for the junction conversion settings. The conversion kind crosses as its integer
 * value. The settings are saved to an options writer or loaded from an options reader, each passed
 * as plain object.
 */
using DXP;

namespace SCH
{
    public static class ISch_JunctionConvertSettingsHelper
    {
        public static TJunctionConversionKind GetJunctionConversion(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf)
        {
            int methodReturnValue = sch_junctionconvertsettingsIntf.Internal_GetJunctionConversion();        
            // The cast accepts any integer, so a kind value the enum does not name is returned as
            // is rather than rejected.
            return (TJunctionConversionKind)methodReturnValue;
        }
        
        public static void SetJunctionConversion(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf, TJunctionConversionKind argValue)
        {
            int inputArgValue = (int)argValue;
            sch_junctionconvertsettingsIntf.SetJunctionConversion(inputArgValue);
        }
        
        public static void Export_ToIniFile(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf, DXP.IOptionsWriter argOptionsWriter)
        {
            object inputArgOptionsWriter = argOptionsWriter;
            // Export and Import take matching writer and reader types, so one pair of options
            // objects can carry the settings both ways.
            sch_junctionconvertsettingsIntf.Export_ToIniFile(inputArgOptionsWriter);
        }
        
        public static void Import_FromIniFile(this ISch_JunctionConvertSettings sch_junctionconvertsettingsIntf, DXP.IOptionsReader argOptionsReader)
        {
            object inputArgOptionsReader = argOptionsReader;
            sch_junctionconvertsettingsIntf.Import_FromIniFile(inputArgOptionsReader);
        }
    }
}
