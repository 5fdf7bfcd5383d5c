// The collaboration panel factory (IUiFactory / IUiFactoryEx) the add-ins and 024's AdUiService resolve by MEF: it
// makes the task pane, a WinForms control hosting the WPF pane over MainViewModel, and the modal forms by type. It also
// holds the composition service the add-ins' UI objects satisfy their imports from (044's RemoteActions, 027's
// SolidWorks components); the host module sets it before it creates any UI, else the one MEF gave this part is used.
// No part held the class; written from its callers.
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using WinForms = System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IUiFactory))]
    [Export(typeof(IUiFactoryEx))]
    public class UiFactory : IUiFactoryEx
    {
        public static IComponentCompositionService ComponentCompositionServiceInstance { get; set; }

        [Import(AllowDefault = true)] private IComponentCompositionService componentCompositionService = null;

        [Import(AllowDefault = true)] private IUiViewsFactory composedViewsFactory = null;
        private IUiViewsFactory viewsFactory;

        /// <summary>The host's views factory (024 sets it when the host has WPF views), else the composed one; null: this part's views.</summary>
        public IUiViewsFactory ViewsFactory { get => viewsFactory ?? composedViewsFactory; set => viewsFactory = value; }

        public object CreateCollaborationUi(CollaborationUiConfiguration configuration)
        {
            return CreateCollaborationUiEx(configuration, ViewsFactory, false);
        }

        /// <summary>
        /// The task pane: the views factory's panel control (or a new user control) holding the WPF pane whose view
        /// model is MainViewModel (sign-in, then the signed-in views). Call on the host's UI thread.
        /// </summary>
        public object CreateCollaborationUiEx(CollaborationUiConfiguration configuration, IUiViewsFactory viewsFactory, bool wpfApplication)
        {
            if (viewsFactory != null)
                ViewsFactory = viewsFactory;
            var compositionService = ComponentCompositionServiceInstance ?? componentCompositionService
                ?? throw new InvalidOperationException("The composition service is not set (UiFactory.ComponentCompositionServiceInstance).");
            ComponentCompositionServiceInstance = compositionService;

            // The view models invoke on Application.Current's dispatcher: a host that is no WPF application gets one
            // on this (its UI) thread, kept until the host ends.
            if (!wpfApplication && Application.Current == null)
                new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            var panel = ViewsFactory?.CreatePanelControl() as WinForms.Control ?? new WinForms.UserControl();
            var pane = new UserControl();
            // The views of the shown view models (the hosts have no WPF Application to hold them).
            pane.Resources.MergedDictionaries.Add(new Plugin.Common.UI.PaneViews());
            pane.Content = CreatePaneContent();
            // The actions run their commands on this (the UI) thread.
            compositionService.TryResolve<IUserActionsService>()?.Initialize(configuration);
            pane.DataContext = new MainViewModel(pane, compositionService);
            var host = new WinForms.Integration.ElementHost { Dock = WinForms.DockStyle.Fill, Child = pane };
            panel.Controls.Add(host);
            configuration.UiPostInitialize?.Invoke(panel.Controls);
            return panel;
        }

        /// <summary>
        /// The shown content (the sign-in or signed-in view model) over a progress bar shown while InProgress (returned
        /// as object: MEF reads the class where WPF is absent).
        /// </summary>
        private static object CreatePaneContent()
        {
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var content = new ContentControl();
            content.SetBinding(ContentControl.ContentProperty, new Binding(nameof(MainViewModel.CurrentContent)));
            grid.Children.Add(content);

            var progress = new StackPanel();
            Grid.SetRow(progress, 1);
            progress.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(MainViewModel.InProgress)) { Converter = new BooleanToVisibilityConverter() });
            var status = new TextBlock();
            status.SetBinding(TextBlock.TextProperty, new Binding("ProgressVM.StatusMessage"));
            var bar = new ProgressBar { Height = 12 };
            bar.SetBinding(ProgressBar.IsIndeterminateProperty, new Binding("ProgressVM.IsIndeterminate"));
            bar.SetBinding(ProgressBar.MaximumProperty, new Binding("ProgressVM.TotalCount"));
            bar.SetBinding(ProgressBar.ValueProperty, new Binding("ProgressVM.ProcessedCount"));
            progress.Children.Add(status);
            progress.Children.Add(bar);
            grid.Children.Add(progress);
            return grid;
        }

        /// <summary>The modal form of the type over the view model: the views factory's, else this part's window.</summary>
        public object CreateUiForm(UiFormType formType, object viewModel)
        {
            var form = ViewsFactory?.CreateUiDialogForm(formType, viewModel);
            if (form != null)
                return form;

            var compositionService = ComponentCompositionServiceInstance ?? componentCompositionService;
            var hosting = compositionService?.TryResolve<IHostingEnvironmentService>();
            // The main window the host gave the views factory owns the windows; else the host's top window.
            var owner = ViewsFactory != null && ViewsFactory.MainWindow != IntPtr.Zero ? ViewsFactory.MainWindow
                : hosting?.GetTopWindowHandle()?.Handle ?? IntPtr.Zero;
            var hostProduct = hosting?.HostProduct ?? HostProduct.MelnotroDesigner;
            Window window;
            switch (formType)
            {
                case UiFormType.SSO:
                case UiFormType.SSOLogin:
                    window = new SSOLoginWindow((UI2.ViewModels.SSOLoginVM)viewModel);
                    break;
                case UiFormType.CreateProject:
                    window = new CreateProjectWindow { CreateProjectVM = (UI2.ViewModels.CreateProjectVM)viewModel };
                    break;
                case UiFormType.SelectProject:
                case UiFormType.Projects:
                    window = new SelectProjectForm(viewModel, owner, hostProduct);
                    break;
                case UiFormType.ProjectsBrowser:
                case UiFormType.Browse:
                    window = new ChooseProject(viewModel, owner, hostProduct);
                    break;
                default:
                    throw new NotSupportedException("No form for " + formType + ".");
            }
            compositionService?.SatisfyImportsOnce(window);
            return window;
        }
    }
}
