namespace Melnotro.Controls.Wpf;

using System;
using System.Globalization;
using System.Windows.Data;

/// <summary>
/// Not to be confused with the DevExpress <see cref="Melnotro.Controls.Wpf.ColumnSettings.ColumnVisibilityViewModel"/>.
/// More primitive, but generic, view model for indicating a displayable visibility section.<br/>
/// Equality and order (if used), is determined by the <see cref="IndexInGrid"/> property.
/// </summary>
public class ColumnDisplayViewModel : NotifyPropertyChangedBase
{
    public event EventHandler VisibilityChanged;

    private bool isVisible;

    public bool IsVisible
    {
        get => isVisible;
        // The setter always goes through SetVisible, so derived classes see every change. Events
        // are raised even when the value is unchanged.
        set => SetVisible(value);
    }
    /// <summary>
    /// Whether to display the <see cref="Source"/> button and converted source (additional info) object in the pane.
    /// </summary>
    public virtual bool HasSource => false;

    /// <summary>
    /// The underlying <see cref="Melnotro.Controls.Wpf.ColumnSettings.ColumnVisibilityViewModel"/> object this class is representative of, if applicable.
    /// </summary>
    public object Origin { get; set; }

    /// <summary>
    /// The name of this reference object.
    /// </summary>
    public string DisplayName { get; set; }

    public Uri ColumnIconSource { get; set; }

    /// <summary>
    /// Any simple extra details that could be applied to the display name.
    /// Examples could be units, or subscript details.
    /// </summary>
    public string ExtraDetails { get; set; }

    public ColumnDisplayViewModel() { }

    /// <summary>
    /// Returns the Origin instance when it is one, so edits reach the original column. Otherwise it
    /// builds a detached copy from DisplayName and IsVisible. A null operand throws
    /// NullReferenceException.
    /// </summary>
    public static implicit operator Melnotro.Controls.Wpf.ColumnSettings.ColumnVisibilityViewModel(ColumnDisplayViewModel d)
        => d.Origin is Melnotro.Controls.Wpf.ColumnSettings.ColumnVisibilityViewModel
                ? d.Origin as Melnotro.Controls.Wpf.ColumnSettings.ColumnVisibilityViewModel
                : new Melnotro.Controls.Wpf.ColumnSettings.ColumnVisibilityViewModel() { FieldName = d.DisplayName, Visible = d.IsVisible };

    /// <summary>
    /// Keeps the source as Origin, so converting back yields the same instance. The base SetVisible
    /// does not write IsVisible back to Visible.
    /// </summary>
    public static implicit operator ColumnDisplayViewModel(Melnotro.Controls.Wpf.ColumnSettings.ColumnVisibilityViewModel d)
        => new ColumnDisplayViewModel() { DisplayName = d.Header, IsVisible = d.Visible, Origin = d};

    /// <summary>
    /// Sets the visibility of this model.<br/>
    /// Called by the UI, only, whenever the checkbox in that may display this model is checked or unchecked.<br/>
    /// <paramref name="value"/> will be true when the checkbox is checked, and false when the checkbox is unchecked.
    /// </summary>
    protected internal virtual void SetVisible(bool value)
    {
        isVisible = value;
        OnPropertyChanged(nameof(IsVisible));
        // PropertyChanged is raised before VisibilityChanged, so VisibilityChanged handlers
        // already read the new IsVisible.
        VisibilityChanged?.Invoke(this, EventArgs.Empty);
    }
}

/// <summary>
/// Column display view model of a specific enumerated type which could be converted back into a known source object.<br/>
/// Cannot instantiation without the binding conversion specified.
/// </summary>
/// <typeparam name="TEnumSource"></typeparam>
public class ColumnDisplayViewModelSourced<TEnumSource> : ColumnDisplayViewModel
    where TEnumSource :
        struct,
        IComparable,
        IFormattable,
        IConvertible
{
    public override bool HasSource => true;
    public TEnumSource Source { get; set; }
    /// <summary>
    /// Recomputed on each read, and null when no converter is set. Source raises no change
    /// notification.
    /// </summary>
    public object ConvertedSource
        => SourceConverter?.Convert(Source, typeof(TEnumSource), default, CultureInfo.CurrentCulture);

    public IValueConverter SourceConverter { get; }

    public ColumnDisplayViewModelSourced(IValueConverter sourceConverter)
    {
        // The generic constraints still admit non-enum structs such as int, so the enum
        // requirement is checked here at run time.
        if (!typeof(TEnumSource).IsEnum)
            throw new ArgumentException($"{nameof(TEnumSource)} must be an enumerated type");
        SourceConverter = sourceConverter;
    }
}
