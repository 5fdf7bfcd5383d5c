/*
 * Holds output counters and per-document data behind a dispatch interface. The page set count and
 * document count each have a getter and a setter. Document data is read through a hidden indexed
 * getter and written through an indexed setter.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputValues
    {
        [DispId(532431)]
        int GetPageSetCount();

        [DispId(532432)]
        void SetPageSetCount(
            int argValue);

        [DispId(532434)]
        int GetDocumentCount();

        [DispId(532436)]
        void SetDocumentCount(
            int argValue);

        /// <summary>
        /// Unlike most indexed getters in these files, this one returns the typed
        /// IDocumentOutputValues rather than object.
        /// </summary>
        [DispId(532433)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IDocumentOutputValues Internal_GetDocumentData(
            int argIndex);

        [DispId(532435)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetDocumentData(
            int argIndex,
            IDocumentOutputValues argValue);
    }
}
