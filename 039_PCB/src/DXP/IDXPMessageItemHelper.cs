/*
 * Typed wrapper for a message item's details; a result that is null or not IDXPMessageItemDetails
 * comes back as null.
 */
using Melnotro.Framework;
using System;

namespace DXP
{
  public static class IDXPMessageItemHelper
  {
    public static IDXPMessageItemDetails GetDetails(this IDXPMessageItem dxpmessageitemIntf)
    {
      Object result = dxpmessageitemIntf.Internal_GetDetails();

      return ((result) as IDXPMessageItemDetails);
    }
  }
}
