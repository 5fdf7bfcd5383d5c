/*
 * Typed wrapper that returns a file's backup history, narrowing the internal result to
 * IDocumentBackups with as.
 */
using Melnotro.Framework;
using System;

namespace DXP
{
  public static class ILocalHistoryManagerHelper
  {
    public static IDocumentBackups GetHistory(this ILocalHistoryManager localhistorymanagerIntf, String argFileName)
    {
      Object result = localhistorymanagerIntf.Internal_GetHistory(argFileName);

      return ((result) as IDocumentBackups);
    }
  }
}
