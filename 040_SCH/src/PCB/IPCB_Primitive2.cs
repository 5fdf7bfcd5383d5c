/*
 * Declares a second dispatch interface for primitives covering mask-expansion values and modes,
 * routing widths, paste-mask percent settings, identity and shared-union access. It does not
 * derive from IPCB_Primitive, so a reference typed as that interface reaches these members only
 * after a cast to this one.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Primitive2
{
    // Mask Expansion settings
    [DispId(0x7BCD7)]
    int  GetState_PasteMaskExpansion();                       // DispId(0x7BCD7)
    /// <summary>
    /// The mode getters are hidden and return int, separately from the expansion values that sit
    /// beside them.
    /// </summary>
    [DispId(0x7BCD8)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetState_PasteMaskExpansionMode();          // DispId(0x7BCD8)
    [DispId(0x7BCD9)]
    int  GetState_SolderMaskExpansion();                      // DispId(0x7BCD9)
    [DispId(0x7BCDA)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetState_SolderMaskExpansionMode();         // DispId(0x7BCDA)
    /// <summary>
    /// Each expansion value and each mode has its own setter, so changing one does not go through
    /// the other's DispId.
    /// </summary>
    [DispId(0x7BCDB)]
    void  SetState_PasteMaskExpansion(int argValue);          // DispId(0x7BCDB)
    [DispId(0x7BCDC)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_PasteMaskExpansionMode(int argValue);      // DispId(0x7BCDC)
    [DispId(0x7BCDD)]
    void  SetState_SolderMaskExpansion(int argValue);         // DispId(0x7BCDD)
    [DispId(0x7BCDE)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_SolderMaskExpansionMode(int argValue);     // DispId(0x7BCDE)
    /// <summary>
    /// Both members take the mask layer as an IV7_Layer, so a caller holding only an int layer must
    /// obtain that object first.
    /// </summary>
    [DispId(0x7BCDF)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int  MaskExpansion(IV7_Layer argMaskLayer);               // DispId(0x7BCDF)
    [DispId(0x7BCE0)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool  HasMaskExpansion(IV7_Layer argMaskLayer);           // DispId(0x7BCE0)

    // Minimum and via width for routing tools
    [DispId(0x7D4FB)]
    int  GetState_RoutingMinWidth();                          // DispId(0x7D4FB)
    [DispId(0x7D4FC)]
    int  GetState_RoutingViaWidth();                          // DispId(0x7D4FC)

    [DispId(0x800A2)]
    bool  GetState_PasteMaskEnabled();                        // DispId(0x800A2)
    [DispId(0x800A3)]
    void  SetState_PasteMaskEnabled(bool argValue);           // DispId(0x800A3)

    [DispId(0x80185)]
    bool  GetState_IsEmbeddedComponentCavity();               // DispId(0x80185)

    /// <summary>
    /// The percent settings are a bool switch plus a double value, beside the int expansion
    /// settings above.
    /// </summary>
    [DispId(0x801DE)]
    bool  GetState_PasteMaskUsePercent();                     // DispId(0x801DE)

    [DispId(0x801DF)]
    void  SetState_PasteMaskUsePercent(bool argValue);        // DispId(0x801DF)

    [DispId(0x801E0)]
    double  GetState_PasteMaskPercent();                      // DispId(0x801E0)

    [DispId(0x801E1)]
    void  SetState_PasteMaskPercent(double argValue);         // DispId(0x801E1)

    /// <summary>
    /// The GUID comes back as a string, while GetID at 0x81FAC returns a uint, so the two are
    /// different forms.
    /// </summary>
    [DispId(0x80CE3)]
    string  GetGUID();                                        // DispId(0x80CE3)

    /// <summary>
    /// The shared union is exchanged as untyped object through the hidden getter and setter;
    /// CreateSharedUnion takes no arguments and returns nothing.
    /// </summary>
    [DispId(0x80C8F)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetState_SharedUnion();                  // DispId(0x80C8F)

    [DispId(0x80EEC)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  SetState_SharedUnion(object argValue);              // DispId(0x80EEC)

    [DispId(0x81356)]
    void  CreateSharedUnion();                                // DispId(0x81356)

    [DispId(0x81FAC)]
    uint GetID();
}
