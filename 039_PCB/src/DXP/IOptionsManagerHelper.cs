/*
 * Narrows the options reader and writer objects from the options manager to their typed
 * interfaces.
 */
using System;
using ILocalization;

namespace DXP
{
  public static class IOptionsManagerHelper
  {
    public static IOptionsReader GetOptionsReader(this IOptionsManager optionsmanagerIntf, String argServerName, String argOldSettingsPath)
    {
      // Both the server name and the old settings path are forwarded, and as yields null if the
      // reader is missing or of the wrong type.
      Object result = optionsmanagerIntf.Internal_GetOptionsReader(argServerName,argOldSettingsPath);

      return ((result) as IOptionsReader);
    }

    public static IOptionsWriter GetOptionsWriter(this IOptionsManager optionsmanagerIntf, String argServerName)
    {
      Object result = optionsmanagerIntf.Internal_GetOptionsWriter(argServerName);

      return ((result) as IOptionsWriter);
    }

    public static IOptionsWriter GetOptionsWriter_ForIniFile(this IOptionsManager optionsmanagerIntf, String argFullPath)
    {
      // Takes a full file path in place of a server name but narrows the result to IOptionsWriter
      // the same way.
      Object result = optionsmanagerIntf.Internal_GetOptionsWriter_ForIniFile(argFullPath);

      return ((result) as IOptionsWriter);
    }
  }
}
