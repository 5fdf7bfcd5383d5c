using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost {

/// <summary>
/// Asm item class. Used to setup model visibility properties.
/// </summary>
public class ProAsmItem : CreoApiObject
{
    const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

    [DllImport(LibraryName, EntryPoint = "ProAsmitemWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiAlloc(IntPtr modelItem, IntPtr path);

    [DllImport(LibraryName, EntryPoint = "ProAsmitemWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiFree(IntPtr asmItem);

    [DllImport(LibraryName, EntryPoint = "ProAsmitemWrapper_GetName", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiGetName(IntPtr asmItem, ref ProName path);

    [DllImport(LibraryName, EntryPoint = "ProAsmitemWrapper_SetName", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiSetName(IntPtr asmItem, ProName path);

    /// <summary>
    /// Sets texture appearance properties for surfaces with given side.
    /// </summary>
    [DllImport(LibraryName, EntryPoint = "ProMdlVisibleWrapper_SideAppearancepropsSet", CallingConvention = CallingConvention.Cdecl)]
    static extern int ApiSideAppearancepropsSet(IntPtr owner, ProSurface.Side surfaceSide, ProTextureAppearanceProps props);

    /// <summary>
    /// Sets a texture for surfaces with given side.
    /// </summary>
    [DllImport(LibraryName, EntryPoint = "ProMdlVisibleWrapper_SideTexturepropsSet", CallingConvention = CallingConvention.Cdecl)]
    static extern int ApiSideTexturepropsSet(IntPtr owner, ProSurface.Side surfaceSide, ProTextureProps props);

    /// <summary>
    /// The count is passed separately because the native side receives only a pointer to the array
    /// elements.
    /// </summary>
    [DllImport(LibraryName, EntryPoint = "ProMdlVisibleWrapper_SideTextureplacementpropsSet", CallingConvention = CallingConvention.Cdecl)]
    static extern int ApiSideTextureplacementpropsSet(IntPtr owner, ProSurface.Side side, ProTexturePlacementProps[] props, int count);


    /// <summary>
    /// Gets texture appearance properties for a given side of all surfaces from assembly item.
    /// </summary>
    /// <param name="side">Surface side.</param>
    /// <param name="props">A pointer to ProTextureAppearanceProps.</param>
    [DllImport(LibraryName, EntryPoint = "ProMdlVisibleWrapper_SideAppearancepropsGet", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiSideTextureAppearancepropsGet(IntPtr handle, ProSurface.Side side, [In, Out] ref ProTextureAppearanceProps props);

    /// <summary>
    /// Gets texture properties for a given side of a surface.
    /// </summary>
    /// <param name="side">Surface side.</param>
    /// <param name="props">A pointer to ProTextureProps.</param>
    [DllImport(LibraryName, EntryPoint = "ProMdlVisibleWrapper_SideTexturepropsGet", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiSideTexturepropsGet(IntPtr handle, ProSurface.Side side, [In, Out] ref ProTextureProps props);

    /// <summary>
    /// Gets texture placement properties for a given side of a surface.
    /// </summary>
    /// <param name="side">Surface side.</param>
    /// <param name="propsArray">A pointer to an array of ProTexturePlacementProps.</param>
    /// <param name="count">Number of returned items.</param>
    [DllImport(LibraryName, EntryPoint = "ProMdlVisibleWrapper_SideTextureplacementGet", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiSideTextureplacementpropsGet(IntPtr handle, ProSurface.Side side, [In, Out] ProTexturePlacementProps[] propsArray, ref int count);

    /// <summary>
    /// Both arguments must be non-null because their handles are read directly. The new native item
    /// is freed through ApiFree.
    /// </summary>
    public ProAsmItem(ProModelitem modelItem, ProAsmcomppath path) : base(ApiAlloc(modelItem.Handle, path.Handle), ApiFree) {
    }

    /// <summary>
    /// Gets or sets the name of the assembly item.
    /// </summary>
    public ProName Name {
        get {
            // Starts from a default value so the native call receives an initialized buffer to
            // write into.
            ProName value = ProName.CreateDefault();
            ApiGetName(Handle, ref value);
            return value;
        }
        set => ApiSetName(Handle, value);
    }

    /// <summary>
    /// Sets texture appearance properties for a given side of surface.
    /// </summary>
    public ProError SetTextureSideAppearance(ProSurface.Side side, ProTextureAppearanceProps props) {
        return (ProError)ApiSideAppearancepropsSet(Handle, side, props);
    }

    /// <summary>
    /// Gets texture appearance properties of given side of the surface.
    /// </summary>
    public ProTextureAppearanceProps GetTextureSideAppearance(ProSurface.Side side) {
        // Fields the native call does not write keep these defaults, including the 0 passed here.
        ProTextureAppearanceProps props = ProTextureAppearanceProps.CreateDefault(0d);

        ApiSideTextureAppearancepropsGet(Handle, side, ref props);

        return props;
    }

    /// <summary>
    /// Sets a texture for surfaces with given side.
    /// </summary>
    public ProError SetTextureSide(ProSurface.Side side, ProTextureProps props) {
        return (ProError)ApiSideTexturepropsSet(Handle, side, props);
    }

    /// <summary>
    /// Gets a texture for surfaces with given side.
    /// </summary>
    public ProTextureProps GetTextureSide(ProSurface.Side side) {
        ProTextureProps props = ProTextureProps.CreateDefault();

        ApiSideTexturepropsGet(Handle, side, ref props);

        return props;
    }

    /// <summary>
    /// Sets texture placement properties for surfaces with given side.
    /// </summary>
    public ProError SetTextureSidePlacement(ProSurface.Side side, List<ProTexturePlacementProps> props) {
        // props must not be null. An empty list sends a count of 0.
        return (ProError)ApiSideTextureplacementpropsSet(Handle, side, props.ToArray(), props.Count);
    }

    /// <summary>
    /// Gets texture placement properties for a given side of a surface.
    /// </summary>
    public IEnumerable<ProTexturePlacementProps> GetTextureSidePlacement(ProSurface.Side side) {
        // The buffer holds four entries, and the native call writes into this fixed array. Only
        // the first count entries are returned.
        ProTexturePlacementProps[] propsArray = new ProTexturePlacementProps[4];
        int count = 0;
        List<ProTexturePlacementProps> result;

        for(int i = 0; i < propsArray.Length; i++) {
            // Every slot is pre-filled so the in/out marshalling sends initialized values.
            propsArray[i] = ProTexturePlacementProps.CreateDefaultColor();
        }

        // count starts at 0, so if the native side leaves it unset, the result is an empty list.
        ApiSideTextureplacementpropsGet(Handle, side, propsArray, ref count);
        result = new List<ProTexturePlacementProps>();

        for(int i = 0; i < count; i++) {
            result.Add(propsArray[i]);
        }

        return result;
    }
}

}
