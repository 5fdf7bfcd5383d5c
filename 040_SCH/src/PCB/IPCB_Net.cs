/*
 * Describes a net as a group primitive. It carries a color, a name, visibility and highlight
 * flags, the routed length, and via and pin counts. It also has calls that rebuild the net, show
 * or hide its connections, and mark it invalid. Pads are looked up by name or by pin description
 * and come back as untyped objects, as do the logical net and its subnets.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Net : IPCB_Group, IPCB_Primitive, IObjectAPI
{
    [DispId(505466)]
    uint GetState_Color();

    [DispId(505467)]
    string GetState_Name();

    [DispId(505468)]
    bool GetState_ConnectsVisible();

    [DispId(505469)]
    bool GetState_ConnectivelyInvalid();

    /// <summary>
    /// This routed length is an int, and IPCB_Net2 adds a long variant of it.
    /// </summary>
    [DispId(505470)]
    int GetState_RoutedLength();

    [DispId(505471)]
    int GetState_ViaCount();

    [DispId(505472)]
    int GetState_PinCount();

    [DispId(505473)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Getstate_PadByName(string argPadName);

    [DispId(505474)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Getstate_PadByPinDescription(string argPinDes);

    [DispId(505475)]
    bool GetState_IsHighlighted();

    [DispId(505476)]
    bool GetState_LoopRemoval();

    [DispId(505477)]
    bool GetState_InDifferentialPair();

    /// <summary>
    /// The live highlight mode is passed as a raw int in both directions, so callers must use the
    /// host's numbering.
    /// </summary>
    [DispId(505478)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_LiveHighlightMode();

    [DispId(505479)]
    void SetState_Color(uint argColor);

    [DispId(505480)]
    void SetState_Name(string argName);

    [DispId(505481)]
    void SetState_ConnectsVisible(bool argValue);

    [DispId(505482)]
    void SetState_IsHighlighted(bool argDummy);

    [DispId(505483)]
    void SetState_LoopRemoval(bool argValue);

    [DispId(505484)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LiveHighlightMode(int argValue);

    [DispId(505485)]
    void Rebuild();

    [DispId(505486)]
    void HideNetConnects();

    [DispId(505487)]
    void ShowNetConnects();

    [DispId(505488)]
    void ConnectivelyInValidate();

    /// <summary>
    /// Registering a pad with the group warehouse and cancelling that registration are separate
    /// hidden calls. Both take the pad as an untyped object.
    /// </summary>
    [DispId(505489)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CancelGroupWarehouseRegistration(object argiPad);

    [DispId(505490)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RegisterWithGroupWarehouse(object argiPad);

    [DispId(505491)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLogicalNet();

    /// <summary>
    /// SubnetIndices_Set and SubnetIndices_Reset form a pair of calls with no arguments and no
    /// result.
    /// </summary>
    [DispId(505492)]
    void SubnetIndices_Set();

    [DispId(505493)]
    void SubnetIndices_Reset();

    [DispId(505494)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSubnets();

    [DispId(505495)]
    bool GetState_OverrideColorForDraw();

    [DispId(505496)]
    void SetState_OverrideColorForDraw(bool argValue);

    [DispId(510364)]
    bool GetState_JumpersVisible();

    [DispId(510365)]
    void SetState_JumpersVisible(bool argValue);
}
