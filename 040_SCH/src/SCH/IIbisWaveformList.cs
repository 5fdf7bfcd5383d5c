/*
 * Extends the list interface with a hidden getter that returns the waveform at argIndex as an
 * untyped object.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisWaveformList : IIbisObjectList, IIbisObject
    {
        [DispId(509684)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetWaveform(int argIndex);
    }
}
