/*
 * A substack shows a subset of the master stack's editable layers. Each layer gets a per-substack
 * context, created on first use, whose IsEnabled flag decides membership. Enabling an overlay or
 * solder mask first disables any other enabled layer of the same type and orientation. Every
 * context change calls the master's OnLayersLayoutChanged, which clears each substack's cached
 * enabled list unless an update batch is open, and then raises LayerContextChanged. Index helpers
 * translate between master positions and enabled positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.LayerStackManager.Data;
using Melnotro.Designer.LayerStackManager.UI;

namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class SubstackLayerContext
  {
    #region Substack
    public LayerSubstack Substack { get; set; }
    #endregion

    #region Layer
    public Layer Layer { get; set; }
    #endregion

    #region IsEnabled
    private bool isEnabled;
    public bool IsEnabled
    {
      get => isEnabled;
      set
      {
        if (isEnabled == value)
          return;
        if (value)
        {
          // For example, enabling a top overlay while another top overlay is enabled sets that
          // other context to false first. That nested set raises its own context-changed
          // notification, so one click yields two events. The casts expect layers of this type to
          // be OverlayLayer or SolderMaskLayer instances.
          if (Layer.LayerType == LayerType.Overlay)
          {
            var otherOverlay = Substack.EnabledLayers.FirstOrDefault(x => x.LayerType == Layer.LayerType && ((OverlayLayer)x).Orientation == ((OverlayLayer)Layer).Orientation);
            if (otherOverlay != null)
              Substack.GetLayerContext(otherOverlay).IsEnabled = false;
          }
          if (Layer.LayerType == LayerType.SolderMask)
          {
            var otherMask = Substack.EnabledLayers.FirstOrDefault(x => x.LayerType == Layer.LayerType && ((SolderMaskLayer)x).Orientation == ((SolderMaskLayer)Layer).Orientation);
            if (otherMask != null)
              Substack.GetLayerContext(otherMask).IsEnabled = false;
          }
            
        }
         
        // Assigned only after any conflicting layer has been disabled, so the notification below
        // sees the final state.
        isEnabled = value;
        Substack.OnLayerContextChanged(this);
      }
    }
    #endregion

    #region UsedByBoardPrimitives
    public bool UsedByBoardPrimitives { get; set; }
    #endregion
  }

  internal class LayerSubstack : LayerStack
  {
    /// <summary>
    /// Keyed by layer instance. Entries are added on demand and never removed here.
    /// </summary>
    private readonly Dictionary<Layer, SubstackLayerContext> layerContexts = new Dictionary<Layer, SubstackLayerContext>();
    /// <summary>
    /// Cache of the enabled layers, where null means it must be rebuilt. OnMasterStackLayoutChanged
    /// resets it.
    /// </summary>
    private Layer[] enabledLayers;

    #region SubstackType property
    public LayerSubstackType SubstackType { get; set; }
    #endregion

    public MasterLayerStack MasterStack { get; set; }

    /// <summary>
    /// Never returns null. A context created here starts disabled and is reused on every later call
    /// for the same layer.
    /// </summary>
    public SubstackLayerContext GetLayerContext(Layer layer)
    {
      if (!layerContexts.TryGetValue(layer, out var context))
      {
        context = new SubstackLayerContext
        {
          Layer = layer,
          Substack = this,
        };
        layerContexts.Add(layer, context);
      }
      return context;
    }

    /// <summary>
    /// Top is the first enabled Top-oriented signal layer, and bottom is the last enabled
    /// Bottom-oriented one. Each is null when no such layer is enabled.
    /// </summary>
    public SignalLayer TopSignalLayer => (SignalLayer)EnabledLayers.FirstOrDefault(x => x.LayerType == LayerType.Signal && ((SignalLayer)x).Orientation == LayerOrientation.Top);
    public SignalLayer BottomSignalLayer => (SignalLayer)EnabledLayers.LastOrDefault(x => x.LayerType == LayerType.Signal && ((SignalLayer)x).Orientation == LayerOrientation.Bottom);

    public Layer[] EnabledLayers
    {
      get
      {
        // Keeps the master's editable-layer order, so enabled indices rise with master indices.
        if (enabledLayers == null)
          enabledLayers = MasterStack.EditableLayers.Where(x => GetLayerContext(x).IsEnabled).ToArray();
        return enabledLayers;
      }
    }

    /// <summary>
    /// An index past the master list keeps its offset past the enabled list. With 10 master layers
    /// and 6 enabled, index 10 gives 6 and index 11 gives 7. A layer that is not enabled maps to 0.
    /// </summary>
    public int LayerIndexToEnabledIndex(int index)
    {
      if (index >= MasterStack.Layers.Count)
        return EnabledLayers.Length + index - MasterStack.Layers.Count;
      var layer = MasterStack.Layers[index];
      var enabledIndex = Array.IndexOf(EnabledLayers, layer);
      return enabledIndex == -1 ? 0 : enabledIndex;
    }

    /// <summary>
    /// The inverse mapping. With 6 enabled and 10 master layers, index 6 gives 10, and an enabled
    /// layer maps to its position in the full master list.
    /// </summary>
    public int EnabledIndexToLayerIndex(int index)
    {
      if (index >= EnabledLayers.Length)
        return MasterStack.Layers.Count + index - EnabledLayers.Length;
      var layer = EnabledLayers[index];
      return MasterStack.Layers.IndexOf(layer);
    }

    internal void OnMasterStackLayoutChanged()
    {
      enabledLayers = null;
    }

    #region LayersContextChanged event
    public event EventHandler<LayerContextChangedEventArgs> LayerContextChanged;

    /// <summary>
    /// Without a master stack, only this substack's event fires.
    /// </summary>
    internal void OnLayerContextChanged(SubstackLayerContext context)
    {
      MasterStack?.OnLayersLayoutChanged();
      LayerContextChanged?.Invoke(this, new LayerContextChangedEventArgs
      {
        Context = context,
      });
    }
    #endregion

    #region UsedByBoardPrimitives
    public bool UsedByBoardPrimitives { get; set; }
    #endregion

    #region IsService property
    private bool isService;
    public bool IsService
    {
      get => isService;
      set
      {
        if (isService == value)
          return;
        isService = value;
        // Tells the master to drop its cached filtered list, because service filtering depends on
        // this flag. It raises no PropertyChanged.
        MasterStack?.OnSubstackIsServiceChanged(this);
      }
    }
    #endregion
  }
}
