/*
 * Dispatch interface over one simulated signal. It has an editable element name, an int unique id,
 * show, hide and focus calls, child elements reached by count and index, and transitions read and
 * written at a double time. Array size and the null-array marker are also set at a given time, and
 * display format and radix are passed as raw int codes.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveSignal
    {
        [DispId(501817)]
        string GetProperty_ElementName();

        [DispId(501818)]
        void SetProperty_ElementName(string argValue);

        [DispId(501819)]
        int GetUniqueId();

        [DispId(501820)]
        void Show();

        [DispId(501821)]
        void Hide();

        [DispId(501822)]
        int GetElementCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501823)]
        object Internal_GetElement(int argIndex);

        [DispId(501824)]
        void ClearTransitions();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501825)]
        object Internal_GetTransition(double argTime);

        /// <summary>
        /// State and strength arrive as raw int codes, the same pair of arguments that SetValueCUPL
        /// takes on IWaveValue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501826)]
        void SetTransition(double argTime, int argState, int argStrength);

        [DispId(501827)]
        void SetArraySize(double argTime, int argLeft, int argRight);

        [DispId(501828)]
        void SetArrayNull(double argTime);

        [DispId(501829)]
        void SetFocus();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501830)]
        void SetFormatAndRadix(int argFormat, int argRadix);
    }
}
