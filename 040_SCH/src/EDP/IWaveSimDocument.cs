/*
 * Dispatch interface over a waveform simulation document. Types are added or looked up by name.
 * Signals are added, appended with a style, added with explicit left and right bounds, or placed
 * in groups, and each of these calls returns a raw COM object; RemoveSignal works by name alone.
 * Rows are enumerated by count and index. The remaining calls drive the view: zooming, redrawing,
 * clearing, setting end-of-simulation time and sample rate, flagging the document dirty, and
 * saving or restoring layout.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveSimDocument
    {
        [DispId(501848)]
        int GetProperty_RowCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501849)]
        object Internal_GetProperty_Row(int argIndex);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501850)]
        object Internal_AddType(string argName, int argTypeKind);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501851)]
        object Internal_GetType(string argName);

        /// <summary>
        /// argTypeName is a type name, the same kind of string that Internal_AddType and
        /// Internal_GetType take.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501852)]
        object Internal_AppendSignal(string argName, string argTypeName, string argStyleName);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501853)]
        object Internal_AddSignal(string argName, string argTypeName);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501854)]
        object Internal_AddSignalUnc(string argName, string argTypeName, int argLeft, int argRight);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501855)]
        object Internal_GetSignal(string argName);

        /// <summary>
        /// Looks a signal up by the int unique id rather than by name, so it still works where only
        /// the id from IWaveSignal.GetUniqueId is at hand.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501856)]
        object Internal_GetSignalByUid(int argUniqueId);

        [DispId(501857)]
        void RemoveSignal(string argName);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501858)]
        object Internal_AddSignalGroup(string argName, string argStyleName);

        /// <summary>
        /// argGroup is an untyped group object, such as the one Internal_AddSignalGroup returns.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501859)]
        object Internal_AddSignalToGroup(string argName, object argGroup, string argStyleName);

        [DispId(501860)]
        void ZoomAll();

        [DispId(501861)]
        void ZoomOnTimeSlice(double argTime1, double argTime2);

        [DispId(501862)]
        void CheckAllAccessTypes();

        [DispId(501863)]
        void ZoomIn();

        [DispId(501864)]
        void ZoomOut();

        [DispId(501865)]
        void Redraw();

        [DispId(501866)]
        void ClearAll();

        /// <summary>
        /// Times here are doubles, unlike the long time-range bounds on IWavePrinterOptions.
        /// </summary>
        [DispId(501867)]
        void SetEndOfSimTime(double argTime);

        [DispId(501868)]
        void SetSampleRate(double argTime);

        [DispId(501869)]
        void DocumentChange(bool argDirty);

        /// <summary>
        /// Both layout calls take argNameAsKey, which selects whether saved entries are keyed by
        /// signal name.
        /// </summary>
        [DispId(501870)]
        void SaveLayoutInformation(bool argNameAsKey);

        [DispId(501871)]
        void RestoreLayoutInformation(bool argNameAsKey);
    }
}
