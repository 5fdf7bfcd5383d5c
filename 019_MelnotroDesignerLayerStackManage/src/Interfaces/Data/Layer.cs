using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  /// <summary>
  /// Base of every layer of the master stack. Written for this build from its callers: the data
  /// service, the commands and the views read and set these members.
  /// </summary>
  internal abstract class Layer : INotifyPropertyChanged
  {
    protected Layer()
    {
      // Like LayerStack, every new layer gets its own GUID; loading replaces it with the stored id.
      Id = Guid.NewGuid().ToString("B").ToUpperInvariant();
    }

    #region Id property
    public string Id { get; set; }
    #endregion

    #region Name property
    private string name;
    public string Name
    {
      get => name;
      set
      {
        if (name == value)
          return;
        name = value;
        OnPropertyChanged();
      }
    }
    #endregion

    #region LayerType property
    /// <summary>
    /// Set by each derived constructor.
    /// </summary>
    public LayerType LayerType { get; protected set; }
    #endregion

    #region DataLayerId property
    /// <summary>
    /// The host's layer id; null for layers that are not in the host's layer set.
    /// </summary>
    public int? DataLayerId { get; set; }
    #endregion

    #region UsedByBoardPrimitives property
    public bool UsedByBoardPrimitives { get; set; }
    #endregion

    #region MasterStack property
    /// <summary>
    /// Set by MasterLayerStack when the layer is added to its Layers.
    /// </summary>
    public MasterLayerStack MasterStack { get; set; }
    #endregion

    #region IsExcludedFromEditor property
    /// <summary>
    /// Excluded layers stay in the master stack but never appear in EditableLayers.
    /// </summary>
    public virtual bool IsExcludedFromEditor => false;
    #endregion

    #region INotifyPropertyChanged implementation
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }
}
