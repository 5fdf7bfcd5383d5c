/*
 * Hosts a Windows Forms control through a bindable dependency property. The change callback copies
 * each new value into the host's Child, so setting ChildControl from XAML or a binding swaps the
 * hosted control.
 */
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Forms;

namespace Melnotro.Controls.Wpf
{
	public class WinFormsHost : WindowsFormsHost
	{
		public static readonly DependencyProperty ChildControlProperty
			= DependencyProperty.Register("ChildControl", typeof(Control), typeof(WinFormsHost), new PropertyMetadata(null, ChildControlChanged));

		public Control ChildControl
		{
			get { return (Control)GetValue(ChildControlProperty); }
			set { SetValue(ChildControlProperty, value); }
		}

		private static void ChildControlChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			if (obj is WinFormsHost host)
			{
				// A null value clears the hosted control.
				host.Child = (Control)args.NewValue;
			}
		}

	}
}
