/*
 * A WinForms base control for property-editing panels that tracks a set of drawing items and
 * applies edits to them through a command service. Assigning Items unhooks the handlers from the
 * previous first item and its document, then hooks the new first item and its document, whose
 * change events feed the overridable hooks. Edits run as one multi-command transaction across
 * every item, with optional callbacks around each command and before the commit. Helpers also move
 * nav bar groups, together with their hosted controls, between NavBarControls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using DevExpress.XtraNavBar;

namespace Melnotro.Designer.PcbDrawing
{
    public class PropertiesEditingUIBase : UserControl, IPropertiesEditingUI
    {
        /// <summary>
        /// The current selection; only its first element is subscribed to for change events.
        /// </summary>
        IEnumerable<DrawingDocumentItem> items;
        /// <summary>
        /// Document of the first item, stored when Items is set so that OnItemsChanging
        /// unsubscribes from the same document it subscribed to.
        /// </summary>
        DrawingDocument currentItemsDocument;

        /// <summary>
        /// Filled only by SatisfyImportsOnce in the protected constructor; instances built with the
        /// parameterless constructor leave both services unset.
        /// </summary>
        [Import] ICommandsService commandsService;
        [Import] IPropertiesEditingService propertiesEditingService;

        protected PropertiesEditingUIBase(IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
        {
            // Imports are satisfied before the other members are assigned, so the services are
            // available as soon as construction finishes.
            componentCompositionService.SatisfyImportsOnce(this);

            this.UI = ui;
            UnitConversionsProvider = unitsConversionsProvider;
            this.UiMode = uiMode;
        }

        protected void SetAllNavBarGroupsToAutoHeight(NavBarControl navBar)
        {
            // Entries in Groups that are not NavBarGroup are skipped.
            foreach (var item in navBar.Groups)
            {
                var group = item as NavBarGroup;
                if (group != null)
                {
                    group.GroupClientHeight = -1;
                }
            }
        }

        public virtual void ReceiveDxpNotification(DXP.INotification notification) { }

        protected void MoveAllGroupsFromOtherNavBar(NavBarControl sourceNavBar, NavBarControl targetNavBar, bool addToFront)
        {
            // Init is suspended on both bars and ended in finally, so the pairs stay balanced even
            // if a move throws.
            sourceNavBar.BeginInit();
            targetNavBar.BeginInit();
            try
            {
                var currentInsertIndex = 0;
                // Iterates a snapshot because each pass removes the group from the source
                // collection.
                foreach (var group in sourceNavBar.Groups.ToArray())
                {
                    if (group != null)
                    {
                        var nbgcc = group.ControlContainer;
                        var ncgcSize = nbgcc.Size;
                        // Hosted controls are copied out before Clear so they can be re-added to a
                        // new container created for the target bar.
                        var controls = nbgcc.Controls.Cast<Control>().ToArray();
                        nbgcc.Controls.Clear();
                        sourceNavBar.Controls.Remove(nbgcc);
                        group.ControlContainer = null;

                        sourceNavBar.Groups.Remove(group);

                        // Inserting at an increasing index keeps source order ahead of the
                        // existing groups: moving A, B into a bar holding X gives A, B, X.
                        if (addToFront)
                        {
                            targetNavBar.Groups.Insert(currentInsertIndex, group);
                        }
                        else
                        {
                            targetNavBar.Groups.Add(group);
                        }

                        var ncgc = new NavBarGroupControlContainer();

                        ncgc.Controls.AddRange(controls);
                        ncgc.Size = ncgcSize;

                        targetNavBar.Controls.Add(ncgc);
                        group.ControlContainer = ncgc;
                        currentInsertIndex += 1;
                    }
                }
            }
            finally
            {
                sourceNavBar.EndInit();
                targetNavBar.EndInit();
                // Layout is refreshed once, after both bars leave init mode.
                targetNavBar.PerformLayout();
            }
        }

        public IDrawingDocumentUI UI { get; private set; }

        public PropertiesEditingUIBase()
        {
        }

        protected PropertiesEditingUiMode UiMode { get; set; }
        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; private set; }

        public IEnumerable<DrawingDocumentItem> Items
        {
            get { return items; }
            set
            {
                // Reference comparison: reassigning the same instance does nothing, but a new
                // collection with the same items re-runs both hooks.
                if (value == items)
                {
                    return;
                }

                // The hook runs while Items still returns the old selection, so it can unhook the
                // old subscriptions.
                OnItemsChanging();

                items = value;

                OnItemsChanged();
            }
        }

        protected virtual void OnItemsChanging()
        {
            if (Items == null)
            {
                return;
            }
            // A non-null but empty sequence makes First throw here and in OnItemsChanged.
            Items.First().PropertyChanged -= Item_PropertyChanged;
            currentItemsDocument.PropertyChanged -= Document_PropertyChanged;
            currentItemsDocument.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
            currentItemsDocument = null;
        }

        protected virtual void OnItemsChanged()
        {
            if (Items == null)
            {
                return;
            }
            var firstItem = Items.First();
            currentItemsDocument = firstItem.Document;
            firstItem.PropertyChanged += Item_PropertyChanged;
            firstItem.Document.PropertyChanged += Document_PropertyChanged;
            firstItem.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
            // Raises a refresh right away so overrides show values for the new selection without
            // waiting for a change event.
            OnPropertyValuesChanged();
        }

        void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnDocumentOptionsChanged(e.PropertyName);
        }

        void Document_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnDocumentPropertyChanged(e.PropertyName);
            // A document change named "MeasurementSystem" also refreshes property values; other
            // names reach only OnDocumentPropertyChanged.
            if (e.PropertyName == "MeasurementSystem")
            {
                OnPropertyValuesChanged();
            }
        }

        void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyValuesChanged();
        }

        protected virtual void OnDocumentPropertyChanged(string propertyName) { }

        protected virtual void OnDocumentOptionsChanged(string propertyName) { }

        protected virtual void OnPropertyValuesChanged() { }

        #region IPropertiesEditingUI Members

        public Control Control
        {
            get { return this; }
        }

        public IPropertiesViewModel ViewModel
        {
            // Always null.
            get { return null; }
        }

        #endregion

        protected void ExecutePropertyChangeCommand(string propertyName, object propertyValue)
        {
            // Uses the same value for every item.
            ExecutePropertyChangeCommand<DrawingDocumentItem>(propertyName, x => propertyValue);
        }

        protected void ExecutePropertyChangeCommand<TItem>(string propertyName, Func<TItem, object> propertyValueFunc, Action<TItem> beforeCommandAction = null, Action beforeFinalCommitAction = null,
            bool reverseRollbackOrder = false)
            where TItem : DrawingDocumentItem
        {
            // All per-item commands run inside one transaction and are committed together at the
            // end.
            commandsService.BeginMultiCommandTransaction();

            foreach (var item in Items)
            {
                if (beforeCommandAction != null)
                {
                    // Each item is cast to TItem, so an item of another type throws
                    // InvalidCastException.
                    beforeCommandAction((TItem)item);
                }
                // The value is computed per item, so each item can get a different value.
                var propertyChangeCommand = propertiesEditingService.GetPropertiesChangeCommandForDrawingItem(item, propertyName, propertyValueFunc((TItem)item));
                commandsService.Execute(propertyChangeCommand);
            }

            if (beforeFinalCommitAction != null)
            {
                beforeFinalCommitAction();
            }

            // reverseRollbackOrder is passed through to the commit unchanged.
            commandsService.CommitMultiCommandTransaction(reverseRollbackOrder);
        }

        protected void ExecuteCommandForAllItems<TItem>(Func<TItem, ICommand> getCommandFunc, Action<TItem> beforeCommandAction = null, Action<TItem> afterCommandAction = null, Action beforeFinalCommitAction = null,
            bool reverseRollbackOrder = false)
            where TItem : DrawingDocumentItem
        {
            commandsService.BeginMultiCommandTransaction();

            foreach (var item in Items)
            {
                if (beforeCommandAction != null)
                {
                    beforeCommandAction((TItem)item);
                }
                // The callback builds an arbitrary command for each item rather than a property
                // change.
                var command = getCommandFunc((TItem)item);
                commandsService.Execute(command);

                // Runs after that item's command has executed, before the next item is processed.
                if (afterCommandAction != null)
                {
                    afterCommandAction((TItem)item);
                }
            }

            if (beforeFinalCommitAction != null)
            {
                beforeFinalCommitAction();
            }

            commandsService.CommitMultiCommandTransaction(reverseRollbackOrder);
        }

        /// <summary>
        /// Gives subclasses the imported service for their own transactions or commands.
        /// </summary>
        protected ICommandsService CommandsService { get { return commandsService; } }
    }
}
