/*
 * Carries one bool flag for dynamic-parameter support on DispIds 5210 and 5211, just below the
 * search template's 5212.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_SearchTemplateHead
{
    [DispId(5210)]
    bool GetIsDynamicParametersSupported();

    [DispId(5211)]
    void SetIsDynamicParametersSupported(bool argValue);

}
