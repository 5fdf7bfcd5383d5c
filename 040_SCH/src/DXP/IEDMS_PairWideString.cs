/*
 * Holds one string key and string value. Both getters come first (3768–3769), followed by their
 * setters (3770–3771).
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_PairWideString
{
    [DispId(3768)]
    string GetKey();

    [DispId(3769)]
    string GetValue();

    [DispId(3770)]
    void SetKey(string argValue);

    [DispId(3771)]
    void SetValue(string argValue);

}
