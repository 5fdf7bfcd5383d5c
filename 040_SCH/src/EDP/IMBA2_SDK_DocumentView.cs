/*
 * Extends a document view with view-state save and restore, passed as a string, and with saving a
 * screenshot to the file named by argFileName.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA2_SDK_DocumentView : IServerDocumentView, IServerView, IExternalForm
  {
    [DispId(528307)]
    string GetFullViewState();
    [DispId(528306)]
    void SetFullViewState(string argState);
    [DispId(528305)]
    void SaveScreenshot(string argFileName);
  }
}
