/*
 * Wraps one property of one entity as a bindable row of an entity editor. The constructor takes
 * the display name, visibility and enabled state from the optional presenter or else from the
 * property metadata, wraps the candidate values as selector items and filters them for the view.
 * Values come in through UpdateFromSource, which reads from the editor, and go back out through
 * OnPropertyValueChanged, which writes to the editor unless a source reload or a filter update is
 * running. Validation errors are not stored here: they are looked up from the editor by property
 * name and passed on when the editor's ErrorsChanged fires.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Wpf;
using Melnotro.Infrastructure.Wpf.Commands;

namespace Melnotro.ActiveManufacturing.Controls
{
    public class EntityEditorItem : ObservableObject, IDataErrorInfo, INotifyDataErrorInfo
    {
        /// <summary>
        /// Provides the visible subset of allSelectorItems as SelectorItems; it is built only after
        /// allSelectorItems has been filled.
        /// </summary>
        private readonly EntityEditorSelectorItemFilter<EntityEditorSelectorItem> itemsFilter;
        /// <summary>
        /// Every candidate value wrapped as a selector item, hidden ones included; each item gets a
        /// PropertyChanged handler when created and loses it when removed.
        /// </summary>
        private readonly List<EntityEditorSelectorItem> allSelectorItems = new List<EntityEditorSelectorItem>();
        /// <summary>
        /// Created on the first UpdateFromSource call, and only when a presenter exists; until then
        /// it stays null.
        /// </summary>
        private List<Melnotro.Infrastructure.Data.Triggers.DataTrigger> triggers;

        public EntityEditorItem(EntityEditor entityEditor, Guid entityId, IPropertyMetadata property, ITypeMetadata type, IAmfUIOptionSetPropertyPresenter propertyPresenter = null)
        {
            EntityEditor = entityEditor;
            EntityId = entityId;
            Property = property;
            Type = type;
            PropertyPresenter = propertyPresenter;

            // Must run before the items are chosen below, because CompatibleEntities is the last
            // fallback source of selector items.
            CollectCompatibleEntities();

            if (PropertyPresenter == null)
            {
                DisplayName = Property.ActualDisplayName;
                IsVisible = true;
                // Without a presenter the row is always visible, and it is editable only if the
                // editor allows it, with true passed as the second argument.
                IsEnabled = EntityEditor.CanEditProperty(Property.PropertyName, true);
            }
            else
            {
                DisplayName = PropertyPresenter.Name;
                Hint = PropertyPresenter.Hint?.ToString();
                IsVisible = PropertyPresenter.IsVisible;
                // With a presenter, both the presenter and the editor must allow editing; the
                // presenter's AllowOverride is passed to the editor check.
                IsEnabled = PropertyPresenter.IsEnabled && EntityEditor.CanEditProperty(Property.PropertyName, PropertyPresenter.AllowOverride);

                //Set Strict unit id
                if (!string.IsNullOrEmpty(PropertyPresenter.StrictUnit))
                {
                    if (Property.Dimension.HasValue)
                    {
                        // Finds the unit whose designator equals the presenter's StrictUnit among
                        // the units of the property's dimension; if none matches, StrictUnitId
                        // stays null.
                        StrictUnitId = DimUnitRepository.UnitsByDimension[Property.Dimension.Value].Where(x => x.Designator == PropertyPresenter.StrictUnit)?.FirstOrDefault()?.Id;
                    }
                }
            }

            // Item sources in order of priority: presenter selector items, presenter simple items,
            // presenter enum type, the property's CLR enum, the property's enum metadata, then
            // references to compatible entities. The first one that applies wins, and if none does
            // there are no selector items.
            IEnumerable<object> items = null;
            if (PropertyPresenter?.SelectorItems != null)
            {
                items = PropertyPresenter.SelectorItems.Select(x => x.Entity);
            }
            else if (PropertyPresenter?.SimpleItems != null)
            {
                items = PropertyPresenter.SimpleItems;
            }
            else
            {
                if (PropertyPresenter?.EnumTypeId != null)
                {
                    var enumTypeMetadata = EntityEditor.TypeProvider.GetEnumTypeMetadata(PropertyPresenter.EnumTypeId.Value);
                    // An unknown presenter enum type id aborts construction instead of leaving the
                    // list empty.
                    if (enumTypeMetadata == null)
                        throw new Exception($"Enum type not found: {PropertyPresenter.EnumTypeId.Value}");
                    items = enumTypeMetadata.DefaultValues;
                }
                else if (Property.PropertyType.IsEnum)
                    items = new EnumItemsSourceExtension(Property.PropertyType).ProvideValue(null) as IEnumerable<Object>;
                else if (Property.EnumType != null)
                    items = Property.EnumType.DefaultValues;
                else if (CompatibleEntities != null)
                    items = CompatibleEntities.Select(x => x.Reference).ToList();
            }

            if (items != null)
            {
                // The three lambdas match a source value to an existing item by comparing it with
                // Data, create a wrapper for an unmatched value, and detach and dispose a removed
                // item.
                allSelectorItems.SynchronizeWith(items, (s, d) => s == d.Data,
                    s =>
                    {
                        EntityEditorSelectorItem item;
                        var uiSelectorItem = s as IAmfUISelectorItem;
                        // The wrapper is chosen by the runtime type of the value: UI selector
                        // item, enum value metadata, enumeration member, or else the raw value.
                        if (uiSelectorItem != null)
                            item = new EntityEditorSelectorItem(uiSelectorItem, EntityEditor.BindingContext, EntityEditor.EntityProvider, EntityEditor.StrongTypeProvider);
                        else
                        {
                            var enumValueMetadata = s as IEnumValueMetadata;
                            if (enumValueMetadata != null)
                                item = new EntityEditorSelectorItem(enumValueMetadata, EntityEditor.EntityProvider, EntityEditor.StrongTypeProvider);
                            else
                            {
                                var enumerationMember = s as EnumItemsSourceExtension.EnumerationMember;
                                if (enumerationMember != null)
                                    item = new EntityEditorSelectorItem(enumerationMember);
                                else
                                    item = new EntityEditorSelectorItem(s);
                            }
                        }
                        // This subscription lets a change to an item's IsVisible re-run the
                        // filter.
                        item.PropertyChanged += SelectorItem_PropertyChanged;
                        return item;
                    },
                    d =>
                    {
                        // The handler is removed before Dispose, so a discarded item cannot start
                        // another filter update.
                        d.PropertyChanged -= SelectorItem_PropertyChanged;
                        d.Dispose();
                    });
            }

            // Without a presenter, or when the presenter has no items filters, filters is null.
            var filters = propertyPresenter?.ItemsFilters?.Select(x => x.Entity).ToList();
            // The last argument passes each item's IsVisible to the filter.
            itemsFilter = new EntityEditorSelectorItemFilter<EntityEditorSelectorItem>(allSelectorItems, filters, EntityEditor.BindingContext, x => x.IsVisible);

            UpdateSelectorItems();

            EntityEditor.ErrorsChanged += (s, e) =>
            {
                // A null property name tells bindings that every property changed, so they
                // re-query the IDataErrorInfo indexer; the event is then passed on to
                // INotifyDataErrorInfo listeners.
                OnPropertyChanged(null);
                OnErrorsChanged(e);
            };

            PreviewKeyDownCommand = new RelayCommand<KeyEventArgs>(PreviewKeyDownExecuted);
        }

        public EntityEditor EntityEditor { get; }
        public Guid EntityId { get; }
        public IPropertyMetadata Property { get; }
        public ITypeMetadata Type { get; }
        public IAmfUIOptionSetPropertyPresenter PropertyPresenter { get; }
        /// <summary>
        /// Without a presenter this falls back to the enum's default value.
        /// </summary>
        public EAmfPropertyEditorKind EditorKind => PropertyPresenter?.EditorKind ?? default(EAmfPropertyEditorKind);
        public string EditorOptions => PropertyPresenter?.EditorOptions;

        public DimUnitId? StrictUnitId { get; }

        public ICommand PreviewKeyDownCommand { get; }

        private bool isVisible;
        public bool IsVisible
        {
            get { return isVisible; }
            private set { Set(ref isVisible, value); }
        }

        private bool isEnabled;
        public bool IsEnabled
        {
            get { return isEnabled; }
            private set { Set(ref isEnabled, value); }
        }

        private string displayName;
        public string DisplayName
        {
            get { return this.displayName; }
            private set { Set(ref displayName, value); }
        }

        private string hint;
        public string Hint
        {
            get { return this.hint; }
            private set { Set(ref hint, value); }
        }

        private object propertyValue;
        public object PropertyValue
        {
            get { return this.propertyValue; }
            // SetAndNotify receives OnPropertyValueChanged as its changed action; that method
            // writes the value back to the editor.
            set { SetAndNotify(ref propertyValue, value, changedAction: OnPropertyValueChanged); }
        }

        public string PropertyTextValue
        {
            get { return PropertyValue?.ToString(); }
            // The text, bool and dimension setters all convert through PropertyValueConverter
            // using the property metadata, then assign PropertyValue, so they share its
            // write-back.
            set { PropertyValue = PropertyValueConverter.Convert(value, Property); }
        }

        public bool PropertyBoolValue
        {
            // Null and any value that is not a bool read as false.
            get { return PropertyValue is bool && (bool)PropertyValue; }
            set { PropertyValue = PropertyValueConverter.Convert(value, Property); }
        }

        public DimValue? PropertyDimValue
        {
            get
            {
                var dimValue = PropertyValue as IDimValue;
                // Gives null when the value is not an IDimValue; otherwise builds a new DimValue
                // from it.
                return dimValue == null ? null : new DimValue(dimValue);
            }
            set { PropertyValue = PropertyValueConverter.Convert(value, Property); }
        }

        public Dimension? Dimension => Property.Dimension;

        /// <summary>
        /// A strict unit on the property metadata takes precedence over the one resolved from the
        /// presenter.
        /// </summary>
        public DimUnitId? ActualStrictUnit => Property.StrictUnitId ?? StrictUnitId;

        private IEntity entityPropertyValue;
        public IEntity EntityPropertyValue
        {
            get { return this.entityPropertyValue; }
            set { Set(ref entityPropertyValue, value); }
        }

        private bool isEnabledOptionSet;
        public bool IsEnabledOptionSet
        {
            get { return isEnabledOptionSet; }
            set { Set(ref isEnabledOptionSet, value); }
        }

        private bool isOptionSet;
        public bool IsOptionSet
        {
            get { return isOptionSet; }
            private set { Set(ref isOptionSet, value); }
        }

        private bool isExpandableOptionSet;
        public bool IsExpandableOptionSet
        {
            get { return isExpandableOptionSet; }
            private set { Set(ref isExpandableOptionSet, value); }
        }

        private bool isActivableOptionSet;
        public bool IsActivableOptionSet
        {
            get { return isActivableOptionSet; }
            private set { Set(ref isActivableOptionSet, value); }
        }

        /// <summary>
        /// With 4 or more compatible entities the row is a multi option set; with 2 or 3 it is a
        /// short one.
        /// </summary>
        protected const int ShortMultiOptionThreshold = 3;

        private IEnumerable<IEntity> compatibleEntities;
        public IEnumerable<IEntity> CompatibleEntities
        {
            get { return compatibleEntities; }
            private set { Set(ref compatibleEntities, value); }
        }

        private bool isMultiOptionSet;
        public bool IsMultiOptionSet
        {
            get { return isMultiOptionSet; }
            private set { Set(ref isMultiOptionSet, value); }
        }

        private bool isShortMultiOptionSet;
        public bool IsShortMultiOptionSet
        {
            get { return isShortMultiOptionSet; }
            private set { Set(ref isShortMultiOptionSet, value); }
        }

        /// <summary>
        /// Binds to the filtered view, not to allSelectorItems.
        /// </summary>
        public Melnotro.Infrastructure.Collections.ObservableList<EntityEditorSelectorItem> SelectorItems => itemsFilter.FilteredSource;

        private void CollectCompatibleEntities()
        {
            // Only single-valued properties of an extensible type get candidates, and only when an
            // entity provider exists.
            if (Property.ExtensibleTypeId != null && !Property.IsCollection && EntityEditor.EntityProvider != null)
            {
                List<string> orderedDisplayNames = null;
                // When the enum metadata holds entity references, their entities' display names
                // set a preferred order.
                if (Property.EnumType != null && typeof(EntityReference).IsAssignableFrom(Property.EnumType.ValueType))
                {
                    // References that resolve to no entity are dropped from the ordering list.
                    orderedDisplayNames = Property.EnumType.DefaultValues.Select(x => EntityEditor.EntityProvider.GetEntity(((EntityReference)x.Value).Id)).Where(x => x != null).Select(x => x.DisplayName).ToList();
                }

                // With the list ["B","A"]: B gives 0, A gives 1, any other name gives
                // int.MaxValue, so unlisted entities go last. Without a list every entity gives 0,
                // and the order comes from DefaultOrdering and then DisplayName.
                Func<IEntity, int> getOrdering = entity =>
                {
                    if (orderedDisplayNames == null)
                        return 0;

                    var index = orderedDisplayNames.IndexOf(entity.DisplayName);
                    return index < 0 ? int.MaxValue : index;
                };

                // When CompatibleEntitiesSourceName is empty, entities from every source are kept;
                // otherwise only entities with that exact source are kept.
                CompatibleEntities = EntityEditor.EntityProvider.GetEntitiesOfType(Property.ExtensibleTypeId.Value)
                    .Where(x => string.IsNullOrEmpty(EntityEditor.CompatibleEntitiesSourceName) || x.Source == EntityEditor.CompatibleEntitiesSourceName)
                    .OrderBy(x => getOrdering(x))
                    .ThenBy(x => x.Type.DefaultOrdering)
                    .ThenBy(x => x.DisplayName)
                    .ToList();

                // Example: 5 entities make a multi option set; 2 or 3 make a short one; 0 or 1
                // make neither.
                IsMultiOptionSet = CompatibleEntities.Count() > ShortMultiOptionThreshold;
                IsShortMultiOptionSet = CompatibleEntities.Count() > 1 && !IsMultiOptionSet;
            }
            else
            {
                CompatibleEntities = null;
                IsMultiOptionSet = false;
                IsShortMultiOptionSet = false;
            }
        }

        /// <summary>
        /// Refreshes the text binding, resolves an entity reference into EntityPropertyValue, then
        /// writes the value to the editor when no reload is running.
        /// </summary>
        public async void OnPropertyValueChanged()
        {
            OnPropertyChanged(nameof(PropertyTextValue));

            var entityReference = PropertyValue as EntityReference;
            if (entityReference != null)
            {
                var entity = EntityEditor.EntityProvider?.GetEntity(entityReference.Id);
                // EntityBase instances are used directly, and other entities are converted through
                // StrongTypeProvider. A value that is not an EntityReference leaves
                // EntityPropertyValue unchanged.
                if (entity is EntityBase)
                    EntityPropertyValue = (EntityBase)entity;
                else if (entity != null)
                    EntityPropertyValue = EntityEditor.StrongTypeProvider.GetEntity(entity);
            }

            // The write-back is skipped during filter updates and source reloads, so values read
            // from the editor are not sent straight back to it.
            if (!itemsFilter.IsUpdatingItems && !isUpdatingFromSource)
                await EntityEditor.SetPropertyValue(Property.PropertyName, PropertyValue);
        }

        private bool isUpdatingFromSource;
        public void UpdateFromSource()
        {
            // The flag is reset in finally, so an exception during the reload cannot leave
            // write-back turned off.
            isUpdatingFromSource = true;
            try
            {
                PropertyValue = EntityEditor.GetPropertyValue(Property.PropertyName);

                // Triggers are created once, after the first read, so they are set up when
                // PropertyValue already holds the editor's value.
                if (triggers == null && PropertyPresenter != null)
                    triggers = TriggerHelper.CreateDataTriggers(this, PropertyPresenter, EntityEditor.BindingContext);

                // The value is read again after trigger setup, so PropertyValue matches what the
                // editor holds at that point.
                PropertyValue = EntityEditor.GetPropertyValue(Property.PropertyName);
            }
            finally
            {
                isUpdatingFromSource = false;
            }
        }

        private void UpdateSelectorItems()
        {
            itemsFilter.UpdateItems();
        }

        private void SelectorItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(EntityEditorSelectorItem.IsVisible))
                UpdateSelectorItems();
        }

        private void PreviewKeyDownExecuted(KeyEventArgs e)
        {
            // Escape discards the user's edit by reloading from the editor, then raises
            // PropertyValue explicitly so bound editors read the value again.
            if (e.Key == Key.Escape)
            {
                UpdateFromSource();
                OnPropertyChanged(nameof(PropertyValue));
            }
        }

        #region IDataErrorInfo Members

        public bool IsValid => string.IsNullOrEmpty(ErrorMessage);

        /// <summary>
        /// The error is looked up under the indexer form of the property name; all four value
        /// properties share this key.
        /// </summary>
        public string ErrorMessage => EntityEditor.GetError(Property.PropertyName.GetIndexerPropertyName());

        string IDataErrorInfo.this[string columnName]
        {
            get 
            {
                // A null or empty column name asks for the error of the whole row.
                if (string.IsNullOrEmpty(columnName))
                    return ErrorMessage;

                switch (columnName)
                {
                case nameof(PropertyValue):
                case nameof(PropertyTextValue):
                case nameof(PropertyBoolValue):
                case nameof(PropertyDimValue):
                    return EntityEditor.GetError(Property.PropertyName.GetIndexerPropertyName());

                default:
                    return null;
                }               
            }
        }

        /// <summary>
        /// The object-level error is always null; errors come only through the indexer.
        /// </summary>
        string IDataErrorInfo.Error => null;

        #endregion

        #region INotifyDataErrorInfo Members

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        bool INotifyDataErrorInfo.HasErrors => !IsValid;

        IEnumerable INotifyDataErrorInfo.GetErrors(string propertyName)
        {
            // Returns a one-element array holding the indexer's message, or null when that message
            // is empty.
            var error = ((IDataErrorInfo)this)[propertyName];
            if (!string.IsNullOrEmpty(error))
                return new[] { error };
            else
                return null;
        }

        #endregion

        protected void OnErrorsChanged(DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(this, e);
        }
    }
}
