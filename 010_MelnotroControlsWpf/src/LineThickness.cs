/*
 * Describes one selectable line thickness, with an Id used to match entries across sources and a
 * name and width in device-independent units. Name and Thickness raise PropertyChanged on every
 * assignment so lists bound to them update, while Id does not notify. The static Thicknesses list
 * is the default source used by LineEditor, and that editor updates these objects in place when a
 * new source is merged.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Melnotro.Controls.Wpf
{
  public class LineThickness : INotifyPropertyChanged
  {
    /// <summary>
    /// The seven defaults have Ids 0 to 6 in ascending order of thickness. LineEditor's lookup
    /// takes the first entry matching by Id or by value, so this order decides ties.
    /// </summary>
    public static readonly IEnumerable<LineThickness> Thicknesses = new List<LineThickness>() {
                                                                      new LineThickness() { Id = 0, Name = "Thin",        Thickness =   0.30d },
                                                                      new LineThickness() { Id = 1, Name = "Normal",      Thickness =   0.75d },
                                                                      new LineThickness() { Id = 2, Name = "Thick",       Thickness =   2.00d },
                                                                      new LineThickness() { Id = 3, Name = "Thick(2)",    Thickness =   3.00d },
                                                                      new LineThickness() { Id = 4, Name = "Thick(3)",    Thickness =   5.00d },
                                                                      new LineThickness() { Id = 5, Name = "Thick(4)",    Thickness =   7.00d },
                                                                      new LineThickness() { Id = 6, Name = "Thick(5)",    Thickness =   9.00d } };
    #region Public properties
    private string name;
    public string Name {
      get { return name; }
      set { name = value; OnPropertyChanged("Name"); }
    }

    private double thickness;
    public double Thickness {
      get { return thickness; }
      set { thickness = value; OnPropertyChanged("Thickness"); }
    }

    /// <summary>
    /// Id raises no notification, and LineEditor uses it as the matching key when merging sources.
    /// </summary>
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
