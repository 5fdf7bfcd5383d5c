using System.Collections.Generic;
using System.ComponentModel;

namespace Melnotro.Controls.Wpf
{
  /// <summary>
  /// A named dash pattern choice, the sibling of LineThickness; a null DashPattern is a solid line.
  /// Name and DashPattern raise change notifications so in-place merges update the UI, Id does not.
  /// </summary>
  public class LineDashPattern : INotifyPropertyChanged
  {
    /// <summary>
    /// Shared default list used by every LineEditor.
    /// </summary>
    public static readonly IEnumerable<LineDashPattern> Patterns = new List<LineDashPattern>() {
                                                                     new LineDashPattern() { Id = 0, Name = "Solid",      DashPattern = null },
                                                                     new LineDashPattern() { Id = 1, Name = "Dashed",     DashPattern = new double[] { 2.5, 1.25 } },
                                                                     new LineDashPattern() { Id = 2, Name = "Dotted",     DashPattern = new double[] { 0.5, 1.0 } },
                                                                     new LineDashPattern() { Id = 3, Name = "Dash-dot",   DashPattern = new double[] { 2.5, 1.0, 0.5, 1.0 } } };
    #region Public properties
    private string name;
    public string Name {
      get { return name; }
      set { name = value; OnPropertyChanged("Name"); }
    }

    private double[] dashPattern;
    public double[] DashPattern {
      get { return dashPattern; }
      set { dashPattern = value; OnPropertyChanged("DashPattern"); }
    }

    public int Id { get; set; }
    #endregion

    #region Public events
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion

    #region Private methods
    private void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }
}
