/*
 * Presents the resolve options of one IConflict as selectable items and tracks which one is
 * chosen. Setting Conflict rebuilds ResolveOptions, a list of ResolveOptionItem wrappers that
 * leaves out cancel options, and selects the conflict's default option. Selection flows both ways:
 * an item's IsSelected turning true sets SelectedOption, and a new SelectedOption rewrites
 * IsSelected on every item so only items wrapping that option stay selected. While loaded, the
 * control adds command bindings to its window so Ok is enabled only for a non-null, non-cancel
 * selection and Cancel/Close only when the conflict allows cancelling.
 */
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Conflicts;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Wpf.Commands;
using Melnotro.Infrastructure.Wpf.Controls.Implementation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melnotro.Infrastructure.Wpf.Controls
{
    /// <summary>
    /// The template parts are declared for the control template; no code in this class looks them
    /// up.
    /// </summary>
    [TemplatePart(Name = "PART_ResolveOptionsItemsControl", Type = typeof(ItemsControl))]
    [TemplatePart(Name = "PART_ShowDetailsButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_MainPanel", Type = typeof(Panel))]
    [TemplatePart(Name = "PART_DetailsPanel", Type = typeof(Panel))]
    [Localizable(false)]
    public class ConflictResolveOptionSelector : Control
    {
        /// <summary>
        /// Every change of Conflict, including a change to null, goes through OnConflictChanged,
        /// which rebuilds the option items and resets the selection.
        /// </summary>
        public static readonly DependencyProperty ConflictProperty = DependencyProperty.Register("Conflict",
                typeof(IConflict),
                typeof(ConflictResolveOptionSelector),
                new PropertyMetadata(null, (s, e) => ((ConflictResolveOptionSelector)s).OnConflictChanged()));

        /// <summary>
        /// Read-only to callers; the constructor assigns one list for the control's lifetime and
        /// OnConflictChanged only edits its contents, so bindings to the list keep working.
        /// </summary>
        private static readonly DependencyPropertyKey resolveOptionsPropertyKey = DependencyProperty.RegisterReadOnly("ResolveOptions",
                typeof(ObservableList<ResolveOptionItem>),
                typeof(ConflictResolveOptionSelector),
                new PropertyMetadata(null));
        public static readonly DependencyProperty ResolveOptionsProperty = resolveOptionsPropertyKey.DependencyProperty;

        /// <summary>
        /// DefaultOption and CancelOption are taken from the conflict in OnConflictChanged and do
        /// not follow later changes made inside the conflict.
        /// </summary>
        private static readonly DependencyPropertyKey defaultOptionPropertyKey = DependencyProperty.RegisterReadOnly("DefaultOption",
                typeof(IConflictResolveOption),
                typeof(ConflictResolveOptionSelector),
                new PropertyMetadata(null));
        public static readonly DependencyProperty DefaultOptionProperty = defaultOptionPropertyKey.DependencyProperty;

        private static readonly DependencyPropertyKey cancelOptionPropertyKey = DependencyProperty.RegisterReadOnly("CancelOption",
                typeof(IConflictResolveOption),
                typeof(ConflictResolveOptionSelector),
                new PropertyMetadata(null));
        public static readonly DependencyProperty CancelOptionProperty = cancelOptionPropertyKey.DependencyProperty;

        /// <summary>
        /// Writable so callers and bindings can choose an option; a change is pushed into the
        /// items' IsSelected flags by OnSelectedOptionChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedOptionProperty = DependencyProperty.Register("SelectedOption",
                typeof(IConflictResolveOption),
                typeof(ConflictResolveOptionSelector),
                new PropertyMetadata(null, (s, e) => ((ConflictResolveOptionSelector)s).OnSelectedOptionChanged()));

        /// <summary>
        /// Defaults to true before any conflict is set, so Cancel and Close stay enabled until a
        /// conflict says otherwise; clearing Conflict turns it false.
        /// </summary>
        private static readonly DependencyPropertyKey canCancelPropertyKey = DependencyProperty.RegisterReadOnly("CanCancel",
                typeof(Boolean),
                typeof(ConflictResolveOptionSelector),
                new PropertyMetadata(true));
        public static readonly DependencyProperty CanCancelProperty = canCancelPropertyKey.DependencyProperty;

        static ConflictResolveOptionSelector()
        {
            // Points the default style key at this type so the control's look comes from a theme
            // style keyed by the type.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ConflictResolveOptionSelector), new FrameworkPropertyMetadata(typeof(ConflictResolveOptionSelector)));
        }

        /// <summary>
        /// The bindings are created once and reused so Loaded and Unloaded add and remove the exact
        /// same instances on the window.
        /// </summary>
        public ConflictResolveOptionSelector()
        {
            this.ResolveOptions = new ObservableList<ResolveOptionItem>();
            this.Loaded += ConflictResolveOptionSelectorControl_Loaded;
            this.Unloaded += ConflictResolveOptionSelectorControl_Unloaded;

            this.commandOkBinding = new CommandBinding(DialogCommands.Ok);
            this.commandOkBinding.PreviewCanExecute += CanOkExecute;
            this.commandCancelBinding = new CommandBinding(DialogCommands.Cancel);
            this.commandCancelBinding.PreviewCanExecute += CanCancelExecute;
            this.commandCloseBinding = new CommandBinding(SystemCommands.CloseWindowCommand);
            this.commandCloseBinding.PreviewCanExecute += CanCloseExecute;
        }

        /// <summary>
        /// Registers the bindings on the host window so the dialog commands, wherever raised in
        /// that window, ask this control whether they can execute.
        /// </summary>
        private void ConflictResolveOptionSelectorControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The window is kept in a field so Unloaded removes the bindings from the same window
            // they were added to.
            this.window = Window.GetWindow(this);
            if (this.window != null)
            {
                // The Contains checks keep a repeated Loaded from adding a binding twice.
                if (!this.window.CommandBindings.Contains(commandOkBinding))
                {
                    this.window.CommandBindings.Add(commandOkBinding);
                }
                if (!window.CommandBindings.Contains(commandCancelBinding))
                {
                    this.window.CommandBindings.Add(commandCancelBinding);
                }
                if (!window.CommandBindings.Contains(commandCloseBinding))
                {
                    this.window.CommandBindings.Add(commandCloseBinding);
                }
            }
        }

        /// <summary>
        /// Removes only what Loaded added; if no window was found at load time nothing was
        /// registered and nothing is removed.
        /// </summary>
        private void ConflictResolveOptionSelectorControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.window != null)
            {
                if (this.window.CommandBindings.Contains(commandOkBinding))
                {
                    this.window.CommandBindings.Remove(commandOkBinding);
                }
                if (this.window.CommandBindings.Contains(commandCancelBinding))
                {
                    this.window.CommandBindings.Remove(commandCancelBinding);
                }
                if (this.window.CommandBindings.Contains(commandCloseBinding))
                {
                    this.window.CommandBindings.Remove(commandCloseBinding);
                }
            }
        }

        public IConflict Conflict
        {
            get { return (IConflict)GetValue(ConflictProperty); }
            set { SetValue(ConflictProperty, value); }
        }

        public ObservableList<ResolveOptionItem> ResolveOptions
        {
            get { return (ObservableList<ResolveOptionItem>)GetValue(ResolveOptionsProperty); }
            private set { this.SetValue(resolveOptionsPropertyKey, value); }
        }

        public IConflictResolveOption DefaultOption
        {
            get { return (IConflictResolveOption)GetValue(DefaultOptionProperty); }
            private set { this.SetValue(defaultOptionPropertyKey, value); }
        }

        public IConflictResolveOption CancelOption
        {
            get { return (IConflictResolveOption)GetValue(CancelOptionProperty); }
            private set { this.SetValue(cancelOptionPropertyKey, value); }
        }

        public IConflictResolveOption SelectedOption
        {
            get { return (IConflictResolveOption)GetValue(SelectedOptionProperty); }
            set { SetValue(SelectedOptionProperty, value); }
        }

        public Boolean CanCancel
        {
            get { return (Boolean)GetValue(CanCancelProperty); }
            private set { this.SetValue(ConflictResolveOptionSelector.canCancelPropertyKey, value); }
        }

        private void OnConflictChanged()
        {
            // With no conflict everything is emptied and CanCancel becomes false, which also
            // disables Cancel and Close through CanCancelExecute and CanCloseExecute.
            if (this.Conflict == null)
            {
                this.ResolveOptions.Clear();
                this.DefaultOption = null;
                this.CancelOption = null;
                this.SelectedOption = null;
                this.CanCancel = false;
            }
            else
            {
                // Computed before the sync so the factory below can mark the new item that wraps
                // it as selected.
                var defaultOption = this.Conflict.GetDefaultResolveOption(false);
                // Items are matched to options by reference, and cancel options are filtered out
                // so they never appear as choices. The add callback subscribes to each item's
                // IsSelected changes and the remove callback unsubscribes, keeping
                // OptionIsSelected_Changed attached only to items in the list.
                this.ResolveOptions.SynchronizeWith(this.Conflict.ResolveOptions.Where(x => !(x is ICancelResolveOption)),
                    (src, dst) => object.ReferenceEquals(src, dst.ResolveOption),
                    src => new ResolveOptionItem
                    {
                        ResolveOption = src,
                        Id = src.Id,
                        Description = src.Description,
                        IsDefault = src.IsDefault,
                        IsSelected = object.ReferenceEquals(src, defaultOption)
                    },
                    null,
                    null,
                    dst => optionIsSelectedPropertyDescriptor.AddValueChanged(dst, OptionIsSelected_Changed),
                    null,
                    dst => optionIsSelectedPropertyDescriptor.RemoveValueChanged(dst, OptionIsSelected_Changed));

                this.DefaultOption = defaultOption;
                this.CancelOption = this.Conflict.GetCancelResolveOption();
                // When the value changes, setting SelectedOption runs OnSelectedOptionChanged,
                // which brings every item's IsSelected in line with the default.
                this.SelectedOption = this.DefaultOption;
                this.CanCancel = this.Conflict.CanCancel;
            }
        }

        /// <summary>
        /// Example: items A (selected) and B; the user checks B, so this sets SelectedOption to B,
        /// and OnSelectedOptionChanged then clears A. A's change to false re-enters here but is
        /// ignored, which ends the chain; unchecking an item without checking another leaves
        /// SelectedOption as it was.
        /// </summary>
        private void OptionIsSelected_Changed(object sender, EventArgs e)
        {
            var resolveOption = sender as ResolveOptionItem;
            if (resolveOption != null && resolveOption.IsSelected)
            {
                this.SelectedOption = resolveOption.ResolveOption;
            }
        }

        /// <summary>
        /// Matches by reference, so a SelectedOption that is null or a cancel option leaves every
        /// item unselected.
        /// </summary>
        private void OnSelectedOptionChanged()
        {
            foreach (var option in this.ResolveOptions)
            {
                option.IsSelected = object.ReferenceEquals(option.ResolveOption, this.SelectedOption);
            }
        }

        private void SelectOptionExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter != null)
            {
                this.SelectedOption = this.Conflict.ResolveOptions.Where(x => (object)x.Id == e.Parameter).FirstOrDefault();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Ok needs a real choice: null or a cancel option disables it. Setting Handled stops other
        /// handlers for the same command from changing the answer.
        /// </summary>
        private void CanOkExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.SelectedOption != null && !(this.SelectedOption is ICancelResolveOption);
            e.Handled = true;
        }

        /// <summary>
        /// Cancel and Close share the CanCancel rule, so a conflict that cannot be cancelled also
        /// blocks closing the window through the close command.
        /// </summary>
        private void CanCancelExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.CanCancel;
            e.Handled = true;
        }

        private void CanCloseExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.CanCancel;
            e.Handled = true;
        }


        private readonly CommandBinding commandOkBinding;
        private readonly CommandBinding commandCancelBinding;
        private readonly CommandBinding commandCloseBinding;

        /// <summary>
        /// One shared descriptor for ResolveOptionItem.IsSelected, used to attach and detach the
        /// value-changed handler on individual items.
        /// </summary>
        private static readonly DependencyPropertyDescriptor optionIsSelectedPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(ResolveOptionItem.IsSelectedProperty, typeof(ResolveOptionItem));
        private Window window;
    }
}
