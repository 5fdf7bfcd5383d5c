/*
 * Passes navigation providers and the current view to the navigation system as Object while
 * keeping the results and outputs typed.
 */
using System;

namespace DXP
{
  public static class INavigationSystemHelper
  {
    public static uint RegisterNavigationProvider(this INavigationSystem navigationsystemIntf, String argProtocolName, INavigationProvider argNavigationProvider)
    {
      Object argNavigationProviderObject = ((Object) argNavigationProvider);
      // The uint returned by registration is handed back unchanged.
      uint result = navigationsystemIntf.RegisterNavigationProvider(argProtocolName,argNavigationProviderObject);

      return result;
    }

    public static bool NavigateTo(this INavigationSystem navigationsystemIntf, IExternalForm argCurrentView, ref String argDestination, out IExternalForm argTargetView)
    {
      Object argCurrentViewObject = ((Object) argCurrentView);
      // argDestination is ref and argTargetView is out, and both are forwarded directly, so the
      // navigation system writes them for the caller; only the current view needs an Object cast.
      bool result = navigationsystemIntf.NavigateTo(argCurrentViewObject,ref argDestination,out argTargetView);

      return result;
    }

    public static bool NavigateToScene(this INavigationSystem navigationsystemIntf, IExternalForm argCurrentView, ref String argDestination, out IExternalForm argTargetView, out IExternalForm argTargetHeaderView)
    {
      Object argCurrentViewObject = ((Object) argCurrentView);
      // Works like NavigateTo but adds a second out parameter for the header view.
      bool result = navigationsystemIntf.NavigateToScene(argCurrentViewObject,ref argDestination,out argTargetView,out argTargetHeaderView);

      return result;
    }
  }
}
