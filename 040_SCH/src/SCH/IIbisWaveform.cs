/*
 * Describes a waveform's setup with nine visible doubles. Six are fixture values: resistance,
 * voltage with its min and max, capacitance and inductance. Three are device R, L and C values.
 * Two hidden getters return Trng and composite current as untyped objects. The nine hidden status
 * getters follow the values in the same order, each eleven DispIds above its value.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisWaveform : IIbisObject
    {
        [DispId(509685)]
        double GetR_fixture();

        [DispId(509686)]
        double GetV_fixture();

        [DispId(509687)]
        double GetV_fixture_min();

        [DispId(509688)]
        double GetV_fixture_max();

        [DispId(509689)]
        double GetC_fixture();

        [DispId(509690)]
        double GetL_fixture();

        [DispId(509691)]
        double GetR_dut();

        [DispId(509692)]
        double GetL_dut();

        [DispId(509693)]
        double GetC_dut();

        /// <summary>
        /// These two object getters sit between the values and the statuses. That is why the status
        /// block starts at 509696 rather than right after C_dut's 509693: R_fixture is 509685 plus
        /// eleven.
        /// </summary>
        [DispId(509694)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTrng();

        [DispId(509695)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCompositeCurrent();

        [DispId(509696)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetR_fixtureStatus();

        [DispId(509697)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetV_fixtureStatus();

        [DispId(509698)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetV_fixture_minStatus();

        [DispId(509699)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetV_fixture_maxStatus();

        [DispId(509700)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetC_fixtureStatus();

        [DispId(509701)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetL_fixtureStatus();

        [DispId(509702)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetR_dutStatus();

        [DispId(509703)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetL_dutStatus();

        [DispId(509704)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetC_dutStatus();
    }
}
