/*
 * Records which kinds of primitive a keepout restricts: tracks, vias, copper, SMD pads and
 * through-hole pads. Each kind is a boolean with its own getter and setter. Hidden members also
 * read and replace the whole restriction as a DXP.ITransportSet and test a single primitive
 * against it.
 */
using System.Runtime.InteropServices;
using DXP;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_KeepoutRestrictions
    {
        /// <summary>
        /// The ITransportSet getter and setter move the whole restriction as a single value, while
        /// the boolean pairs below give access one kind at a time.
        /// </summary>
        [DispId(0x7DC67)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] ITransportSet Internal_GetState_KeepoutRestrictions();
        [DispId(0x7DC68)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] void SetState_KeepoutRestrictions(ITransportSet argValue);
        /// <summary>
        /// The primitive is typed as object, so the interface itself puts no limit on what a caller
        /// may pass.
        /// </summary>
        [DispId(0x7DC81)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] bool IsPrimitiveInKeepoutRestriction(object argPrimitive);
        /// <summary>
        /// DispIds 0x7DC77 to 0x7DC80 alternate getter then setter for each of the five kinds.
        /// </summary>
        [DispId(0x7DC77)] bool GetState_IsKeepoutForTrack();
        [DispId(0x7DC78)] void SetState_IsKeepoutForTrack(bool argValue);
        [DispId(0x7DC79)] bool GetState_IsKeepoutForVia();
        [DispId(0x7DC7A)] void SetState_IsKeepoutForVia(bool argValue);
        [DispId(0x7DC7B)] bool GetState_IsKeepoutForCopper();
        [DispId(0x7DC7C)] void SetState_IsKeepoutForCopper(bool argValue);
        [DispId(0x7DC7D)] bool GetState_IsKeepoutForSMDPad();
        [DispId(0x7DC7E)] void SetState_IsKeepoutForSMDPad(bool argValue);
        [DispId(0x7DC7F)] bool GetState_IsKeepoutForTHPad();
        [DispId(0x7DC80)] void SetState_IsKeepoutForTHPad(bool argValue);
    }
}
