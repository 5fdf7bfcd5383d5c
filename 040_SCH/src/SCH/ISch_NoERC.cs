/*
 * Declares a no-ERC marker through dispatch, with an active flag, an orientation and a symbol.
 * Suppression is either complete, via SuppressAll, or limited to the connection pairs and error
 * kinds passed as strings. Orientation and symbol are hidden from IntelliSense and read through
 * Internal_ getters.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_NoERC : ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7ac44)]
        void SetIsActive(bool argIsActive);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7ac45)]
        void SetOrientation(int argRotationBy90);
        [DispId(0x7ac46)]
        void SetStrConnectionPairsToSuppress(string argStrConnectionPairsToSuppress);
        [DispId(0x7ac47)]
        void SetStrErrorKindSetToSuppress(string argStrErrorKindSet);
        [DispId(0x7ac48)]
        void SetSuppressAll(bool argSuppressAll);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7ac49)]
        void SetSymbol(int argSymbol);
        [DispId(0x7ac4a)]
        bool GetIsActive();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7ac4b)]
        int Internal_GetOrientation();
        [DispId(0x7ac4c)]
        string GetStrConnectionPairsToSuppress();
        [DispId(0x7ac4d)]
        string GetStrErrorKindSetToSuppress();
        /// <summary>
        /// GetStrSuppressableErrors has no setter, so the suppressable list is read-only here,
        /// while the chosen kinds are written through SetStrErrorKindSetToSuppress.
        /// </summary>
        [DispId(0x7ac4e)]
        string GetStrSuppressableErrors();
        [DispId(0x7ac4f)]
        bool GetSuppressAll();
        [DispId(0x7ac50), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetSymbol();
    }
}
