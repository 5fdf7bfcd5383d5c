using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SignalStimulus Interface of signal stimulus rules. The signal stimulus rules specify the stimulus for signal integrity simulation in PCB. It includes stimulus type, level, start time, end time and period.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SignalStimulus : IPCB_Rule, IPCB_Primitive {
        /// <summary>
        /// Kind and level travel as raw integers, while the start, stop and period times are
        /// doubles.
        /// </summary>
        [DispId(506711), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Kind();

        [DispId(506712), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Level();

        [DispId(506713)]
        double GetState_StartTime();

        [DispId(506714)]
        double GetState_StopTime();

        [DispId(506715)]
        double GetState_PeriodTime();

        [DispId(506716), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Kind(int argValue);

        [DispId(506717), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Level(int argValue);

        [DispId(506718)]
        void SetState_StartTime(double argValue);

        [DispId(506719)]
        void SetState_StopTime(double argValue);

        [DispId(506720)]
        void SetState_PeriodTime(double argValue);

        /// <summary>
        /// The stimulus is written to the named file; the path is passed through as given.
        /// </summary>
        [DispId(506721)]
        void Export_ToStmFile(string argFilename);
    }
}
