/*
 * Holds one drill symbol's code, line style and table and view sizes, raising change notifications
 * only when a value really changes. Identity is the code alone, which lets a list entry match a
 * row's symbol.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;

public class DrillSymbolViewModel : ViewModelBase
{
    private int code;
    private double tableSize;
    private double viewSize;

    public override void Dispose()
    {
    }

    public override string HelpTopic => "DrillSymbolConfigurations";

    public int Code
    {
        get
        {
            return code;
        }
        set
        {
            if (code == value) return;
            code = value;
            OnPropertyChanged(nameof(Code));
        }
    }
    public LineStyle LineStyle { get; set; }

    public double TableSize
    {
        get
        {
            return tableSize;
        }
        set
        {
            // Sizes within 1e-05 of each other, as judged by MathService.AreCloseToEqual, count as
            // unchanged and raise nothing.
            if(MathService.AreCloseToEqual(tableSize, value, 1e-05)) return;

            tableSize = value;
            OnPropertyChanged(nameof(TableSize));
        }
    }

    public double ViewSize
    {
        get
        {
            return viewSize;
        }
        set
        {
            if (MathService.AreCloseToEqual(viewSize, value, 1e-05)) return;
            viewSize = value;
            OnPropertyChanged(nameof(ViewSize));
        }
    }

    /// <summary>
    /// Hashes by Code to stay consistent with Equals.
    /// </summary>
    public override int GetHashCode()
    {
        return Code;
    }

    /// <summary>
    /// Two instances with the same Code are equal whatever their sizes or line style. A null or a
    /// non-symbol object gives false.
    /// </summary>
    public override bool Equals(object obj)
    {
        return (obj as DrillSymbolViewModel)?.Code == Code;
    }
}
