/*
 * Typed accessor for a document's project that narrows the untyped internal result with as.
 */
using System;

namespace DXP
{
  public static class IDXPDocumentHelper
  {
    public static IDXPProject DM_Project(this IDXPDocument dxpdocumentIntf)
    {
      Object result = dxpdocumentIntf.Internal_DM_Project();

      return ((result) as IDXPProject);
    }
  }
}
