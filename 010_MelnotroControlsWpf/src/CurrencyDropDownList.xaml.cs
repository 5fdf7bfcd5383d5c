/*
 * A user control laid out in its XAML that exposes two dependency properties: the selected
 * currency string and the sequence of currency strings to choose from. Both start as null and can
 * be set directly or targeted by bindings from the hosting view.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf;

/// <summary>
/// Interaction logic for CurrencyDropDownList.xaml
/// </summary>
public partial class CurrencyDropDownList : UserControl
{
    /// <summary>
    /// Registered with a null default, so SelectedCurrency reads null until a value is set or
    /// bound.
    /// </summary>
    public static readonly DependencyProperty SelectedCurrencyProperty = DependencyProperty.Register(
        nameof(SelectedCurrency),
        typeof(string),
        typeof(CurrencyDropDownList),
        new PropertyMetadata(null));

    public static readonly DependencyProperty AvailableCurrenciesProperty =
        DependencyProperty.Register(nameof(AvailableCurrencies), typeof(IEnumerable<string>), typeof(CurrencyDropDownList), new PropertyMetadata(null));

    public CurrencyDropDownList()
    {
        InitializeComponent();
    }

    public string SelectedCurrency
    {
        get => (string)GetValue(SelectedCurrencyProperty);
        set => SetValue(SelectedCurrencyProperty, value);
    }

    public IEnumerable<string> AvailableCurrencies
    {
        get => (IEnumerable<string>)GetValue(AvailableCurrenciesProperty);
        set => SetValue(AvailableCurrenciesProperty, value);
    }
}
