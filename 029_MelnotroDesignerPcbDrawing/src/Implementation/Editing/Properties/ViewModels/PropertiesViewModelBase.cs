using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Base of the properties panel view models of one item type. Items are the selected items
    /// (Model the first of them); a property of an item changing is reported as PropertyValuesChanged
    /// and as a change of the view model property of the same name. Edits go to every item as
    /// property change commands in one transaction, so they are one undo step.
    /// </summary>
    public class PropertiesViewModelBase<T> : IPropertiesViewModel, INotifyPropertyChanged, IDisposable
        where T : DrawingDocumentItem
    {
        private IEnumerable<T> items = Enumerable.Empty<T>();
        private DrawingDocument subscribedDocument;

        [Import]
        private ICommandsService commandsService = null;

        [Import]
        private IPropertiesEditingService propertiesEditingService = null;

        [Import(AllowDefault = true)]
        private IBoardDataRetrievalUiService boardDataRetrievalUiService = null;

        [Import(AllowDefault = true)]
        private IBoardDataRetrievalService boardDataRetrievalService = null;

        [Import(AllowDefault = true)]
        private IBoardDiscoveryService boardDiscoveryService = null;

        public PropertiesViewModelBase()
        {
        }

        public PropertiesViewModelBase(IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
        {
            ComponentCompositionService = componentCompositionService;
            componentCompositionService?.SatisfyImportsOnce(this);
            UnitConversionsProvider = unitsConversionsProvider;
            Ui = ui;
            UiMode = uiMode;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangedEventHandler PropertyValuesChanged;

        public IDrawingDocumentUI Ui { get; }
        public PropertiesEditingUiMode UiMode { get; }
        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; }
        public IComponentCompositionService ComponentCompositionService { get; }
        protected ICommandsService CommandsService => commandsService;

        /// <summary>
        /// Board data lookups of the panels (visible components of a variant, ...); null before composition.
        /// </summary>
        protected IBoardDataRetrievalService BoardDataRetrievalService => boardDataRetrievalService;

        /// <summary>
        /// Board data fetched for the edited document through its UI (projections, layer geometry).
        /// </summary>
        protected IBoardDataRetrievalUiService BoardDataRetrievalUiService => boardDataRetrievalUiService;

        /// <summary>
        /// Finds the project and source documents of the edited document.
        /// </summary>
        protected IBoardDiscoveryService BoardDiscoveryService => boardDiscoveryService;

        public virtual string ItemTypeName => DisplayName;

        /// <summary>
        /// The name of the edited item kind; the panel header shows it.
        /// </summary>
        public virtual string DisplayName => typeof(T).Name;

        /// <summary>
        /// The panel hands over the whole selection; only the items of this view model's kind are kept.
        /// </summary>
        IEnumerable<DrawingDocumentItem> IPropertiesViewModel.Items
        {
            get => Items;
            set => Items = value?.OfType<T>();
        }

        public IEnumerable<T> Items
        {
            get => items;
            set
            {
                OnItemsChanging();

                foreach (var item in items)
                {
                    item.PropertyChanged -= Item_PropertyChanged;
                }

                SubscribeDocument(null);
                items = value?.ToArray() ?? Enumerable.Empty<T>();
                SubscribeDocument(Model?.Document);

                foreach (var item in items)
                {
                    item.PropertyChanged += Item_PropertyChanged;
                }

                OnItemsChanged();
            }
        }

        /// <summary>
        /// The first selected item; the panel shows its values.
        /// </summary>
        public T Model => items.OfType<T>().FirstOrDefault();

        public DrawingDocument Document => Model?.Document ?? Ui?.Document;

        /// <summary>
        /// The WinForms pages' handlers of a change of the edited items' document options or document
        /// properties.
        /// </summary>
        public Action<DrawingDocument, PropertyChangedEventArgs> ActionByDocumentOptionsChanged { get; set; }

        public Action<DrawingDocument, PropertyChangedEventArgs> ActionByDocumentPropertyChanged { get; set; }

        /// <summary>
        /// The line style presets of the edited items' document; null without one.
        /// </summary>
        public LineStyleSettings DocumentLineStyleSettings => Document?.DocumentOptions?.LineStyleSettings;

        /// <summary>
        /// The document of the edited item; null without one.
        /// </summary>
        protected DrawingDocument CurrentItemDocument => Model?.Document;

        /// <summary>
        /// True when the panel edits placed items (not the defaults of a kind of item).
        /// </summary>
        public bool IsObjectProperties => UiMode == PropertiesEditingUiMode.ObjectProperties;

        public virtual void ReceiveDxpNotification(DXP.INotification notification)
        {
        }

        public virtual void SetFocus()
        {
        }

        /// <summary>
        /// Sets the property on every item to the same value.
        /// </summary>
        public virtual void ExecutePropertyChangeCommand(string propertyName, object propertyValue)
        {
            ExecutePropertyChangeCommand<DrawingDocumentItem>(propertyName, x => propertyValue);
        }

        protected void ExecutePropertyChangeCommand(string propertyName, Func<T, object> propertyValueFunc, Action<T> beforeCommandAction = null,
            Action beforeFinalCommitAction = null, bool reverseRollbackOrder = false)
        {
            ExecutePropertyChangeCommand<T>(propertyName, propertyValueFunc, beforeCommandAction, beforeFinalCommitAction, reverseRollbackOrder);
        }

        protected void ExecutePropertyChangeCommand<TValue>(Expression<Func<T, TValue>> property, object propertyValue)
        {
            ExecutePropertyChangeCommand(PropertyUtility.GetPropertyName(property), propertyValue);
        }

        /// <summary>
        /// Sets the property on each of the given items (which need not be selected) to the value computed
        /// for it, within the caller's transaction.
        /// </summary>
        protected void ExecuteItemsPropertyChangeCommand<TItem>(IEnumerable<TItem> targetItems, string propertyName, Func<TItem, object> propertyValueFunc,
            Action<TItem> beforeCommandAction = null, Action beforeFinalCommitAction = null)
            where TItem : DrawingDocumentItem
        {
            foreach (var item in targetItems.ToArray())
            {
                beforeCommandAction?.Invoke(item);
                commandsService.Execute(propertiesEditingService.GetPropertiesChangeCommandForDrawingItem(item, propertyName, propertyValueFunc(item)));
            }

            beforeFinalCommitAction?.Invoke();
        }

        /// <summary>
        /// Runs a command made for each edited item (then the follow-up for that item), all in one
        /// transaction.
        /// </summary>
        protected void ExecuteCommandForAllItems(Func<T, ICommand> createCommand, Action<T> afterCommandAction = null)
        {
            commandsService.BeginMultiCommandTransaction();
            foreach (var item in items.OfType<T>().ToArray())
            {
                commandsService.Execute(createCommand(item));
                afterCommandAction?.Invoke(item);
            }

            commandsService.CommitMultiCommandTransaction();
        }

        /// <summary>
        /// The edited items collect their property changes until EndItemsUpdate.
        /// </summary>
        protected void BeginItemsUpdate()
        {
            foreach (var item in items)
            {
                item.BeginUpdate();
            }
        }

        protected void EndItemsUpdate(bool notifyChanges = true)
        {
            foreach (var item in items)
            {
                item.EndUpdate(notifyChanges);
            }
        }

        /// <summary>
        /// Fetches again the board data the edited items show (after a change of what they show: side,
        /// variant, component, parts).
        /// </summary>
        protected void RetrieveActualInformation()
        {
            if (Ui == null || boardDataRetrievalUiService == null)
            {
                return;
            }

            foreach (var item in items.OfType<BoardDataDocumentItem>().ToArray())
            {
                var boardName = item.BoardReference?.SourceBoardName ?? item.Document?.SourceDocumentName;
                boardDataRetrievalUiService.RetrieveBoardInformationForItem(Ui, boardName, item);
            }
        }

        /// <summary>
        /// Sets the property on every item to the value computed for it, all in one transaction.
        /// </summary>
        protected void ExecutePropertyChangeCommand<TItem>(string propertyName, Func<TItem, object> propertyValueFunc, Action<TItem> beforeCommandAction = null,
            Action beforeFinalCommitAction = null, bool reverseRollbackOrder = false)
            where TItem : DrawingDocumentItem
        {
            commandsService.BeginMultiCommandTransaction();

            foreach (var item in items.OfType<TItem>().ToArray())
            {
                beforeCommandAction?.Invoke(item);
                commandsService.Execute(propertiesEditingService.GetPropertiesChangeCommandForDrawingItem(item, propertyName, propertyValueFunc(item)));
            }

            beforeFinalCommitAction?.Invoke();

            commandsService.CommitMultiCommandTransaction(reverseRollbackOrder);
        }

        /// <summary>
        /// Called before the selected items are replaced, while Items still holds the old ones.
        /// </summary>
        protected virtual void OnItemsChanging()
        {
        }

        /// <summary>
        /// A property of the edited items' document changed (measurement system, options, ...).
        /// </summary>
        protected virtual void OnDocumentPropertyChanged(string propertyName)
        {
        }

        protected virtual void OnItemsChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        protected virtual void OnPropertyValuesChanged(PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
            PropertyValuesChanged?.Invoke(this, e);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyValuesChanged(e);
        }

        private void SubscribeDocument(DrawingDocument document)
        {
            if (subscribedDocument != null)
            {
                subscribedDocument.PropertyChanged -= Document_PropertyChanged;
                subscribedDocument.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
            }

            subscribedDocument = document;
            if (subscribedDocument != null)
            {
                subscribedDocument.PropertyChanged += Document_PropertyChanged;
                subscribedDocument.DocumentOptionsChanged += Document_DocumentOptionsChanged;
            }
        }

        private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnDocumentPropertyChanged(e.PropertyName);
            ActionByDocumentPropertyChanged?.Invoke((DrawingDocument)sender, e);
        }

        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            ActionByDocumentOptionsChanged?.Invoke((DrawingDocument)sender, e);
        }

        public virtual void Dispose()
        {
            foreach (var item in items)
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }

            items = Enumerable.Empty<T>();
            SubscribeDocument(null);
        }
    }
}
