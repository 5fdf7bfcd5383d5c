/*
 * Gives late-bound COM access to a ramp as three parallel groups: typical, minimum and maximum.
 * Each group has a dV double, a dt double and an int status getter that is hidden from editor
 * completion. The status is a separate call from the two values.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisRampLine : IIbisObject
    {
        [DispId(509671)]
        double GetTyp_dV();

        [DispId(509672)]
        double GetTyp_dt();

        /// <summary>
        /// This method is hidden by EditorBrowsable Never but can still be called through its
        /// DispId. It belongs with the two typical getters above.
        /// </summary>
        [DispId(509673)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetTypStatus();

        [DispId(509674)]
        double GetMin_dV();

        [DispId(509675)]
        double GetMin_dt();

        [DispId(509676)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetMinStatus();

        [DispId(509677)]
        double GetMax_dV();

        [DispId(509678)]
        double GetMax_dt();

        [DispId(509679)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetMaxStatus();
    }
}
