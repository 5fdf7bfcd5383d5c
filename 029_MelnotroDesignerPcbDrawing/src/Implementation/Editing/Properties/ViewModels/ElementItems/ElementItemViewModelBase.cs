using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems
{
    /// <summary>
    /// Base of the properties panel parts that edit element items of document items (a view's title, a
    /// component of an assembly view). Models are the edited element items, Model the first of them;
    /// edits go to every model as property change commands in one transaction, so they are one undo step.
    /// </summary>
    public abstract class ElementItemViewModelBase<T> : ViewModelBase, IElementItemViewModel, IDisposable
        where T : class, IElementItem
    {
        private IEnumerable<IElementItem> models;

        [Import]
        private ICommandsService commandsService = null;

        protected ElementItemViewModelBase(IDrawingDocumentUI ui, IComponentCompositionService componentCompositionService, PropertiesEditingUiMode uiMode)
        {
            Ui = ui;
            UiMode = uiMode;
            ComponentCompositionService = componentCompositionService;
            componentCompositionService?.SatisfyImportsOnce(this);
        }

        public IDrawingDocumentUI Ui { get; }

        public PropertiesEditingUiMode UiMode { get; }

        protected IComponentCompositionService ComponentCompositionService { get; }

        protected ICommandsService CommandsService => commandsService;

        public IEnumerable<IElementItem> Models
        {
            get => models;
            set
            {
                Subscribe(false);
                models = value?.ToArray();
                Subscribe(true);
                OnModelsChanged();
            }
        }

        /// <summary>
        /// The first edited element item; the panel shows its values.
        /// </summary>
        public T Model => models?.OfType<T>().FirstOrDefault();

        protected virtual void OnModelsChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Sets the property of every given element item to the value, in one transaction.
        /// </summary>
        protected void ExecuteElementItemPropertyChangeCommand(IEnumerable<IElementItem> elementItems, string propertyName, object value)
        {
            if (elementItems == null)
            {
                return;
            }

            CommandsService.DoInMultyCommandTransaction(() =>
            {
                foreach (var elementItem in elementItems.ToArray())
                {
                    CommandsService.Execute(new ObjectPropertyChangeCommand
                    {
                        Object = elementItem,
                        Document = elementItem.GetDrawingDocument(),
                        PropertyName = propertyName,
                        Value = value
                    });
                }
            });
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Sets the property of every model to the value, for a change made outside the panel (a page
        /// group's settings copied to a joining item).
        /// </summary>
        public void ExecuteExternalPropertyChangeCommand(string propertyName, object value)
        {
            ExecuteElementItemPropertyChangeCommand(Models, propertyName, value);
        }

        public virtual void Dispose()
        {
            Subscribe(false);
            models = null;
        }

        private void Subscribe(bool subscribe)
        {
            if (models == null)
            {
                return;
            }

            foreach (var notifying in models.OfType<INotifyPropertyChanged>())
            {
                if (subscribe)
                    notifying.PropertyChanged += Model_PropertyChanged;
                else
                    notifying.PropertyChanged -= Model_PropertyChanged;
            }
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
    }
}
