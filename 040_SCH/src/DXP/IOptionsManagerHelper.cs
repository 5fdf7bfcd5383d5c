/*
 * Obtains options readers and writers either by server name or from an ini file at a full path.
 * The reader looked up by server name also takes an older settings path, which is forwarded
 * unchanged. Each result is cast with as, so a result of the wrong type comes back as null.
 */
namespace DXP;

public static class IOptionsManagerHelper
{
    public static IOptionsReader GetOptionsReader(this IOptionsManager optionsmanagerIntf, string argServerName, string argOldSettingsPath)
    {
        return optionsmanagerIntf.Internal_GetOptionsReader(argServerName, argOldSettingsPath) as IOptionsReader;
    }
    public static IOptionsWriter GetOptionsWriter(this IOptionsManager optionsmanagerIntf, string argServerName)
    {
        return optionsmanagerIntf.Internal_GetOptionsWriter(argServerName) as IOptionsWriter;
    }
    public static IOptionsWriter GetOptionsWriter_ForIniFile(this IOptionsManager optionsmanagerIntf, string argFullPath)
    {
        return optionsmanagerIntf.Internal_GetOptionsWriter_ForIniFile(argFullPath) as IOptionsWriter;
    }
    public static IOptionsReader GetOptionsReader_FromIniFile(this IOptionsManager optionsmanagerIntf, string argFullPath)
    {
        return optionsmanagerIntf.Internal_GetOptionsReader_FromIniFile(argFullPath) as IOptionsReader;
    }
}
