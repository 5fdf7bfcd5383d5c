/*
 * Holds waveform print settings as GetState_/SetState_ pairs. The settings are colour use,
 * overall, signal and time ranges as strings, a time scale with a page count, four margins as
 * doubles, a header, a footer and a copy count.
 */
using System.Runtime.InteropServices;
using System;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWavePrinterOptions
    {
        [DispId(501901)]
        bool GetState_UseColor();

        [DispId(501902)]
        string GetState_RangeStr();

        [DispId(501903)]
        string GetState_SignalRangeStr();

        [DispId(501904)]
        string GetState_TimeRangeStr();

        [DispId(501905)]
        string GetState_TimeScaleStr();

        [DispId(501906)]
        int GetState_TimeScalePages();

        /// <summary>
        /// The four margins are doubles, and no unit is stated on this interface.
        /// </summary>
        [DispId(501907)]
        double GetState_LeftMargin();

        [DispId(501908)]
        double GetState_BottomMargin();

        [DispId(501909)]
        double GetState_RightMargin();

        [DispId(501910)]
        double GetState_TopMargin();

        [DispId(501911)]
        string GetState_Header();

        [DispId(501912)]
        string GetState_Footer();

        [DispId(501913)]
        int GetState_Copies();

        [DispId(501914)]
        void SetState_UseColor(bool argVal);

        [DispId(501915)]
        void SetState_RangeStr(string argVal);

        [DispId(501916)]
        void SetState_SignalRangeStr(string argVal);

        [DispId(501917)]
        void SetState_TimeRangeStr(string argVal);

        [DispId(501918)]
        void SetState_TimeScaleStr(string argVal);

        [DispId(501919)]
        void SetState_TimeScalePages(int argVal);

        [DispId(501920)]
        void SetState_LeftMargin(double argVal);

        [DispId(501921)]
        void SetState_BottomMargin(double argVal);

        [DispId(501922)]
        void SetState_RightMargin(double argVal);

        [DispId(501923)]
        void SetState_TopMargin(double argVal);

        [DispId(501924)]
        void SetState_Header(string argVal);

        [DispId(501925)]
        void SetState_Footer(string argVal);

        [DispId(501926)]
        void SetState_Copies(int argVal);

        /// <summary>
        /// The time range exists twice: as the string from GetState_TimeRangeStr and as these
        /// 64-bit bounds. Nothing in this interface ties the two forms together, and these bounds
        /// are longs while IWaveSimDocument and IWaveSignal take times as doubles.
        /// </summary>
        [DispId(508542)]
        long GetState_TimeRangeFrom();

        [DispId(508543)]
        long GetState_TimeRangeTo();

        [DispId(508544)]
        void SetState_TimeRangeFrom(long argVal);

        [DispId(508545)]
        void SetState_TimeRangeTo(long argVal);
    }
}
