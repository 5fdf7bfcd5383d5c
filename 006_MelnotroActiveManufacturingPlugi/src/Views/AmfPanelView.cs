// Written for this part: the quote panel view AmfViewFactory makes for "AmfQuotePanelView" (002 names it,
// no part holds it; written in code, no XAML came with it). It shows 002's AppViewModel through the templates of
// 002's Resources/Resources.xaml, which AmfViewFactory merges into the view: manufacturer, templates, app state,
// quote summary, view mode, estimations and DFM violations, with the panel's commands and the app's own commands.
namespace Melnotro.ActiveManufacturing.Views
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using Melnotro.ActiveManufacturing.TemplateSelectors;
    using Melnotro.ActiveManufacturing.ViewModels;

    /// <summary>
    /// The constructor builds the whole visual tree in code, and every binding has a relative path
    /// and no source, so nothing is shown until a view model is set as the DataContext. Templates
    /// are attached with SetResourceReference, which looks each key up at run time in the resources
    /// the control can reach; a key that is not found leaves the property at its default.
    /// </summary>
    public class AmfPanelView : UserControl
    {
        public AmfPanelView()
        {
            // The vertical StackPanel stacks its children in the order they are added, so the
            // order of the Add calls below is the order on screen.
            var panel = new StackPanel { Margin = new Thickness(4) };

            var manufacturer = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 4) };
            var logo = new Image { Height = 24, Margin = new Thickness(0, 0, 4, 0) };
            logo.SetBinding(Image.SourceProperty, new Binding(nameof(AppViewModel.ManufacturerLogoUrl)));
            var name = new TextBlock { FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center };
            // A dotted path string is used because nameof cannot express a nested path; if
            // Manufacturer is null the binding gives no value and the name stays empty.
            name.SetBinding(TextBlock.TextProperty, new Binding("Manufacturer.Name"));
            manufacturer.Children.Add(logo);
            manufacturer.Children.Add(name);
            panel.Children.Add(manufacturer);

            // OneWay overrides the ComboBox default of TwoWay for SelectedItem, so the combo
            // follows the view model's Manufacturer but choosing an item never writes back.
            panel.Children.Add(Combo(nameof(AppViewModel.Manufacturers), "AmfManufacturerItemTemplate", nameof(AppViewModel.Manufacturer), BindingMode.OneWay));
            // No item template is passed, so Combo sets none and DisplayMemberPath can be used;
            // WPF throws if both ItemTemplate and DisplayMemberPath are set.
            var templates = Combo(nameof(AppViewModel.Templates), null, nameof(AppViewModel.SelectedTemplateObj), BindingMode.TwoWay);
            templates.DisplayMemberPath = "DisplayName";
            panel.Children.Add(templates);

            panel.Children.Add(Selected(AppStateControlTemplateSelector.Instance, nameof(AppViewModel.AppState)));
            // The summary is chosen again when either AppState or ViewMode changes, because its
            // selector depends on both.
            panel.Children.Add(Selected(SummaryPanelTemplateSelector.Instance, nameof(AppViewModel.AppState), nameof(AppViewModel.ViewMode)));
            // The items are every value of the ViewMode enum; the selection is bound TwoWay to
            // ViewModeObj rather than to ViewMode.
            var viewMode = new ComboBox { ItemsSource = Enum.GetValues(typeof(ViewMode)), Margin = new Thickness(0, 0, 0, 4) };
            viewMode.SetBinding(Selector.SelectedItemProperty, new Binding(nameof(AppViewModel.ViewModeObj)) { Mode = BindingMode.TwoWay });
            panel.Children.Add(viewMode);
            panel.Children.Add(Selected(EstimationsPanelTemplateSelector.Instance, nameof(AppViewModel.ViewMode)));
            var violations = new ContentControl();
            // A Binding with no path passes the DataContext itself as content, so the violations
            // template receives the whole view model; unlike the Selected controls, its template
            // is fixed by key.
            violations.SetBinding(ContentControl.ContentProperty, new Binding());
            violations.SetResourceReference(ContentControl.ContentTemplateProperty, "AmfDfmViolationsPanelTemplate");
            panel.Children.Add(violations);

            // Sign in and Register both depend on LoginRequired, so they appear and disappear
            // together.
            panel.Children.Add(Shown(Button("Sign in", nameof(AppViewModel.LoginCommand)), nameof(AppViewModel.LoginRequired)));
            panel.Children.Add(Shown(Button("Register", nameof(AppViewModel.RegisterCommand)), nameof(AppViewModel.LoginRequired)));
            panel.Children.Add(Shown(Button("Connect to workspace", nameof(AppViewModel.ConnectToWorkspaceCommand)), nameof(AppViewModel.ConnectToWorkspaceRequired)));
            // Buttons added without Shown are always visible; their enabled state follows the
            // bound command's CanExecute.
            panel.Children.Add(Button("Refresh", nameof(AppViewModel.RefreshQuoteCommand)));
            panel.Children.Add(Button("Recover", nameof(AppViewModel.RecoverInvalidStateCommand)));
            panel.Children.Add(Button("PCB quantity", nameof(AppViewModel.ShowPcbQuantityCommand)));
            panel.Children.Add(Button("Export materials", nameof(AppViewModel.ExportMaterialsCommand)));
            panel.Children.Add(Button("Export stackups", nameof(AppViewModel.ExportStackupsCommand)));

            // The caption is null here because the next line binds Content to
            // DefaultCommand.DisplayName, which replaces it.
            var defaultCommand = Button(null, "DefaultCommand.Command");
            defaultCommand.SetBinding(ContentControl.ContentProperty, new Binding("DefaultCommand.DisplayName"));
            panel.Children.Add(defaultCommand);
            var extraCommands = new ItemsControl();
            extraCommands.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(AppViewModel.ExtraCommands)));
            extraCommands.SetResourceReference(ItemsControl.ItemTemplateProperty, "AmfAppCommandItemTemplate");
            // The list is collapsed when HasExtraCommands is false.
            panel.Children.Add(Shown(extraCommands, nameof(AppViewModel.HasExtraCommands)));

            // The ScrollViewer lets the panel scroll when the stacked controls are taller than the
            // space the host gives it.
            Content = new ScrollViewer { Content = panel };
        }

        /// <summary>
        /// Also used by AmfPanelSideView. A null itemTemplate skips the resource reference so that
        /// the caller can set DisplayMemberPath.
        /// </summary>
        internal static ComboBox Combo(string items, string itemTemplate, string selectedItem, BindingMode mode)
        {
            var combo = new ComboBox { Margin = new Thickness(0, 0, 0, 4) };
            combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(items));
            combo.SetBinding(Selector.SelectedItemProperty, new Binding(selectedItem) { Mode = mode });
            if (itemTemplate != null)
                combo.SetResourceReference(ItemsControl.ItemTemplateProperty, itemTemplate);
            return combo;
        }

        /// <summary>
        /// The command path is resolved against the DataContext; a path that resolves to nothing
        /// leaves the button with no command.
        /// </summary>
        internal static Button Button(string caption, string command)
        {
            var button = new Button { Content = caption, Margin = new Thickness(0, 0, 0, 4) };
            button.SetBinding(ButtonBase.CommandProperty, new Binding(command));
            return button;
        }

        internal static FrameworkElement Shown(FrameworkElement element, string condition)
        {
            // BooleanToVisibilityConverter maps true to Visible and anything else to Collapsed, so
            // the condition should be a bool property; the same element is returned so calls can
            // be nested inside Add.
            element.SetBinding(VisibilityProperty, new Binding(condition) { Converter = new BooleanToVisibilityConverter() });
            return element;
        }

        /// <summary>
        /// The view model through a template selector, chosen again when one of the properties the selector reads
        /// changes (a content control only chooses when its content or selector changes).
        /// </summary>
        internal static ContentControl Selected(DataTemplateSelector selector, params string[] properties)
        {
            var control = new ContentControl { ContentTemplateSelector = selector, Margin = new Thickness(0, 0, 0, 4) };
            // An empty path makes the DataContext the content, which is the item the selector
            // receives.
            control.SetBinding(ContentProperty, new Binding());
            PropertyChangedEventHandler changed = (s, e) =>
            {
                // Only the listed names trigger a new choice; a PropertyChanged carrying a null or
                // empty name, which usually means all properties changed, matches none of them and
                // is ignored.
                if (properties.Contains(e.PropertyName))
                {
                    // Setting the same selector instance again would not count as a change to the
                    // dependency property, so clearing it first forces the template to be chosen
                    // again.
                    control.ContentTemplateSelector = null;
                    control.ContentTemplateSelector = selector;
                }
            };
            // The handler is moved from the old model to the new one, so a replaced view model
            // stops triggering re-selection and no longer holds this control through its event. A
            // DataContext that does not implement INotifyPropertyChanged gets no re-selection.
            control.DataContextChanged += (s, e) =>
            {
                if (e.OldValue is INotifyPropertyChanged oldModel) oldModel.PropertyChanged -= changed;
                if (e.NewValue is INotifyPropertyChanged newModel) newModel.PropertyChanged += changed;
            };
            return control;
        }
    }
}
