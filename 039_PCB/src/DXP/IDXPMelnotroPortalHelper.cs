/*
 * Converts a typed login option set into the transport set that the portal's Login call expects.
 */
using System;
using DXP;

namespace DXP
{
  public static class IDXPMelnotroPortalHelper
  {
    public static void Login(this IDXPMelnotroPortal dxpaltiumportalIntf, bool argWaitForResult, String argCaption, TLoginOptionSet argFlags)
    {
      // The option set becomes a mask, built with 6 as given, and the mask is wrapped in a
      // TransportSet.
      ITransportSet argFlagsLocal = new TransportSet(SetHelper<TLoginOption>.GetSetMask(argFlags,6));
      dxpaltiumportalIntf.Login(argWaitForResult,argCaption,argFlagsLocal);
    }
  }
}
