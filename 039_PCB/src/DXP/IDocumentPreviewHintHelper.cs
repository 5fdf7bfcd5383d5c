/*
 * Converts between the Point type used by callers and the IPoint interface used by the preview
 * hint, in both directions, while paths and the mouse gap pass through untouched.
 */
using Melnotro.Framework;
using ILocalization;
using System;

namespace DXP
{
  public static class IDocumentPreviewHintHelper
  {
    public static Point Get_ActivatedPos(this IDocumentPreviewHint documentpreviewhintIntf)
    {
      Object result = documentpreviewhintIntf.Internal_Get_ActivatedPos();

      // The internal result is narrowed to IPoint and wrapped in a new Point; when it is not an
      // IPoint, the constructor receives null.
      return new Point(((result) as IPoint));
    }

    public static void ActivateDocumentPath(this IDocumentPreviewHint documentpreviewhintIntf, String argDocumentPath, Point argPos)
    {
      // The explicit cast to IPoint is the only conversion the activate methods make, and the
      // document or project path is forwarded as given.
      IPoint argPosIPoint = ((IPoint) argPos);
      documentpreviewhintIntf.ActivateDocumentPath(argDocumentPath,argPosIPoint);
    }

    public static void ActivateDocumentPreview(this IDocumentPreviewHint documentpreviewhintIntf, String argDocumentPath, Point argPos, int argMouseGap)
    {
      IPoint argPosIPoint = ((IPoint) argPos);
      documentpreviewhintIntf.ActivateDocumentPreview(argDocumentPath,argPosIPoint,argMouseGap);
    }

    public static void ActivateDocumentChooser(this IDocumentPreviewHint documentpreviewhintIntf, String argProjectPath, Point argPos)
    {
      IPoint argPosIPoint = ((IPoint) argPos);
      documentpreviewhintIntf.ActivateDocumentChooser(argProjectPath,argPosIPoint);
    }
  }
}
