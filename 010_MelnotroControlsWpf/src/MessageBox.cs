/*
 * Wraps the Dialogs.MessageBox dialog behind signatures like the standard WPF MessageBox.Show, so
 * callers pass MessageBoxButton and MessageBoxImage values and get a MessageBoxResult back. Each
 * overload turns the button choice into an array of DialogButtons through a static table. It then
 * calls the dialog with the caption placed before the text, and maps the returned DialogResult
 * back through a second table. The ShowInfo, ShowError, ShowWarning and ConfirmNoYes helpers go
 * through these overloads with fixed buttons and icons.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Controls.Wpf.Dialogs;

namespace Melnotro.Controls.Wpf
{
	public class MessageBox
	{
		/// <summary>
		/// Maps each supported button set to the buttons shown, in display order; a
		/// MessageBoxButton not listed here makes the indexer throw KeyNotFoundException.
		/// </summary>
		private static Dictionary<MessageBoxButton, DialogButtons[]> dialogButtons = new Dictionary<MessageBoxButton, DialogButtons[]>
		{
			{ MessageBoxButton.OK, new DialogButtons[] { DialogButtons.OK} },
			{ MessageBoxButton.OKCancel, new DialogButtons[] { DialogButtons.OK, DialogButtons.Cancel} },
			{ MessageBoxButton.YesNo, new DialogButtons[] { DialogButtons.Yes, DialogButtons.No } },
			{ MessageBoxButton.YesNoCancel, new DialogButtons[] { DialogButtons.Yes, DialogButtons.No, DialogButtons.Cancel } }
		};

		/// <summary>
		/// Translates the dialog's result back; a DialogResult outside these five throws on lookup.
		/// </summary>
		private static Dictionary<DialogResult, MessageBoxResult> dialogResults = new Dictionary<DialogResult, MessageBoxResult>
		{
			{ DialogResult.Cancel, MessageBoxResult.Cancel },
			{ DialogResult.Yes, MessageBoxResult.Yes },
			{ DialogResult.No, MessageBoxResult.No },
			{ DialogResult.OK, MessageBoxResult.OK },
			{ DialogResult.None, MessageBoxResult.None }
		};

		/// <summary>
		/// Has no entry for MessageBoxResult.None, so passing None as defaultResult throws
		/// KeyNotFoundException before any dialog appears.
		/// </summary>
		private static Dictionary<MessageBoxResult, DialogButtons> defaultButtons = new Dictionary<MessageBoxResult, DialogButtons>
		{
			{ MessageBoxResult.Cancel, DialogButtons.Cancel },
			{ MessageBoxResult.Yes, DialogButtons.Yes },
			{ MessageBoxResult.No, DialogButtons.No },
			{ MessageBoxResult.OK, DialogButtons.OK }
		};

		public static void Show(string messageBoxText, string caption)
		{
			// The dialog's result is discarded, and no buttons array is passed here.
			Dialogs.MessageBox.Show(caption, messageBoxText, MessageBoxImage.None);
		}


		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, Window owner = null)
		{
			var dialogResult = Dialogs.MessageBox.Show(caption, messageBoxText, icon, owner, dialogButtons[button]);
			return dialogResults[dialogResult];
		}

		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, out bool dontAsk, Window owner = null)
		{
			// dontAsk is filled in by the dialog call as an out argument.
			var dialogResult = Dialogs.MessageBox.Show(caption, messageBoxText, icon, out dontAsk, owner, dialogButtons[button]);
			return dialogResults[dialogResult];
		}

		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
		{
			// The cast gives the null the Window type for overload resolution.
			var dialogResult = Dialogs.MessageBox.Show(caption, messageBoxText, icon, (Window)null, dialogButtons[button]);
			return dialogResults[dialogResult];
		}

		public static MessageBoxResult Show(string messageStart, string hyperlinkText, string messageEnd, Action hyperlinkAction, string caption, MessageBoxButton button, MessageBoxImage icon)
		{
			// The dialog receives the text split around a hyperlink as messageStart, hyperlinkText
			// and messageEnd, with hyperlinkAction passed alongside.
			var dialogResult = Dialogs.MessageBox.Show(caption, messageStart, hyperlinkText, messageEnd, hyperlinkAction, icon, (Window)null, dialogButtons[button]);
			return dialogResults[dialogResult];
		}

		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, Window owner = null)
		{
			var dialogResult = Dialogs.MessageBox.Show(caption, messageBoxText, defaultButtons[defaultResult], icon, dialogButtons[button]);
			return dialogResults[dialogResult];
		}
		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, IntPtr parentWindow)
		{
			// Works like the overload above, but the owner is given as a native window handle
			// instead of a Window.
			var dialogResult = Dialogs.MessageBox.Show(caption, messageBoxText, defaultButtons[defaultResult], icon, parentWindow, dialogButtons[button]);
			return dialogResults[dialogResult];
		}
		public static void ShowInfo(string messageBoxText, string caption = "Information")
		{
			Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.Information);
		}

		public static void ShowError(string messageBoxText, string caption = "Error")
		{
			Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.Error);
		}

		public static void ShowWarning(string messageBoxText, string caption = "Warning")
		{
			Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
		}

		public static bool ConfirmNoYes(string messageBoxText, string caption = "Confirm", Window owner = null)
		{
			// Returns true only when the result maps to Yes; No, or any other result, gives false.
			return Show(messageBoxText, caption, MessageBoxButton.YesNo, MessageBoxImage.Question, owner) == MessageBoxResult.Yes;
		}

		public static bool ConfirmNoYes(string messageBoxText, out bool dontAsk, string caption = "Confirm", Window owner = null)
		{
			// Works like the overload above and also passes back the dialog's dontAsk flag.
			return Show(messageBoxText, caption, MessageBoxButton.YesNo, MessageBoxImage.Question, out dontAsk, owner) == MessageBoxResult.Yes;
		}
	}
}
