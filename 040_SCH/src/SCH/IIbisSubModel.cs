/*
 * Describes a sub-model by a visible name and a hidden int type. Ten hidden getters return related
 * parts as untyped objects: pulldown, pullup, both clamps, ramp, rising, falling, the two pulses
 * and the spec. None of these getters returns a typed interface.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSubModel : IIbisObject
    {
        [DispId(509847)]
        string GetSubModelName();

        /// <summary>
        /// The type comes back as a raw int, and this interface declares no named values for it.
        /// </summary>
        [DispId(509848)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetSubModelType();

        /// <summary>
        /// From here down, every getter is hidden from completion and returns object. Each result
        /// needs a cast to a typed interface before its members can be called.
        /// </summary>
        [DispId(509849)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPulldown();

        [DispId(509850)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPullup();

        [DispId(509851)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGndClamp();

        [DispId(509852)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPowerClamp();

        [DispId(509853)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRamp();

        [DispId(509854)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRising();

        [DispId(509855)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFalling();

        [DispId(509856)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGNDPulse();

        [DispId(509857)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPOWERPulse();

        [DispId(509858)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubModelSpec();
    }
}
