/*
 * Declares the late-bound COM contract for a placement grid. Each getter and setter is dispatched
 * through IDispatch by its DispId, on top of the colour, owner-board and MCAD members inherited
 * from IPCB_PlacementGuide. A setter is matched to its getter by property name, not by adjacent
 * numbers, so each member must keep its own DispId.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

/// <summary>
/// Every interface in these files carries this same Guid, so members are told apart by DispId
/// alone, and renumbering one sends the call to a different server member.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PlacementGrid : IPCB_PlacementGuide
{
    [DispId(524282)]
    uint GetProperty_Priority();

    [DispId(524283)]
    string GetProperty_NameW();

    [DispId(524284)]
    uint GetProperty_ColorLarge();

    [DispId(524285)]
    bool GetProperty_Enabled();

    [DispId(524286)]
    bool GetProperty_ComponentGrid();

    [DispId(524287)]
    bool GetProperty_IsDefault();

    /// <summary>
    /// Origin, the draw modes and the display unit are hidden from the editor by
    /// EditorBrowsable(Never) but stay callable, and their values travel as plain ints or
    /// ICoordPoint with no enum in this contract.
    /// </summary>
    [DispId(524346)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordPoint Internal_GetProperty_Origin();

    [DispId(524288)]
    void SetProperty_Priority(uint argValue);

    [DispId(524289)]
    void SetProperty_NameW(string argValue);

    [DispId(524290)]
    void SetProperty_ColorLarge(uint argValue);

    [DispId(524291)]
    void SetProperty_Enabled(bool argValue);

    [DispId(524292)]
    void SetProperty_ComponentGrid(bool argValue);

    [DispId(524347)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_Origin(ICoordPoint argValue);

    [DispId(524396)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_DrawMode();

    [DispId(524397)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_DrawModeLarge();

    [DispId(524398)]
    int GetProperty_DrawMultiplier();

    [DispId(524399)]
    int GetProperty_DrawMultiplierLarge();

    [DispId(524400)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_DisplayUnit();

    [DispId(524401)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_DrawMode(int argValue);

    [DispId(524402)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_DrawModeLarge(int argValue);

    [DispId(524403)]
    void SetProperty_DrawMultiplier(int argValue);

    [DispId(524404)]
    void SetProperty_DrawMultiplierLarge(int argValue);

    [DispId(524405)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_DisplayUnit(int argValue);

    /// <summary>
    /// The ShowOrigin setter takes the lower DispId of its pair, the reverse of the
    /// getter-then-setter numbering used above.
    /// </summary>
    [DispId(524412)]
    void SetProperty_ShowOrigin(bool argValue);

    [DispId(524413)]
    bool GetProperty_ShowOrigin();
}
