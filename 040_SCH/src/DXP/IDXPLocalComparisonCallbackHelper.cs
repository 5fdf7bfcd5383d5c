/*
 * Hands a typed local comparison result to the callback's Handle member, which accepts it as an
 * object.
 */
namespace DXP;

public static class IDXPLocalComparisonCallbackHelper
{
    extension(IDXPLocalComparisonCallback dxplocalcomparisoncallbackIntf)
    {
        public void Handle(IDXPLocalComparisonResult argResult)
        {
            object i = argResult;
            dxplocalcomparisoncallbackIntf.Handle(i);
        }
    }
}
