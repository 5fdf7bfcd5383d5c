// This file contains the interface for PCB drill table

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Exposes a drill table primitive placed at an X/Y position. Its settings cover the layer pair,
  /// the text font, size and widths, and which holes it counts: vias and plated, non-plated,
  /// slotted and non-slotted pads. They also cover the title and footer content, optional columns,
  /// plating thickness and units. Each setting has a GetState_ getter and a matching SetState_
  /// setter. An iterator object can be obtained from Internal_GetDrillTableGraphicIterator.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_DrillTable : IPCB_Primitive
  {
    [DispId(0x0007B995)]
    int GetState_X();
    
    [DispId(0x0007B996)]
    int GetState_Y();
    
    /// <summary>
    /// The layer pair is returned as an untyped object and is set the same way through
    /// SetState_LayerPair.
    /// </summary>
    [DispId(0x0007B997)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_LayerPair();
    
    /// <summary>
    /// The font is a short, while every other numeric setting on this interface is an int.
    /// </summary>
    [DispId(0x0007B998)]
    short GetState_Font();
    
    [DispId(0x0007B999)]
    int GetState_Size();
    
    [DispId(0x0007B99A)]
    int GetState_Width();
    
    [DispId(0x0007B99B)]
    int GetState_LineWidth();
    
    [DispId(0x0007B99C)]
    bool GetState_Mirror();
    
    /// <summary>
    /// Vias and each pad kind have their own include flag, each with a separate setter, so every
    /// flag is read and written on its own.
    /// </summary>
    [DispId(0x0007B99D)]
    bool GetState_IncludeVias();
    
    [DispId(0x0007B99E)]
    bool GetState_IncludePlatedPads();
    
    [DispId(0x0007B99F)]
    bool GetState_IncludeNonplatedPads();
    
    [DispId(0x0007B9A0)]
    bool GetState_IncludeSlottedPads();
    
    [DispId(0x0007B9A1)]
    bool GetState_IncludeNonSlottedPads();
    
    [DispId(0x0007B9A2)]
    bool GetState_SeparatePadsVias();
    
    [DispId(0x0007B9A3)]
    bool GetState_IncludeTitle();
    
    [DispId(0x0007B9A4)]
    bool GetState_IncludeTitleDrillLayerPair();
    
    [DispId(0x0007B9A5)]
    bool GetState_IncludeTitlePlatingThickness();
    
    [DispId(0x0007B9A6)]
    bool GetState_IncludeTitleIncludedHoles();
    
    [DispId(0x0007B9A7)]
    bool GetState_IncludeFooter();
    
    [DispId(0x0007B9A8)]
    int GetState_PlatingThickness();
    
    [DispId(0x0007B9A9)]
    bool GetState_ShowColumnObjType();
    
    [DispId(0x0007B9AA)]
    bool GetState_ShowColumnTolerance();
    
    [DispId(0x0007B9AB)]
    bool GetState_ShowColumnComment();
    
    /// <summary>
    /// The table units are a raw int here and in SetState_DrillTableUnits; showing secondary units
    /// is a separate boolean.
    /// </summary>
    [DispId(0x0007B9AC)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_DrillTableUnits();
    
    [DispId(0x0007B9AD)]
    bool GetState_ShowSecondaryUnits();
    
    [DispId(0x0007B9AE)]
    void SetState_X(int argValue);
    
    [DispId(0x0007B9AF)]
    void SetState_Y(int argValue);
    
    [DispId(0x0007B9B0)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_LayerPair(object argLayerPair);
    
    [DispId(0x0007B9B1)]
    void SetState_Font(short argFont);
    
    [DispId(0x0007B9B2)]
    void SetState_Size(int argValue);
    
    [DispId(0x0007B9B3)]
    void SetState_Width(int argValue);
    
    [DispId(0x0007B9B4)]
    void SetState_LineWidth(int argValue);
    
    [DispId(0x0007B9B5)]
    void SetState_Mirror(bool argValue);
    
    [DispId(0x0007B9B6)]
    void SetState_IncludeVias(bool argValue);
    
    [DispId(0x0007B9B7)]
    void SetState_IncludePlatedPads(bool argValue);
    
    [DispId(0x0007B9B8)]
    void SetState_IncludeNonplatedPads(bool argValue);
    
    [DispId(0x0007B9B9)]
    void SetState_IncludeSlottedPads(bool argValue);
    
    [DispId(0x0007B9BA)]
    void SetState_IncludeNonSlottedPads(bool argValue);
    
    [DispId(0x0007B9BB)]
    void SetState_SeparatePadsVias(bool argValue);
    
    [DispId(0x0007B9BC)]
    void SetState_IncludeTitle(bool argValue);
    
    /// <summary>
    /// The setter is declared as SetState_IncludeTitleDrilllayerPair, spelled differently from its
    /// getter, so callers that use names must use each spelling exactly as declared.
    /// </summary>
    [DispId(0x0007B9BD)]
    void SetState_IncludeTitleDrilllayerPair(bool argValue);
    
    [DispId(0x0007B9BE)]
    void SetState_IncludeTitlePlatingThickness(bool argValue);
    
    [DispId(0x0007B9BF)]
    void SetState_IncludeTitleIncludedHoles(bool argValue);
    
    [DispId(0x0007B9C0)]
    void SetState_IncludeFooter(bool argValue);
    
    [DispId(0x0007B9C1)]
    void SetState_PlatingThickness(int argValue);
    
    [DispId(0x0007B9C2)]
    void SetState_ShowColumnObjType(bool argValue);
    
    [DispId(0x0007B9C3)]
    void SetState_ShowColumnTolerance(bool argValue);
    
    [DispId(0x0007B9C4)]
    void SetState_ShowColumnComment(bool argValue);
    
    [DispId(0x0007B9C5)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_DrillTableUnits(int argValue);
    
    [DispId(0x0007B9C6)]
    void SetState_ShowSecondaryUnits(bool argValue);
    
    /// <summary>
    /// The iterator is returned as an untyped object, and the caller casts it to the interface it
    /// expects.
    /// </summary>
    [DispId(0x0007B9C7)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetDrillTableGraphicIterator();
  }
}
