/*
 * Exported service that shows modal WPF dialogs for view models. The static Initialize must run
 * first, because it stores the composition service that every ShowDialog call uses to fill the
 * view model's imports. ShowDialog creates the view model from the given constructor arguments and
 * hosts it in a new window owned by the process's main window. It wires F1 help, calls Initialize
 * on load, and sets an apply action that closes the window with a true result, then hands back the
 * window result and the view model's Result.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Controls;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Contracts;
using Window = System.Windows.Window;

namespace Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs {
	[Export(typeof(IDialogService))]
	public class DialogService : IDialogService {
		private static IComponentCompositionService componentCompositionService;

		public static void Initialize(IComponentCompositionService componentCompositionService) {
			DialogService.componentCompositionService = componentCompositionService;
			DrillSymbolConverter.Initialize(componentCompositionService);
		}

		public bool? ShowDialog<T, TResult>(string title, out TResult result) where T : IDialogViewModel<TResult> {
			return ShowDialog<T, TResult>(title, out result, Array.Empty<object>());
		}

		public bool? ShowDialog<T, TResult>(string title, out TResult result, params object[] parameters) where T : IDialogViewModel<TResult> {
			SendKeys.Flush();
			// The parameters must match a constructor of T, or Activator throws.
			T viewModel = (T)Activator.CreateInstance(typeof(T), parameters);
			componentCompositionService.SatisfyImportsOnce(viewModel);
			Window view = new Window();
			WindowInteropHelper windowHelper = new WindowInteropHelper(view);
			// The handle has to exist before Owner can be set, and that owner is what CenterOwner
			// centres the dialog on.
			windowHelper.EnsureHandle();
			windowHelper.Owner = Process.GetCurrentProcess().MainWindowHandle;
			view.Title = title;
			view.PreviewKeyDown += (s, e) => {
				if (e.Key == Key.F1) {
					string windowTopicId = viewModel.HelpTopic;
					if (string.IsNullOrEmpty(windowTopicId)) {
						// Without a help topic, the title minus its spaces is used, e.g. "Sheet
						// Properties" becomes "SheetProperties".
						windowTopicId = title.Replace(" ", "");
					}
					F1Helper.DisplayDialogHelp(windowTopicId);
					e.Handled = true;
				}
			};
			// The dialog templates are merged into the theme resources; the host has no WPF Application to carry
			// them, so the window holds them itself.
			view.Resources.MergedDictionaries.Add(Melnotro.Controls.Wpf.Themes.ThemeManager.CurrentThemeResources);
			ContentPresenter presenter = new ContentPresenter();
			view.Content = presenter;
			presenter.Content = viewModel;
			view.Loaded += (s, e) => {
				viewModel.Initialize();
			};
			viewModel.ApplyAction = () => {
				view.DialogResult = true;
				view.Close();
			};
			// The view model's default size serves as both the starting and the minimum size, so
			// the dialog can grow but cannot shrink below it.
			view.SizeToContent = SizeToContent.Manual;
			view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			view.Height = viewModel.DefaultWindowSize.Height;
			view.Width = viewModel.DefaultWindowSize.Width;
			view.MinWidth = viewModel.DefaultWindowSize.Width;
			view.MinHeight = viewModel.DefaultWindowSize.Height;
			var returnValue = view.ShowDialog();
			// Result is copied even when the dialog is cancelled, so callers should check the
			// returned value first.
			result = viewModel.Result;
			return returnValue;
		}
	}
}
