/*
 * Sets a preview frame to one of two states: a released vault file, given an untyped vault object,
 * a revision GUID, a path and an int file type; or a file path with a model name.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDesignData_PreviewFrame
    {
        [DispId(1980)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PreviewForReleasedFile(object argVault, string argDItemRevisionGUID, string argFilePath, int argFileType);

        [DispId(2882)]
        void SetState_Preview(string argFilePath, string argModelName);
    }
}
