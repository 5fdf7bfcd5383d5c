/*
 * Gives a typical, a minimum and a maximum double through IDispatch late binding. Each value
 * getter is followed by a hidden int status getter with the next DispId, so value and status are
 * two separate calls.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisRange : IIbisObject
    {
        [DispId(509471)]
        double GetTypical();
        /// <summary>
        /// Status for GetTypical, one DispId above it. It is hidden from completion but still
        /// dispatchable.
        /// </summary>
        [DispId(509472)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetTypStatus();
        [DispId(509473)]
        double GetMinimum();
        [DispId(509474)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetMinStatus();
        [DispId(509475)]
        double GetMaximum();
        [DispId(509476)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetMaxStatus();
    }
}
