/*
 * Lets an embeddable document carry three strings, each with its own getter and setter: the file
 * name used when saving, its library references, and the file name of its parent document.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEmbeddableDocument
    {
        [DispId(590)]
        string GetFileNameForSave();

        [DispId(591)]
        void SetFileNameForSave(string argFileName);

        [DispId(592)]
        string GetLibReferences();

        [DispId(593)]
        void SetLibReferences(string argValue);

        [DispId(594)]
        string GetParentDocumentFileName();

        [DispId(595)]
        void SetParentDocumentFileName(string argFileName);
    }
}
