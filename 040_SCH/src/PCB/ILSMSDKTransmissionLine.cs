/*
 * Describes one transmission line of the stackup, how lines are identified, and how they are
 * gathered into a collection. ILsmSdkTLId names a line by three strings: profile, layer and stack.
 * The collection looks lines up either by position or by such an id. Geometry values (trace width,
 * etch factor, gap, coating heights, clearance) and the electric results arrive as
 * ILsmSdkNullableDouble, not double. Lookups come back as object and must be cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkTLElectricParams
    {
        /// <summary>
        /// Electric results of a line, each returned as ILsmSdkNullableDouble. The unit words in
        /// the names are kept exactly as the server defines them.
        /// </summary>
        [DispId(523021)]
        ILsmSdkNullableDouble GetZohm();

        [DispId(523023)]
        ILsmSdkNullableDouble GetZeohm();

        [DispId(523025)]
        ILsmSdkNullableDouble GetZoohm();

        [DispId(523027)]
        ILsmSdkNullableDouble GetTPnsperm();

        [DispId(523029)]
        ILsmSdkNullableDouble GetLnHperm();

        [DispId(523031)]
        ILsmSdkNullableDouble GetCpFperm();
    }

    /// <summary>
    /// Three string ids that together identify a line. Such an id is what
    /// ILsmSdkTransmissionLineCollection.Internal_GetItemById expects.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkTLId
    {
        [DispId(523015)]
        string GetProfileId();

        [DispId(523017)]
        string GetLayerId();

        [DispId(523019)]
        string GetStackId();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkTransmissionLine
    {
        /// <summary>
        /// Returns the line's ILsmSdkTLId. It can be passed back to the collection to find the same
        /// line again.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523085)]
        ILsmSdkTLId Internal_GetState_ID();

        [DispId(523086)]
        bool GetState_IsEnabled();

        [DispId(523087)]
        bool GetState_IsDifferential();

        [DispId(523088)]
        bool GetState_HasPlating();

        /// <summary>
        /// Calculation mode comes back as a bare int, with no enum declared here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523089)]
        int Internal_GetState_CalcMode();

        [DispId(523090)]
        string GetState_TopRefLayerId();

        [DispId(523091)]
        string GetState_BottomRefLayerId();

        /// <summary>
        /// Trace width, etch factor and gap are returned wrapped in ILsmSdkNullableDouble rather
        /// than as plain double.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523092)]
        ILsmSdkNullableDouble Internal_GetState_TraceWidth_mm();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523093)]
        ILsmSdkNullableDouble Internal_GetState_EtchFactor();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523094)]
        ILsmSdkNullableDouble Internal_GetState_TraceGap_mm();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523095)]
        ILsmSdkTLElectricParams Internal_GetState_ElectricParameters();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523096)]
        ILsmSdkNullableDouble Internal_GetState_ImpedanceErrorPercent();

        [DispId(523097)]
        string GetState_TLTypeName();

        [DispId(523098)]
        bool GetState_IsCoated();

        [DispId(523099)]
        string GetState_CoatedLayerId();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523100)]
        ILsmSdkNullableDouble Internal_GetState_CoatedHeight1_mm();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523101)]
        ILsmSdkNullableDouble Internal_GetState_CoatedHeight2_mm();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523102)]
        ILsmSdkNullableDouble Internal_GetState_ClearanceToPlane_mm();

        [DispId(523103)]
        bool GetState_IsCoplanar();
    }

    /// <summary>
    /// Collection of lines, counted with GetCount. Items are fetched by int position or by a
    /// composite ILsmSdkTLId.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkTransmissionLineCollection
    {
        [DispId(523110)]
        int GetCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523111)]
        object Internal_GetItem(int argIndex);

        /// <summary>
        /// Looks a line up by the full three-part id, not by a single string as the via-span
        /// collection does.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523112)]
        object Internal_GetItemById(ILsmSdkTLId argId);
    }
}
