using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Melnotro.Controls.Wpf.Dialogs;
using Melnotro.Controls.Wpf.Documentation;
using Melnotro.Controls.Wpf.Extensions;
using FontFamily = System.Windows.Media.FontFamily;

namespace Melnotro.Controls.Wpf.Dialogs
{
	/// <summary>
	/// Interaction logic for DialogContentPresenter.xaml
	/// </summary>
	public partial class DialogContentPresenter : Window
	{
		private readonly DialogModelBase model;

        /// <summary>
        /// A dependency property so the OK button can bind to it through ElementName=Root instead
        /// of the model in DataContext.
        /// </summary>
        public static readonly DependencyProperty OkCommandProperty = DependencyProperty.Register("OkCommand", typeof(ICommand), typeof(DialogContentPresenter), new PropertyMetadata(default(ICommand)));

	    /// <summary>
	    /// Shows MessageBox-style dialog with the provided content
	    /// </summary>
	    /// <param name="content">Content to show in the dialog window</param>
	    /// <param name="title">Dialog window title</param>
	    /// <param name="registrySettingName">If not null, a dialog window settings will be applied based on the key that was provided</param>
	    /// <param name="defaultHeight">Default height if none was saved in the registry setting</param>
	    /// <param name="defaultWidth">Default width if none was saved in the registry setting</param>
	    /// <param name="sizeToContent">
	    /// Indicates whether modal window should set the container <see cref="Height"/> and <see cref="Width"/> properties
	    /// when the window size is defined by its content
	    /// </param>
	    /// <param name="helpDecorator">Provides a context-sensitive help for the dialog window</param>
	    /// <param name="canAccept">Indicates whether dialog content is in valid state and it's possible to apply it by pressing Ok</param>
	    /// <param name="disableDefaultOkButton">When true, Ok button is not shown when pressing on the <see cref="DialogContentPresenter"/></param>
	    /// <param name="okButtonCustomText">Content to show in Ok button instead of 'Ok'</param>
	    /// <param name="additionalFooterContent">Content to appear in the bottom left corner of the dialog</param>
	    /// <param name="canResize">Indicates whether dialog window edges can be dragged to change its size</param>
        /// <returns>True when Ok button was pressed to close the dialog window, otherwise, it is False (e.g. 'x' button pressed to close the window)</returns>
        public static bool Show(UserControl content, string title, string? registrySettingName = null, double? defaultHeight = null, double? defaultWidth = null, bool sizeToContent = true, HelpWindowDecorator? helpDecorator = null, Func<bool>? canAccept = null,
            bool disableDefaultOkButton = false, string? okButtonCustomText = null, UserControl? additionalFooterContent = null, bool canResize = true)
		{
			var d = GetDialog(content, title, registrySettingName, defaultHeight, defaultWidth, sizeToContent, helpDecorator, canAccept, disableDefaultOkButton, okButtonCustomText, additionalFooterContent, canResize);
	        
			// ShowDialog returns a nullable bool; both null and false count as not accepted.
			if (d.ShowDialog() == true)
			{
				return true;
			}

			return false;
		}

	    /// <summary>
	    /// Gets the Dialog Window
	    /// </summary>
	    /// <param name="content">Content to show in the dialog window</param>
	    /// <param name="title">Dialog window title</param>
	    /// <param name="registrySettingName">If not null, a dialog window settings will be applied based on the key that was provided</param>
	    /// <param name="defaultHeight">Default height if none was saved in the registry setting</param>
	    /// <param name="defaultWidth">Default width if none was saved in the registry setting</param>
	    /// <param name="sizeToContent">
	    /// Indicates whether modal window should set the container <see cref="Height"/> and <see cref="Width"/> properties
	    /// when the window size is defined by its content
	    /// </param>
	    /// <param name="helpDecorator">Provides a context-sensitive help for the dialog window</param>
	    /// <param name="canAccept">Indicates whether dialog content is in valid state and it's possible to apply it by pressing Ok</param>
	    /// <param name="disableDefaultOkButton">When true, Ok button is not shown when pressing on the <see cref="DialogContentPresenter"/></param>
	    /// <param name="okButtonCustomText">Content to show in Ok button instead of 'Ok'</param>
	    /// <param name="additionalFooterContent">Content to appear in the bottom left corner of the dialog</param>
	    /// <param name="canResize">Indicates whether dialog window edges can be dragged to change its size</param>
        /// <returns>Dialog window</returns>
        public static Window GetDialog(UserControl content, string title, string? registrySettingName = null, double? defaultHeight = null, double? defaultWidth = null, bool sizeToContent = true, HelpWindowDecorator? helpDecorator = null, Func<bool>? canAccept = null,
            bool disableDefaultOkButton = false, string? okButtonCustomText = null, UserControl? additionalFooterContent = null, bool canResize = true)
        {
            // The model takes the opposite of the disable flag.
            bool showDefaultOk = !disableDefaultOkButton;
            var model = new SimpleDialogModel(title, registrySettingName, defaultHeight, defaultWidth, canAccept, showDefaultOk, canResize, sizeToContent);
            var d = new DialogContentPresenter(content, model);
            
            if (additionalFooterContent != null)
            {
                d.AdditionalBottomContent.Content = additionalFooterContent;
            }
            
            helpDecorator?.ApplyTo(d);
            
            if (okButtonCustomText != null)
            {
                d.OkButton.Content = okButtonCustomText;
            }

            return d;
        }

