/*
 * The root of the stack model. It owns the ordered layer list and the substack list, two
 * observable collections created on first use that set MasterStack on items added to them. Layer
 * changes recount signal and internal-plane layers and broadcast a layout change. While
 * BeginUpdate calls are outstanding this is deferred, and the EndUpdate that closes the batch does
 * it once. A layout change clears every substack's enabled-layer cache and then raises
 * LayersLayoutChanged. The filtered substack list is cached until the filter mode, the substack
 * collection or any substack's IsService changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.LayerStackManager.UI;
using System.Collections.Specialized;

namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class MasterLayerStack : LayerStack
  {
    #region DisplayMeasurementSystem event
    public event EventHandler DisplayMeasurementSystemChanged;
    #endregion

    #region DisplayMeasurementSystem property
    private MeasurementSystem displayMeasurementSystem;
    public MeasurementSystem DisplayMeasurementSystem
    {
      get => displayMeasurementSystem;
      set
      {
        if (displayMeasurementSystem == value)
          return;
        displayMeasurementSystem = value;
        // Raises a dedicated event rather than PropertyChanged.
        DisplayMeasurementSystemChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    #endregion

    #region SubstackFilter property
    /// <summary>
    /// Starts as All, as the explorer's filter box does. Setting a different mode drops the cached
    /// filtered list.
    /// </summary>
    private SubstackFilterMode substackFilter = SubstackFilterMode.All;
    public SubstackFilterMode SubstackFilter
    {
      get => substackFilter;
      set
      {
        if (substackFilter == value)
          return;
        substackFilter = value;
        // Only invalidates the cache and notifies no one, so the next FilteredSubstacks read
        // rebuilds it.
        filteredSubstacks = null;
      }
    }
    #endregion

    #region FilteredSubstacks property
    private IList<LayerSubstack> filteredSubstacks;

    /// <summary>
    /// Clears the cache for every service change, whichever substack changed.
    /// </summary>
    public void OnSubstackIsServiceChanged(LayerSubstack stack)
    {
      filteredSubstacks = null;
    }

    /// <summary>
    /// Past-end indices keep their offset: with 5 substacks and 3 filtered, index 5 gives 3. A
    /// substack hidden by the filter gives -1.
    /// </summary>
    public int SubstackIndexToFilteredIndex(int index)
    {
      if (index >= Substacks.Count)
        return FilteredSubstacks.Count + index - Substacks.Count;
      var substack = Substacks[index];
      return FilteredSubstacks.IndexOf(substack);
    }

    /// <summary>
    /// The inverse mapping: with 3 filtered and 5 substacks, index 3 gives 5.
    /// </summary>
    public int FilteredIndexToSubstackIndex(int index)
    {
      if (index >= FilteredSubstacks.Count)
        return Substacks.Count + index - FilteredSubstacks.Count;
      var substack = FilteredSubstacks[index];
      return Substacks.IndexOf(substack);
    }

    public IList<LayerSubstack> FilteredSubstacks
    {
      get
      {
        if (filteredSubstacks == null)
        {
          // All caches the live Substacks collection, so it tracks later edits directly, while the
          // other modes take array snapshots. An unlisted mode throws.
          switch (SubstackFilter)
          {
            case SubstackFilterMode.All:
              filteredSubstacks = Substacks;
              break;
            case SubstackFilterMode.NonService:
              filteredSubstacks = Substacks.Where(x => !x.IsService).ToArray();
              break;
            case SubstackFilterMode.Service:
              filteredSubstacks = Substacks.Where(x => x.IsService).ToArray();
              break;
            default:
              throw new Exception();
          }
        }
        return filteredSubstacks;
      }
    }
    #endregion

    #region FirstFilteredSubstack property
    /// <summary>
    /// Null when the filter leaves no substacks.
    /// </summary>
    public LayerSubstack FirstFilteredSubstack => FilteredSubstacks.Count == 0 ? null : FilteredSubstacks[0];
    #endregion

    #region EditableLayers property
    /// <summary>
    /// Gets layers that are editable from this editor
    /// </summary>
    public IList<Layer> EditableLayers => Layers.Where(x => !x.IsExcludedFromEditor).ToArray();

    /// <summary>
    /// EditableLayers builds a new array on each read, so these helpers allocate on every call. A
    /// layer excluded from the editor gives -1, and past-end indices keep their offset.
    /// </summary>
    public int LayerIndexToEditableIndex(int index)
    {
      if (index >= Layers.Count)
        return EditableLayers.Count + index - Layers.Count;
      var layer = Layers[index];
      return EditableLayers.IndexOf(layer);
    }
    public int EditableIndexToLayerIndex(int index)
    {
      if (index >= EditableLayers.Count)
        return Layers.Count + index - EditableLayers.Count;
      var layer = EditableLayers[index];
      return Layers.IndexOf(layer);
    }
    #endregion

    /// <summary>
    /// Unlike the substack versions, these search all layers, including ones excluded from the
    /// editor.
    /// </summary>
    public SignalLayer TopSignalLayer => (SignalLayer)Layers.FirstOrDefault(x => x.LayerType == LayerType.Signal && ((SignalLayer)x).Orientation == LayerOrientation.Top);
    public SignalLayer BottomSignalLayer => (SignalLayer)Layers.LastOrDefault(x => x.LayerType == LayerType.Signal && ((SignalLayer)x).Orientation == LayerOrientation.Bottom);

    #region Layers property
    private ObservableCollectionEx<Layer> layers;

    public ObservableCollectionEx<Layer> Layers
    {
      get
      {
        if (layers == null)
        {
          layers = new ObservableCollectionEx<Layer>();
          // Only Add actions set MasterStack on items. Recounting and the layout notification are
          // skipped while a batch is open, and EndUpdate performs them once at the end.
          layers.CollectionChanged += (o, e) =>
          {
            if (e.Action == NotifyCollectionChangedAction.Add)
              e.NewItems.OfType<Layer>().ToList().ForEach(x => x.MasterStack = this);
            if (beginUpdatesCount == 0)
            {
              RecalculateElectricalLayersCount();
              OnLayersLayoutChanged();
            }
          };
        }
        return layers;
      }
    }

    /// <summary>
    /// The nesting depth of BeginUpdate calls; zero means changes apply immediately.
    /// </summary>
    int beginUpdatesCount;

    public void BeginUpdate()
    {
      beginUpdatesCount++;
    }

    /// <summary>
    /// Only the call that brings the depth back to zero recounts and notifies, once for the whole
    /// batch, even if nothing changed.
    /// </summary>
    public void EndUpdate()
    {
      beginUpdatesCount--;
      if (beginUpdatesCount == 0)
      {
        RecalculateElectricalLayersCount();
        OnLayersLayoutChanged();
      }

    }
    #endregion

    #region Substacks property
    private ObservableCollectionEx<LayerSubstack> substacks;

    public ObservableCollectionEx<LayerSubstack> Substacks
    {
      get
      {
        if (substacks == null)
        {
          substacks = new ObservableCollectionEx<LayerSubstack>();
          // Any substack change clears the filter cache at once. The layout broadcast still
          // honours an open update batch.
          substacks.CollectionChanged += (o, e) =>
          {
            if (e.Action == NotifyCollectionChangedAction.Add)
              e.NewItems.OfType<LayerSubstack>().ToList().ForEach(x => x.MasterStack = this);
            filteredSubstacks = null;
            OnLayersLayoutChanged();
          };
        }
        return substacks;
      }
    }
    #endregion

    #region Style property
    public MasterStackStyle Style { get; set; }
    #endregion

    #region LayersLayoutChanged event
    public event EventHandler LayersLayoutChanged;

    internal void OnLayersLayoutChanged()
    {
      // Skipped during a batch; EndUpdate calls this again once the depth reaches zero.
      if (beginUpdatesCount > 0)
        return;
      // Substack caches are cleared before the event, so handlers read fresh enabled-layer lists.
      foreach (var substack in Substacks)
        substack.OnMasterStackLayoutChanged();
      LayersLayoutChanged?.Invoke(this, EventArgs.Empty);
    }
    #endregion

    #region PcbFileName property
    public string PcbFileName { get; set; }
    #endregion

    /// <summary>
    /// Counts only editable layers, so mechanical and paste-mask layers never add to either total.
    /// </summary>
    private void RecalculateElectricalLayersCount()
    {
      var signalLayerscount = 0;
      var internalPlanesCount = 0;
      foreach (var layer in EditableLayers)
      {
        switch (layer.LayerType)
        {
          case LayerType.InternalPlane:
            internalPlanesCount++;
            break;
          case LayerType.Signal:
            signalLayerscount++;
            break;
        }
      }
      SignalLayersCount = signalLayerscount;
      InternalPlanesCount = internalPlanesCount;
    }

    public int SignalLayersCount { get; private set; }

    public int InternalPlanesCount { get; private set; }


    #region MasterStackEditingMode property
    public bool MasterStackEditingMode { get; set; }
    #endregion
  }
}
