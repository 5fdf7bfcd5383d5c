/*
 * Lets the host embed an externally implemented form. The host hands over a parent window, signals
 * when that window is created and destroyed, and moves, shows, hides and focuses the form, while
 * reading back its bounds, caption and handle.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IExternalForm
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(49)]
        void SetParentWindow(object argParentWindow);

        [DispId(50)]
        void ParentWindowCreated();

        [DispId(51)]
        void ParentWindowDestroyed();

        /// <summary>
        /// All four bounds come back through by-reference ints rather than a return value.
        /// </summary>
        [DispId(52)]
        void GetBounds(ref int argLeft, ref int argTop, ref int argWidth, ref int argHeight);

        [DispId(53)]
        string GetCaption();

        [DispId(54)]
        uint GetHandle();

        [DispId(55)]
        void Hide();

        [DispId(56)]
        void SetBounds(int argLeft, int argTop, int argWidth, int argHeight);

        [DispId(57)]
        void SetFocus();

        [DispId(58)]
        void Show();

        [DispId(59)]
        void FocusFirstTabStop();
    }
}
