/*
 * Registers and unregisters a search provider with the manager, passing the provider on as object
 * in both calls.
 */
namespace DXP;

public static class ISearchManagerHelper
{
    public static void RegisterProvider(this ISearchManager searchmanagerIntf, ISearchProvider argProvider)
    {
        object i = argProvider;
        searchmanagerIntf.RegisterProvider(i);
    }
    public static void UnRegisterProvider(this ISearchManager searchmanagerIntf, ISearchProvider argProvider)
    {
        object i = argProvider;
        searchmanagerIntf.UnRegisterProvider(i);
    }
}
