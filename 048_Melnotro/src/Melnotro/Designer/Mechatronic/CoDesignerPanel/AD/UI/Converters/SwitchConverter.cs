/*
 * Works like a switch in XAML: Convert returns the Value of the first Case whose Selector equals
 * the bound value, and otherwise DefaultValue. Cases is the content property, so Case elements can
 * be nested directly inside the converter, and conversion runs one way only.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Designer.Mechatronic.CoDesignerPanel.AD.UI.Converters
{
	[ValueConversion(typeof(object),typeof(object))]
	[System.Windows.Markup.ContentProperty("Cases")]
	public class SwitchConverter : DependencyObject, IValueConverter
	{
		public class CaseCollection : ObservableCollection<Case> { }

		public static readonly DependencyProperty CasesProperty
			= DependencyProperty.Register("Cases", typeof(ObservableCollection<Case>), typeof(SwitchConverter), new PropertyMetadata(null));

		public static readonly DependencyProperty DefaultValueProperty
			= DependencyProperty.Register("DefaultValue", typeof(object), typeof(SwitchConverter), new PropertyMetadata(null));

		/// <summary>
		/// Created per instance, because a collection default in the property metadata would be
		/// shared by all converters.
		/// </summary>
		public SwitchConverter()
		{
			Cases = new CaseCollection();
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// object.Equals is type-sensitive, so a Selector of 1 does not match "1". If two Cases
			// have the same Selector, the earlier one wins.
			var item = Cases?.FirstOrDefault(r => object.Equals(r.Selector, value));

			if (item == null)
			{
				// If nothing matches and there is no DefaultValue, Binding.DoNothing leaves the
				// target's current value unchanged.
				return DefaultValue ?? Binding.DoNothing;
			}

			return item.Value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }

		public CaseCollection Cases
		{
			get { return (CaseCollection)GetValue(CasesProperty); }
			set { SetValue(CasesProperty, value); }
		}

		public object DefaultValue
		{
			get { return GetValue(DefaultValueProperty); }
			set { SetValue(DefaultValueProperty, value); }
		}
	}

	public class Case : DependencyObject
	{
		public static readonly DependencyProperty ValueProperty
			= DependencyProperty.Register("Value", typeof(object), typeof(Case), new PropertyMetadata(null));


		public object Value
		{
			get { return GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public object Selector
		{
			// Selector is a plain CLR property, so unlike Value it cannot be the target of a
			// binding.
			get; set;
		}
	}
}
