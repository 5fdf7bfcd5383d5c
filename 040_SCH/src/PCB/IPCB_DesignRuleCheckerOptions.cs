/*
 * Holds design rule check settings, such as report and netlist file names, output switches, a
 * violation limit and two rule sets, and converts them to and from parameter strings. Each setting
 * has a GetState/SetState pair with its own DispId. The rule sets are passed as DXP.ITransportSet
 * and are hidden from completion. Export methods hand their text back through a ref string, while
 * Import methods take a string by value and apply it to the host object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DesignRuleCheckerOptions : IPCB_AbstractOptions
    {
        /// <summary>
        /// Two rule sets are kept apart: one named OnLine and one without that prefix. Each has its
        /// own getter and setter.
        /// </summary>
        [DispId(506428)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DXP.ITransportSet Internal_GetState_OnLineRuleSetToCheck();
        [DispId(506429)]
        bool GetState_DoMakeDRCFile();
        [DispId(506430)]
        bool GetState_DoMakeDRCErrorList();
        [DispId(506431)]
        bool GetState_DoSubNetDetails();
        [DispId(506432)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DXP.ITransportSet Internal_GetState_RuleSetToCheck();
        [DispId(506433)]
        string GetState_ReportFilename();
        [DispId(506434)]
        string GetState_ExternalNetListFileName();
        [DispId(506435)]
        bool GetState_CheckExternalNetList();
        /// <summary>
        /// The maximum violation count is a plain int, and nothing in this interface bounds it.
        /// </summary>
        [DispId(506436)]
        int GetState_MaxViolationCount();
        [DispId(506437)]
        bool GetState_InternalPlaneWarnings();
        [DispId(506438)]
        bool GetState_VerifyShortingCopper();
        [DispId(506439)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_OnLineRuleSetToCheck(DXP.ITransportSet argValue);
        [DispId(506440)]
        void SetState_DoMakeDRCFile(bool argValue);
        [DispId(506441)]
        void SetState_DoMakeDRCErrorList(bool argValue);
        [DispId(506442)]
        void SetState_DoSubNetDetails(bool argValue);
        [DispId(506443)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_RuleSetToCheck(DXP.ITransportSet argValue);
        [DispId(506444)]
        void SetState_ReportFilename(string argValue);
        [DispId(506445)]
        void SetState_ExternalNetListFileName(string argValue);
        [DispId(506446)]
        void SetState_CheckExternalNetList(bool argValue);
        [DispId(506447)]
        void SetState_MaxViolationCount(int argValue);
        [DispId(506448)]
        void SetState_InternalPlaneWarnings(bool argValue);
        [DispId(506449)]
        void SetState_VerifyShortingCopper(bool argValue);
        /// <summary>
        /// argParameters is passed by ref, so the exported text lands in the caller's own variable.
        /// </summary>
        [DispId(506450)]
        void Export_ToParameters_GeneralOptions(ref string argParameters);
        [DispId(506451)]
        void Export_ToParameters_RulesToCheck(ref string argParameters);
        [DispId(506452)]
        void Export_ToParameters_RulesToCheck_Version3(ref string argParameters);
        /// <summary>
        /// Import takes the string by value, so the caller's string is not changed; only the
        /// settings on the host object are.
        /// </summary>
        [DispId(506453)]
        void Import_FromParameters_GeneralOptions(string argParameters);
        [DispId(506454)]
        void Import_FromParameters_RulesToCheck(string argParameters);
    }
}
