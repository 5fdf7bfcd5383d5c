// This file contains the interface for PCB drill layer pair

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Describes a drill layer pair: the low and high layers as ints, the start and stop layers and
  /// the board as objects, and flags for plotting the drill drawing and the drill guide. It also
  /// holds a backdrill flag and its membership in substacks, which are named by string IDs. Values
  /// are read through GetState_ getters and written through SetState_ setters. The layer numbers
  /// and the pair type are raw ints behind hidden Internal_ members.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_DrillLayerPair
  {
    /// <summary>
    /// The low and high layers can be changed through SetState_LowLayer and SetState_HighLayer. The
    /// start layer, stop layer and board have getters only, and they return untyped objects.
    /// </summary>
    [DispId(0x0007B665)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_LowLayer();
    
    [DispId(0x0007B666)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_HighLayer();
    
    [DispId(0x0007B667)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_StartLayer();
    
    [DispId(0x0007B668)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_StopLayer();
    
    [DispId(0x0007B669)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_Board();
    
    [DispId(0x0007B66A)]
    bool GetState_PlotDrillDrawing();
    
    [DispId(0x0007B66B)]
    bool GetState_PlotDrillGuide();
    
    [DispId(0x0007B66C)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_LowLayer(int argL);
    
    [DispId(0x0007B66D)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_HighLayer(int argL);
    
    [DispId(0x0007B66E)]
    void SetState_PlotDrillDrawing(bool argValue);
    
    [DispId(0x0007B66F)]
    void SetState_PlotDrillGuide(bool argValue);
    
    [DispId(0x0007B670)]
    string GetState_Description();
    
    [DispId(0x0007B671)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    bool IsSimilarTo(object argDLP);
    
    [DispId(0x0007B672)]
    void OrderLayers();
    
    [DispId(0x0007DAAE)]
    bool GetState_IsBackdrill();
    
    [DispId(0x0007DAAF)]
    void SetState_IsBackdrill(bool argValue);
    
    /// <summary>
    /// Substack membership is keyed by the string stack ID. IsDefinedIn tests one stack,
    /// AddToSubstack and DeleteFromSubstack change one stack, and DeleteFromAllSubstacks removes
    /// the pair from every stack at once.
    /// </summary>
    [DispId(0x0007DAEC)]
    bool IsDefinedIn(string argStackID);
    
    [DispId(0x0007F2EB)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_DrillLayerPairType();
    
    [DispId(0x0007F080)]
    void AddToSubstack(string argStackID);
    
    [DispId(0x0007F081)]
    void DeleteFromSubstack(string argStackID);
    
    [DispId(0x0007F082)]
    void DeleteFromAllSubstacks();
  }
}
