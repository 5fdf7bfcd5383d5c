/*
 * Passes server documents to the preview manager as Object and narrows preview lookups back to
 * IPreviewImage.
 */
using DXP;
using System;

namespace DXP
{
  public static class IDocumentPreviewManagerHelper
  {
    public static void InvalidatePreview(this IDocumentPreviewManager documentpreviewmanagerIntf, IServerDocument argServerDocument)
    {
      Object argServerDocumentObject = ((Object) argServerDocument);
      documentpreviewmanagerIntf.InvalidatePreview(argServerDocumentObject);
    }

    /// <summary>
    /// argForceGeneration is forwarded as given; apart from the Object cast, this method adds no
    /// logic.
    /// </summary>
    public static void SavePreview(this IDocumentPreviewManager documentpreviewmanagerIntf, IServerDocument argServerDocument, bool argForceGeneration)
    {
      Object argServerDocumentObject = ((Object) argServerDocument);
      documentpreviewmanagerIntf.SavePreview(argServerDocumentObject,argForceGeneration);
    }

    public static IPreviewImage FindPreview(this IDocumentPreviewManager documentpreviewmanagerIntf, String argDocumentPath, bool argForceGeneration)
    {
      // This lookup works by document path, not by IServerDocument, and a result that is null or
      // not an IPreviewImage comes back as null.
      Object result = documentpreviewmanagerIntf.Internal_FindPreview(argDocumentPath,argForceGeneration);

      return ((result) as IPreviewImage);
    }
  }
}
