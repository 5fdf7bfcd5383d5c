/*
 * Sets an external form's parent window by passing the holder to the form as a plain object.
 */
namespace DXP;

public static class IExternalFormHelper
{
    public static void SetParentWindow(this IExternalForm externalformIntf, IExternalFormHolder argParentWindow)
    {
        object i = argParentWindow;
        externalformIntf.SetParentWindow(i);
    }
}
