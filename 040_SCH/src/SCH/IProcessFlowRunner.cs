/*
 * Declares a late-bound COM interface that a flow run reports through. It takes notice of each
 * stage starting and of the run starting and ending, and collects summary lines and errors. It
 * also holds a current hardware device, which is set and read as object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessFlowRunner
    {
        /// <summary>
        /// The DispIds carry on from IProcessFlow's last one (0x7afbb), from 0x7afbc to 0x7afc3.
        /// </summary>
        [DispId(0x7afbc)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void FlowStageStarting(object argStage);
        /// <summary>
        /// Each summary line names a section, a key and a value, and may carry a report path.
        /// </summary>
        [DispId(0x7afbd)]
        void AddSummaryLine(string argSection, string argKey, string argValue, string argReportPath);
        [DispId(0x7afbe)]
        void AddError(string argType, string argFullErrorText);
        [DispId(0x7afbf)]
        void RunStarted();
        [DispId(0x7afc0)]
        void RunEnded();
        [DispId(0x7afc1)]
        bool FlowRunning();
        [DispId(0x7afc2)]
        object GetCurrentHardDevice();
        [DispId(0x7afc3)]
        void SetCurrentHardDevice(object argHardDevice);
    }
}
