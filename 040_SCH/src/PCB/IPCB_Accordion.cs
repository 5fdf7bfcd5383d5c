/*
 * Describes an accordion primitive that extends IPCB_Primitive. It has two int lengths with
 * getters only, four int settings with getters and setters (maximum amplitude, amplitude
 * increment, gap and gap increment), and a style stored as a raw int.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Accordion : IPCB_Primitive
    {
        /// <summary>
        /// EstimateLength and ConnecitonLength have no setters here, so they can only be read.
        /// </summary>
        [DispId(510337), TypeLibFunc(1)]
        int GetState_EstimateLength();

        [DispId(510338), TypeLibFunc(1)]
        int GetState_ConnecitonLength();

        [DispId(510339), TypeLibFunc(1)]
        int GetState_MaxAmplitude();

        [DispId(510340), TypeLibFunc(1)]
        int GetState_AmplitudeIncrement();

        [DispId(510341), TypeLibFunc(1)]
        int GetState_Gap();

        [DispId(510342), TypeLibFunc(1)]
        int GetState_GapIncrement();

        /// <summary>
        /// The style getter is hidden behind an Internal_ prefix while its setter is the plain
        /// SetState_Style. Both use a bare int with no enum declared.
        /// </summary>
        [DispId(510343), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Style();

        [DispId(510344), TypeLibFunc(1)]
        void SetState_MaxAmplitude(int argValue);

        [DispId(510345), TypeLibFunc(1)]
        void SetState_AmplitudeIncrement(int argValue);

        [DispId(510346), TypeLibFunc(1)]
        void SetState_Gap(int argValue);

        [DispId(510347), TypeLibFunc(1)]
        void SetState_GapIncrement(int argValue);

        [DispId(510348), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Style(int argValue);
    }
}
