/*
 * The shared base of the master stack and substacks. On construction it gives each stack a new
 * GUID string as its Id. Name and IsFlex raise PropertyChanged when they change, while Id and both
 * Show flags are plain properties that notify nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal abstract class LayerStack : INotifyPropertyChanged
  {
    protected LayerStack()
    {
      // The "B" format wraps the hyphenated GUID in braces, and uppercasing keeps the Id text in
      // one case.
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

    #region ShowTopDielectric property
    public bool ShowTopDielectric { get; set; }
    #endregion

    #region ShowBottomDielectric property
    public bool ShowBottomDielectric { get; set; }
    #endregion

    #region IsFlex property
    private bool isFlex;
    public bool IsFlex
    {
      get => isFlex;
      set
      {
        if (isFlex == value)
          return;
        isFlex = value;
        OnPropertyChanged();
      }
    }
    #endregion

    #region INotifyPropertyChanged implementation
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the name of the calling setter, so setters call this with no
    /// argument.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }
}
