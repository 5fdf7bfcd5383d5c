/*
 * Declares an IDispatch interface for an object placed at int X and Y coordinates. It carries a
 * hole size, positive and negative hole tolerances, a mode value, per-layer pad removal and an
 * IV7_PadCache. The cache can be read, replaced through SetState_Cache, or acted on with
 * InvalidateCache. The template link and layer stack are readable only, as untyped objects.
 */
namespace PCB;

[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_StackObject
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(513956)]
    IV7_PadCache Internal_GetState_Cache();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(513957)]
    void SetState_Cache(IV7_PadCache argValue);
    /// <summary>
    /// The mode comes back as a plain int with no enum attached, and SetState_Mode takes the same
    /// raw value.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(513958)]
    int Internal_GetState_Mode();
    [System.Runtime.InteropServices.DispId(513959)]
    int GetState_XLocation();
    [System.Runtime.InteropServices.DispId(513960)]
    int GetState_YLocation();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(513961)]
    void SetState_Mode(int argMode);
    /// <summary>
    /// X and Y have separate setters, so a move takes two calls. Between them only one coordinate
    /// has changed.
    /// </summary>
    [System.Runtime.InteropServices.DispId(513962)]
    void SetState_XLocation(int argX);
    [System.Runtime.InteropServices.DispId(513963)]
    void SetState_YLocation(int argY);
    /// <summary>
    /// Positive and negative hole tolerances are separate int values, each with its own setter.
    /// </summary>
    [System.Runtime.InteropServices.DispId(513964)]
    int GetState_HolePositiveTolerance();
    [System.Runtime.InteropServices.DispId(513965)]
    void SetState_HolePositiveTolerance(int argValue);
    [System.Runtime.InteropServices.DispId(513966)]
    int GetState_HoleNegativeTolerance();
    [System.Runtime.InteropServices.DispId(513967)]
    void SetState_HoleNegativeTolerance(int argValue);
    /// <summary>
    /// No setter exists for the template link, and it is typed as object.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(513968)]
    object Internal_GetState_TemplateLink();
    [System.Runtime.InteropServices.DispId(513969)]
    bool GetState_SolderMaskExpansionFromHoleEdge();
    [System.Runtime.InteropServices.DispId(513970)]
    void SetState_SolderMaskExpansionFromHoleEdge(bool argValue);
    [System.Runtime.InteropServices.DispId(513971)]
    int GetState_HoleSize();
    [System.Runtime.InteropServices.DispId(513972)]
    void SetState_HoleSize(int argValue);
    [System.Runtime.InteropServices.DispId(514102)]
    void InvalidateCache();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(523975)]
    object Internal_GetLayerStack();
    /// <summary>
    /// Keyed by an IV7_Layer. The setter's DispId (529464) is one below this getter's (529465), so
    /// DispIds here don't follow getter-then-setter order.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(529465)]
    bool GetState_IsPadRemoved(IV7_Layer argLayer);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(529464)]
    void SetState_IsPadRemoved(IV7_Layer argLayer, bool argValue);
}
