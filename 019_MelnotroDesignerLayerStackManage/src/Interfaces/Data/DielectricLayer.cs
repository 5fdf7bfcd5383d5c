/*
 * A dielectric layer whose type setter also resets thickness and dielectric constant to defaults
 * for that type. Each setter returns early when the value is unchanged, and otherwise raises a
 * property-changed notification.
 */
using Melnotro.Designer.LayerStackManager.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class DielectricLayer : Layer
  {
    public DielectricLayer()
    {
      LayerType = LayerType.Dielectric;
    }

    #region Dielectric Type
    private DielectricType dielectricType;
    public DielectricType DielectricType
    {
      get => dielectricType;
      set
      {
        if (dielectricType == value)
          return;
        dielectricType = value;
        // None and Core both get 0.254 mm and 4.2, Prepreg gets 0.127 mm and 4.2, and
        // SurfaceMaterial gets 0.01016 mm and 3.5. An enum value not listed here keeps the current
        // thickness and constant. Changing the type overwrites any values the user edited, and the
        // Thickness and DielectricConstant notifications fire before the DielectricType one.
        switch (dielectricType)
        {
          case DielectricType.None:
          case DielectricType.Core:
            Thickness = QuantitiesUtility.MmsToCoord(0.254);
            DielectricConstant = 4.2;
            break;
          case DielectricType.Prepreg:
            Thickness = QuantitiesUtility.MmsToCoord(0.127);
            DielectricConstant = 4.2;
            break;
          case DielectricType.SurfaceMaterial:
            Thickness = QuantitiesUtility.MmsToCoord(0.01016);
            DielectricConstant = 3.5;
            break;
        }
        OnPropertyChanged();
      }
    }
    #endregion

    #region Dielectric Constant
    private double dielectricConstant;
    public double DielectricConstant
    {
      get => dielectricConstant;
      set
      {
        if (dielectricConstant == value)
          return;
        dielectricConstant = value;
        OnPropertyChanged();
      }
    }
    #endregion

    #region Thickness
    /// <summary>
    /// Stored in coordinate units as returned by QuantitiesUtility.MmsToCoord, not in millimetres.
    /// </summary>
    private int thickness;
    public int Thickness
    {
      get => thickness;
      set
      {
        if (thickness == value)
          return;
        thickness = value;
        OnPropertyChanged();
      }
    }
    #endregion

    #region Dielectric Material
    /// <summary>
    /// Backs the Material property, which compares by string equality before notifying.
    /// </summary>
    private string dielectricMaterial;
    public string Material
    {
      get => dielectricMaterial;
      set
      {
        if (dielectricMaterial == value)
          return;
        dielectricMaterial = value;
        OnPropertyChanged();
      }
    }
    #endregion
  }
}
