using Melnotro.Controls.Wpf;

namespace Melnotro.Data.Dimensional.Wpf;

public class DimPreferencesPrecisionItem : NotifyPropertyChangedBase
{
    /// <summary>
    /// A precision step of one system; a null value is either automatic precision or, without
    /// autoPrecision, no stored precision.
    /// </summary>
    public DimPreferencesPrecisionItem(DimValue? dimValue, bool autoPrecision = false)
    {
        DimValue = dimValue;
        AutoPrecision = autoPrecision;
    }

    public DimValue? DimValue { get; }

    public bool AutoPrecision { get; }
}
