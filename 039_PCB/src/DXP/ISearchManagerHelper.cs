/*
 * Registers and unregisters search providers with the search manager, upcasting each provider to
 * Object because the manager's methods take that type.
 */
using Melnotro;
using System;

namespace DXP
{
  public static class ISearchManagerHelper
  {
    public static void RegisterProvider(this ISearchManager searchmanagerIntf, ISearchProvider argProvider)
    {
      Object argProviderObject = ((Object) argProvider);
      searchmanagerIntf.RegisterProvider(argProviderObject);
    }

    /// <summary>
    /// Unregistering uses the same Object cast as registering.
    /// </summary>
    public static void UnRegisterProvider(this ISearchManager searchmanagerIntf, ISearchProvider argProvider)
    {
      Object argProviderObject = ((Object) argProvider);
      searchmanagerIntf.UnRegisterProvider(argProviderObject);
    }
  }
}
