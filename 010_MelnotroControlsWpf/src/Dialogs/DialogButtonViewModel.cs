/*
 * Holds settable data for one dialog button: caption, command, default flag, result, action and
 * enablement check.
 */
using System;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Dialogs
{
	public class DialogButtonViewModel : ViewModelBase
	{
		public string Title { get; set; }
		public ICommand Command { get; set; }
		public bool IsDefault { get; set; }
		public DialogResult Result { get; set; }
		public Action CommandAction { get; set; }
		public Func<bool> CanExecute { get; set; }
	}
}
