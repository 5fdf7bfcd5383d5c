/*
 * Keeps a grid column's Width equal to its ActualWidth. On attach, a private dependency property
 * is bound to the column's ActualWidth, and each change of that property writes the new value back
 * as a fixed GridColumnWidth. Detaching clears the binding while a flag makes the change callback
 * return early, so resetting to the default 0 never becomes a column width.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.DXGridBehaviors
{
	public class UpdateColumnWidthFromActualWidthBehavior : Behavior<GridColumn>
	{
		protected static readonly DependencyProperty ColumnActualWidthProperty = DependencyProperty.Register(nameof(ColumnActualWidth),
			typeof(double), typeof(UpdateColumnWidthFromActualWidthBehavior), new PropertyMetadata(0d, OnColumnActualWidthChanged));

		private static void OnColumnActualWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var behavior = (UpdateColumnWidthFromActualWidthBehavior)d;
			if (behavior._detaching)
			{
				return;
			}
			behavior.AssociatedObject.SetValue(BaseColumn.WidthProperty, new GridColumnWidth((double)e.NewValue));
		}

		private bool _detaching;

		protected double ColumnActualWidth
		{
			get => (double)GetValue(ColumnActualWidthProperty);
			set => SetValue(ColumnActualWidthProperty, value);
		}

		protected override void OnAttached()
		{
			base.OnAttached();

			var binding = new Binding("ActualWidth")
			{
				Source = AssociatedObject
			};
			_ = BindingOperations.SetBinding(this, ColumnActualWidthProperty, binding);
		}

		protected override void OnDetaching()
		{
			// Set before ClearValue because clearing fires OnColumnActualWidthChanged with the
			// default 0; it is reset afterwards so a later attach behaves normally.
			_detaching = true;
			ClearValue(ColumnActualWidthProperty);
			_detaching = false;
			base.OnDetaching();
		}
	}
}