		/// <summary>
		/// Shows MessageBox-style dialog with the provided content
		/// </summary>
		public static bool Show(UserControl content, DialogModelBase model)
		{
			DialogContentPresenter d = new(content, model);
            
			if (d.ShowDialog() == true)
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Shows MessageBox-style dialog with the provided content while tracking the dialog opening performance
        /// </summary>
        public static bool Show(UserControl content, DialogModelBase model, IPerformanceTracker? tracker)
        {
            // Started before the window is built, so the time covers construction and layout until
            // the content is loaded.
            Stopwatch? sw = new Stopwatch();
            sw.Start();
            
            DialogContentPresenter d = new(content, model);
            // Subscribed before ShowDialog, which blocks until close, so Loaded fires during that
            // call. With no tracker the time is measured but not reported.
            content.Loaded += (sender, ea) =>
            {
                sw.Stop();
                tracker?.Track((int) sw.ElapsedMilliseconds);
            };
            
            if (d.ShowDialog() == true)
            {
                return true;
            }

            return false;
        }

		private DialogContentPresenter(UserControl content, DialogModelBase model)
		{
			// DataContext is set before InitializeComponent so the Title binding resolves against
			// the model. Content can only be assigned afterwards, once Presenter exists.
			this.model = model ?? throw new ArgumentNullException(nameof(model));
			DataContext = model;
			InitializeComponent();
			Presenter.Content = content;
			// OK is enabled only while the model's CanAcceptFunc allows it.
			OkCommand = new SimpleCommand(Accept, model.CanAcceptFunc);
			ResizeMode = model.CanResize
				? ResizeMode.CanResize
				: ResizeMode.NoResize;
			
			if (model.HelpKey != null)
			{
				new HelpWindowDecorator(model.HelpKey)
					.ApplyTo(this);
			}
		}

		public ICommand OkCommand
		{
			get => (ICommand)GetValue(OkCommandProperty);
			set => SetValue(OkCommandProperty, value);
		}

		/// <summary>
		/// Runs once the window handle exists but before the window is shown, so the restored or
		/// default size is used from the first paint.
		/// </summary>
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			ApplySettings();
		}

		private void Accept()
		{
			// Size is saved only on accept. Setting DialogResult closes the window and requires it
			// to have been opened with ShowDialog.
			this.SaveWindowSettings(model.SettingsKey);
			DialogResult = true;
		}

		private void DialogContentPresenter_OnLoaded(object sender, RoutedEventArgs e)
		{
			// Subscribed on Loaded and removed on Closed so the model keeps no reference to a
			// closed window.
			model.DialogAcceptRequested += Model_DialogAcceptRequested;
			// Runs after ApplySettings, so when IsSizeToContent is true the content size takes
			// precedence over the restored or default size.
			SizeToContent = model.IsSizeToContent
				? SizeToContent.WidthAndHeight
				: SizeToContent.Manual;
		}

		private void DialogContentPresenter_OnClosed(object sender, EventArgs e)
		{
			model.DialogAcceptRequested -= Model_DialogAcceptRequested;
		}

		private void Model_DialogAcceptRequested()
		{
			Accept();
		}

		private void ApplySettings()
		{
			bool result = false;
			// The registry is consulted only for a non-empty key; a missing key or a failed
			// restore falls back to the defaults.
			if (!string.IsNullOrEmpty(model.SettingsKey))
			{
				result = this.TryApplyRegistrySettingsToTheWindow(model.SettingsKey, model.DefaultHeight, model.DefaultWidth);
			}

			if (!result)
			{
				ApllyDefaultWindowSettings();
			}
		}

		private void ApllyDefaultWindowSettings()
		{
			// Only the default dimensions that were supplied are set; the others keep their
			// current value. The window is then centred on the screen holding the mouse.
			if (model.DefaultHeight.HasValue)
			{
				Height = model.DefaultHeight.Value;
			}
			if (model.DefaultWidth.HasValue)
			{
				Width = model.DefaultWidth.Value;
			}
			
			this.CenterWindowOnMouseScreen();
		}
	}
}
