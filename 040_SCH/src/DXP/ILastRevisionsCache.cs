/*
 * Cache of revision information looked up by file path, with UpdateStarted and UpdateFinished
 * bracketing an update. A needs-update flag can be set and read, and callbacks are registered
 * under an integer id as untyped objects. Lookups and additions exchange revision info as object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILastRevisionsCache
    {
        [DispId(6414)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_Find(string argFilePath);
        [DispId(6416)][EditorBrowsable(EditorBrowsableState.Never)] void AddOrUpdate(object argRevisionInfo);
        [DispId(6417)] void Clear();
        [DispId(6422)] void UpdateStarted();
        [DispId(6423)][EditorBrowsable(EditorBrowsableState.Never)] void SetCallback(int argCallbackId, object argCallback);
        [DispId(6426)] void UpdateFinished();
        [DispId(6476)] int GetCount();
        [DispId(6496)] void SetNeedsUpdate(bool argValue);
        [DispId(6497)] bool GetNeedsUpdate();

    }
}
