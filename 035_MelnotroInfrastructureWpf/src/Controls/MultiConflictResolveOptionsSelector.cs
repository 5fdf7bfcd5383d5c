/*
 * Gathers several conflicts into one selector by creating a ConflictResolveOptionSelector for each
 * conflict and collecting their SelectedOption values into SelectedOptions, keyed by conflict.
 * Setting Conflicts, a change in a Conflicts collection that raises change notifications, or any
 * child's SelectedOption change rebuilds that map; Conflicts changes also resynchronize the child
 * list and CanCancel. While loaded, the control keeps its subscriptions and adds window command
 * bindings so Ok needs every conflict to have a non-cancel selection and Cancel/Close need every
 * conflict to allow cancelling. Unloading detaches what loading attached.
 */
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Conflicts;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Wpf.Commands;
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
    /// The template part is declared for the control template; no code in this class looks it up.
    /// </summary>
    [TemplatePart(Name = "PART_SelectorItemsControl", Type = typeof(ItemsControl))]
    [Localizable(false)]
    public class MultiConflictResolveOptionsSelector : Control
    {
        /// <summary>
        /// The callback passes old and new values so OnConflictsChanged can move the
        /// collection-changed subscription from the old sequence to the new one.
        /// </summary>
        public static readonly DependencyProperty ConflictsProperty = DependencyProperty.Register("Conflicts",
                typeof(IEnumerable<IConflict>),
                typeof(MultiConflictResolveOptionsSelector),
                new PropertyMetadata(null, (s, e) => ((MultiConflictResolveOptionsSelector)s).OnConflictsChanged((IEnumerable<IConflict>)e.OldValue, (IEnumerable<IConflict>)e.NewValue)));

        /// <summary>
        /// The children are created in code, not by the template; each child receives one conflict
        /// and computes its own options and default selection.
        /// </summary>
        private static readonly DependencyPropertyKey conflictItemsPropertyKey = DependencyProperty.RegisterReadOnly("ConflictItems",
                typeof(ObservableList<ConflictResolveOptionSelector>),
                typeof(MultiConflictResolveOptionsSelector),
                new PropertyMetadata(null));
        public static readonly DependencyProperty ConflictItemsProperty = conflictItemsPropertyKey.DependencyProperty;

        /// <summary>
        /// Null until Conflicts is first set, since the property callback does not run for the
        /// default value; afterwards each update replaces it with a fresh dictionary, so bindings
        /// see a new instance rather than an edited one.
        /// </summary>
        private static readonly DependencyPropertyKey selectedOptionsPropertyKey = DependencyProperty.RegisterReadOnly("SelectedOptions",
                typeof(IReadOnlyDictionary<IConflict, IConflictResolveOption>),
                typeof(MultiConflictResolveOptionsSelector),
                new PropertyMetadata(null));
        public static readonly DependencyProperty SelectedOptionsProperty = selectedOptionsPropertyKey.DependencyProperty;

        public static readonly DependencyProperty DetailsTemplateSelectorProperty = DependencyProperty.Register("DetailsTemplateSelector",
                typeof(DataTemplateSelector),
                typeof(MultiConflictResolveOptionsSelector),
                new PropertyMetadata(null));

        /// <summary>
        /// Starts true; UpdateConflictItems recomputes it only when Conflicts is set or its
        /// collection changes.
        /// </summary>
        private static readonly DependencyPropertyKey canCancelPropertyKey = DependencyProperty.RegisterReadOnly("CanCancel",
                typeof(Boolean),
                typeof(MultiConflictResolveOptionsSelector),
                new PropertyMetadata(true));
        public static readonly DependencyProperty CanCancelProperty = canCancelPropertyKey.DependencyProperty;

        static MultiConflictResolveOptionsSelector()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MultiConflictResolveOptionsSelector), new FrameworkPropertyMetadata(typeof(MultiConflictResolveOptionsSelector)));
        }

        public MultiConflictResolveOptionsSelector()
        {
            // One list for the control's lifetime; UpdateConflictItems edits its contents in
            // place.
            this.ConflictItems = new ObservableList<ConflictResolveOptionSelector>();
            this.Loaded += MultiConflictResolveOptionSelector_Loaded;
            this.Unloaded += MultiConflictResolveOptionSelector_Unloaded;

            this.commandOkBinding = new CommandBinding(DialogCommands.Ok);
            this.commandOkBinding.PreviewCanExecute += CanOkExecute;
            this.commandCancelBinding = new CommandBinding(DialogCommands.Cancel);
            this.commandCancelBinding.PreviewCanExecute += CanCancelExecute;
            this.commandCloseBinding = new CommandBinding(SystemCommands.CloseWindowCommand);
            this.commandCloseBinding.PreviewCanExecute += CanCloseExecute;
        }

        public IEnumerable<IConflict> Conflicts
        {
            get { return (IEnumerable<IConflict>)GetValue(ConflictsProperty); }
            set { SetValue(ConflictsProperty, value); }
        }

        public ObservableList<ConflictResolveOptionSelector> ConflictItems
        {
            get { return (ObservableList<ConflictResolveOptionSelector>)GetValue(ConflictItemsProperty); }
            private set { this.SetValue(conflictItemsPropertyKey, value); }
        }

        public IReadOnlyDictionary<IConflict, IConflictResolveOption> SelectedOptions
        {
            get { return (IReadOnlyDictionary<IConflict, IConflictResolveOption>)GetValue(SelectedOptionsProperty); }
            private set { this.SetValue(selectedOptionsPropertyKey, value); }
        }

        public DataTemplateSelector DetailsTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(DetailsTemplateSelectorProperty); }
            set { SetValue(DetailsTemplateSelectorProperty, value); }
        }

        public Boolean CanCancel
        {
            get { return (Boolean)GetValue(CanCancelProperty); }
            private set { this.SetValue(MultiConflictResolveOptionsSelector.canCancelPropertyKey, value); }
        }

        /// <summary>
        /// Loaded restores the subscriptions Unloaded dropped, so a control that is unloaded and
        /// loaded again keeps reacting to conflict and selection changes.
        /// </summary>
        private void MultiConflictResolveOptionSelector_Loaded(object sender, RoutedEventArgs e)
        {
            var notifyCollectionChanged = this.Conflicts as System.Collections.Specialized.INotifyCollectionChanged;
            if (notifyCollectionChanged != null)
            {
                notifyCollectionChanged.CollectionChanged += Conflicts_CollectionChanged;
            }

            // Removing before adding leaves one handler per child, whether or not the child is
            // still subscribed from the sync.
            foreach (var item in this.ConflictItems)
            {
                conflictSelectedOptionPropertyDescriptor.RemoveValueChanged(item, ConflictSelectedOption_Changed);
                conflictSelectedOptionPropertyDescriptor.AddValueChanged(item, ConflictSelectedOption_Changed);
            }

            // The window is stored so Unloaded removes the bindings from the window they were
            // added to, and the Contains checks prevent duplicates on repeated loads.
            this.window = Window.GetWindow(this);
            if (this.window != null)
            {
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

        private void MultiConflictResolveOptionSelector_Unloaded(object sender, RoutedEventArgs e)
        {
            var notifyCollectionChanged = this.Conflicts as System.Collections.Specialized.INotifyCollectionChanged;
            if (notifyCollectionChanged != null)
            {
                notifyCollectionChanged.CollectionChanged -= Conflicts_CollectionChanged;
            }

            // The children stay in ConflictItems while unloaded; only their handler is detached,
            // and Loaded re-attaches it.
            foreach (var item in this.ConflictItems)
            {
                conflictSelectedOptionPropertyDescriptor.RemoveValueChanged(item, ConflictSelectedOption_Changed);
            }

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

        /// <summary>
        /// The old sequence is unhooked first so its later changes no longer trigger rebuilds. The
        /// children are synced before SelectedOptions is rebuilt, because the map is read from
        /// ConflictItems.
        /// </summary>
        private void OnConflictsChanged(IEnumerable<IConflict> oldValue, IEnumerable<IConflict> newValue)
        {
            var oldNotifyCollectionChanged = oldValue as System.Collections.Specialized.INotifyCollectionChanged;
            if (oldNotifyCollectionChanged != null)
            {
                oldNotifyCollectionChanged.CollectionChanged -= Conflicts_CollectionChanged;
            }

            var newNotifyCollectionChanged = newValue as System.Collections.Specialized.INotifyCollectionChanged;
            if (newNotifyCollectionChanged != null)
            {
                newNotifyCollectionChanged.CollectionChanged += Conflicts_CollectionChanged;
            }

            this.UpdateConflictItems();
            this.UpdateSelectedOptions();
        }

        /// <summary>
        /// Any change to an observable Conflicts collection, whatever its action, rebuilds from the
        /// whole sequence rather than applying the event's items.
        /// </summary>
        private void Conflicts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.UpdateConflictItems();
            this.UpdateSelectedOptions();
        }

        private void UpdateConflictItems()
        {
            // Children are matched to conflicts by reference, and a new child computes its options
            // as soon as Conflict is assigned. The add callback subscribes to the child's
            // SelectedOption and the remove callback unsubscribes, so removed children stop
            // updating the map.
            this.ConflictItems.SynchronizeWith(this.Conflicts ?? Enumerable.Empty<IConflict>(),
                (src, dst) => object.ReferenceEquals(src, dst.Conflict),
                src => new ConflictResolveOptionSelector { Conflict = src },
                null,
                null,
                dst => conflictSelectedOptionPropertyDescriptor.AddValueChanged(dst, ConflictSelectedOption_Changed),
                null,
                dst => conflictSelectedOptionPropertyDescriptor.RemoveValueChanged(dst, ConflictSelectedOption_Changed));

            // A null Conflicts is treated as an empty sequence.
            this.CanCancel = this.Conflicts == null || this.Conflicts.All(x => x.CanCancel);
        }

        /// <summary>
        /// A selection change in any single child rebuilds the whole map.
        /// </summary>
        private void ConflictSelectedOption_Changed(object sender, EventArgs e)
        {
            this.UpdateSelectedOptions();
        }

        /// <summary>
        /// Example: conflicts X and Y whose children have selected a and null give {X: a, Y: null},
        /// which disables Ok. If two children share one Conflict, or a child's Conflict is null,
        /// ToDictionary throws.
        /// </summary>
        private void UpdateSelectedOptions()
        {
            this.SelectedOptions = this.ConflictItems.ToDictionary(x => x.Conflict, x => x.SelectedOption);
        }

        /// <summary>
        /// Ok is enabled when no map exists yet, or when every conflict has a selection that is not
        /// a cancel option; an empty map passes because All is true for no elements.
        /// </summary>
        private void CanOkExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.SelectedOptions == null || this.SelectedOptions.All(x => x.Value != null && !(x.Value is ICancelResolveOption));
            e.Handled = true;
        }

        /// <summary>
        /// Cancel and Close both follow CanCancel, so a single conflict that cannot be cancelled
        /// blocks both for the whole window.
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
        /// Shared descriptor for the children's SelectedOption property, used to listen for
        /// selection changes on individual children.
        /// </summary>
        private static readonly DependencyPropertyDescriptor conflictSelectedOptionPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(ConflictResolveOptionSelector.SelectedOptionProperty, typeof(ConflictResolveOptionSelector));
        private Window window;
    }
}
