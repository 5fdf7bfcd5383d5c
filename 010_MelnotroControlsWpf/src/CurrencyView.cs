/*
 * A control that holds a single currency code string and takes its look from a default style keyed
 * to CurrencyView rather than to UserControl.
 */
namespace Melnotro.Controls.Wpf;

using System.Windows;
using System.Windows.Controls;

public class CurrencyView : UserControl
{
    public static readonly DependencyProperty CurrencyCodeProperty = DependencyProperty.Register(
        nameof(CurrencyCode),
        typeof(string),
        typeof(CurrencyView),
        new PropertyMetadata(null));

    static CurrencyView()
    {
        // Runs once for the type and points theme style lookup at CurrencyView's own key.
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CurrencyView),
            new FrameworkPropertyMetadata(typeof(CurrencyView)));
    }

    public string CurrencyCode
    {
        get => (string)this.GetValue(CurrencyCodeProperty);
        set => this.SetValue(CurrencyCodeProperty, value);
    }
}
