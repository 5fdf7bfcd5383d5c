/*
 * Declares a dispatch interface for named string settings. They are read or written one at a time,
 * or in batches passed as untyped objects, and GetSettings returns its batch as an
 * IEDMS_DictionaryWideString.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_SettingsService
  {

    [DispId(3776)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetSettings(object argSettingsNames, out IEDMS_DictionaryWideString argSettings, out string argErrorMsg);

    [DispId(3777)]
    bool SetSetting(string argSettingName, string argSettingValue, out string argErrorMsg);

    [DispId(3778)]
    bool GetSetting(string argSettingName, out string argSettingValue, out string argErrorMsg);

    /// <summary>
    /// DispId 3775 is lower than GetSettings' 3776, since dispatch goes by these numbers and not by
    /// declaration order.
    /// </summary>
    [DispId(3775)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool SetSettings(object argSettings, out string argErrorMsg);
  }
}
