/*
 * Shows and edits the properties of one entity as EntityEditorItem objects, built with injected
 * providers and an IEntityEditor. A change to EntityId reloads from source, while a change to the
 * binding context, a provider or the editor goes through the base control's environment handling.
 * UpdateFromSourceCoreAsync resolves SourceEntity, decides which property metadata to show, and
 * synchronizes allEditorItems with that list. Items exposes only the visible subset and is rebuilt
 * whenever an item's IsVisible changes. Reads, writes and validation all go through Editor, keyed
 * by SourceEntity.Id, and an EntityChangedMessage for that id triggers a reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.Core.SystemKernel;
using Melnotro.ActiveManufacturing.Desktop.App.Logic;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using static Melnotro.Data.XLibraries.DataSource.Extensions;
using Melnotro.Data.XLibraries.DataSource.Messages;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions.Patterns;
using Melnotro.Infrastructure.Logging;
using Melnotro.Infrastructure.Messenger;
using Melnotro.Infrastructure.Mvvm;
using Melnotro.Infrastructure.Services;
using Melnotro.Infrastructure.Threading.Tasks;
using Melnotro.Infrastructure.Validation;
using Melnotro.Infrastructure.Validation.Extensions;
using Melnotro.Infrastructure.Wpf.Controls;

namespace Melnotro.ActiveManufacturing.Controls
{
    public class EntityEditor : DIControlAsync
    {
        /// <summary>
        /// Each of these five properties routes its changes through OnEnvironmentChanged rather
        /// than reloading directly.
        /// </summary>
        public static readonly DependencyProperty BindingContextProperty = DependencyProperty.Register("BindingContext", typeof(object), typeof(EntityEditor), new PropertyMetadata(null, OnEnvironmentChanged));
        public static readonly DependencyProperty TypeProviderProperty = DependencyProperty.Register("TypeProvider", typeof(ITypeMetadataProvider), typeof(EntityEditor), new PropertyMetadata(null, OnEnvironmentChanged));
        public static readonly DependencyProperty EntityProviderProperty = DependencyProperty.Register("EntityProvider", typeof(IEntityProvider), typeof(EntityEditor), new PropertyMetadata(null, OnEnvironmentChanged));
        public static readonly DependencyProperty StrongTypeProviderProperty = DependencyProperty.Register("StrongTypeProvider", typeof(IStrongTypeProvider), typeof(EntityEditor), new PropertyMetadata(null, OnEnvironmentChanged));
        public static readonly DependencyProperty EditorProperty = DependencyProperty.Register("Editor", typeof(IEntityEditor), typeof(EntityEditor), new PropertyMetadata(null, OnEnvironmentChanged));

        /// <summary>
        /// Defaults to Guid.Empty, and each change calls UpdateFromSource, which loads the entity
        /// again through EntityProvider.
        /// </summary>
        public static readonly DependencyProperty EntityIdProperty = DependencyProperty.Register("EntityId", typeof(Guid), typeof(EntityEditor), new PropertyMetadata(Guid.Empty, OnEntityIdChanged));
        public static readonly DependencyProperty ItemTemplateSelectorProperty = DependencyProperty.Register("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(EntityEditor), new PropertyMetadata(null));
        public static readonly DependencyProperty ValueTemplateSelectorProperty = DependencyProperty.Register("ValueTemplateSelector", typeof(DataTemplateSelector), typeof(EntityEditor), new PropertyMetadata(null));
        public static readonly DependencyProperty EntityDisplayTemplateSelectorProperty = DependencyProperty.Register("EntityDisplayTemplateSelector", typeof(DataTemplateSelector), typeof(EntityEditor), new PropertyMetadata(null));
        /// <summary>
        /// CheckDependenciesSatisfiedCore requires this provider, yet it has no change callback, so
        /// setting it does not reload the items by itself.
        /// </summary>
        public static readonly DependencyProperty EntityPropertiesProviderProperty = DependencyProperty.Register("EntityPropertiesProvider", typeof(IEntityEditorPropertiesProvider), typeof(EntityEditor), new PropertyMetadata(null));
        public static readonly DependencyProperty CompatibleEntitiesSourceNameProperty = DependencyProperty.Register("CompatibleEntitiesSourceName", typeof(string), typeof(EntityEditor), new PropertyMetadata(null));
        /// <summary>
        /// The key stays private, so only this class can set Items; it does so once, in the
        /// constructor.
        /// </summary>
        private static readonly DependencyPropertyKey itemsPropertyKey = DependencyProperty.RegisterReadOnly("Items", typeof(IEnumerable<EntityEditorItem>), typeof(EntityEditor), new PropertyMetadata(null));
        public static readonly DependencyProperty ItemsProperty = itemsPropertyKey.DependencyProperty;
        private static readonly DependencyPropertyKey hasVisibleItemsPropertyKey = DependencyProperty.RegisterReadOnly("HasVisibleItems", typeof(bool), typeof(EntityEditor), new PropertyMetadata(false));
        public static readonly DependencyProperty HasVisibleItemsProperty = hasVisibleItemsPropertyKey.DependencyProperty;

        /// <summary>
        /// Holds one item for every property chosen for the current entity, visible or not; Items
        /// shows only the visible ones.
        /// </summary>
        private readonly List<EntityEditorItem> allEditorItems = new List<EntityEditorItem>();

        public object BindingContext { get => GetValue(BindingContextProperty); set => SetValue(BindingContextProperty, value); }

        [DependencyInjection]
        public ITypeMetadataProvider TypeProvider { get => (ITypeMetadataProvider)GetValue(TypeProviderProperty); set => SetValue(TypeProviderProperty, value); }
        [DependencyInjection]
        public IEntityProvider EntityProvider { get => (IEntityProvider)GetValue(EntityProviderProperty); set => SetValue(EntityProviderProperty, value); }
        [DependencyInjection]
        public IStrongTypeProvider StrongTypeProvider { get => (IStrongTypeProvider)GetValue(StrongTypeProviderProperty); set => SetValue(StrongTypeProviderProperty, value); }
        [DependencyInjection]
        public IEntityEditor Editor { get => (IEntityEditor)GetValue(EditorProperty); set => SetValue(EditorProperty, value); }

        public Guid EntityId { get => (Guid)GetValue(EntityIdProperty); set => SetValue(EntityIdProperty, value); }
        public DataTemplateSelector ItemTemplateSelector { get => (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); set => SetValue(ItemTemplateSelectorProperty, value); }
        public DataTemplateSelector ValueTemplateSelector { get => (DataTemplateSelector)GetValue(ValueTemplateSelectorProperty); set => SetValue(ValueTemplateSelectorProperty, value); }
        public DataTemplateSelector EntityDisplayTemplateSelector { get => (DataTemplateSelector)GetValue(EntityDisplayTemplateSelectorProperty); set => SetValue(EntityDisplayTemplateSelectorProperty, value); }
        public IEntityEditorPropertiesProvider EntityPropertiesProvider { get => (IEntityEditorPropertiesProvider)GetValue(EntityPropertiesProviderProperty); set => SetValue(EntityPropertiesProviderProperty, value); }
        public string CompatibleEntitiesSourceName { get => (string)GetValue(CompatibleEntitiesSourceNameProperty); set => SetValue(CompatibleEntitiesSourceNameProperty, value); }

        /// <summary>
        /// This single instance backs Items, and UpdateVisibleItems updates it in place, so bound
        /// views keep the same source object.
        /// </summary>
        private ObservableCollection<EntityEditorItem> ItemsCollection { get; } = new ObservableCollection<EntityEditorItem>();

        public IEnumerable<EntityEditorItem> Items { get => (IEnumerable<EntityEditorItem>)GetValue(ItemsProperty); private set => SetValue(itemsPropertyKey, value); }

        public bool HasVisibleItems { get => (bool)GetValue(HasVisibleItemsProperty); private set => SetValue(hasVisibleItemsPropertyKey, value); }

        static EntityEditor()
        {
            // Lets the theme supply this control's default style, keyed by the EntityEditor type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EntityEditor), new FrameworkPropertyMetadata(typeof(EntityEditor)));
        }

        public EntityEditor()
        {
            // Turns automatic validation off; this control calls Validate itself after each load
            // and after each property write.
            ValidationManager.AutoValidationEnabled = false;
            Items = ItemsCollection;
        }

        private static void OnEnvironmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntityEditor)d).OnEnvironmentChanged();
        }

        private static void OnEntityIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntityEditor)d).UpdateFromSource();
        }

        /// <summary>
        /// The entity actually being edited. In presenter mode it can be a different object from
        /// the one EntityId names, and it is null when nothing resolves.
        /// </summary>
        private IEntity SourceEntity { get; set; }

        public bool CanEditProperty(string propertyName, bool allowOverrideDesignData = true)
        {
            // Returns false when Editor is null. It falls back to EntityId before an entity has
            // been loaded.
            return Editor?.CanEditProperty(SourceEntity?.Id ?? EntityId, propertyName, allowOverrideDesignData) ?? false;
        }

        public object GetPropertyValue(string propertyName)
        {
            // Requires both Editor and SourceEntity to be set; unlike CanEditProperty, it has no
            // null fallback.
            return Editor.GetProperty(SourceEntity.Id, propertyName);
        }

        public async Task SetPropertyValue(string propertyName, object value)
        {
            // Runs the write inside UpdateSourceAsync under a label that names the property.
            // Validate runs only after the write completes, so it sees the new value.
            await UpdateSourceAsync($"Update property {propertyName}", async () =>
            {
                await Editor.SetProperty(SourceEntity.Id, propertyName, value);
            });

            Validate();
        }

        protected override bool CheckDependenciesSatisfiedCore()
        {
            // Editor and StrongTypeProvider are not part of this check, so the control can count
            // as ready while either is still null.
            return base.CheckDependenciesSatisfiedCore() && (TypeProvider != null) && (EntityProvider != null) && EntityPropertiesProvider != null;
        }

        protected override void SubscribeMessenger()
        {
            // Uses the same handler as UnsubscribeMessenger, so the unregister call matches this
            // registration.
            Messenger.Register<EntityChangedMessage>(this, OnEntityChangedMessage);
        }

        protected override void UnsubscribeMessenger()
        {
            Messenger.Unregister<EntityChangedMessage>(this, OnEntityChangedMessage);
        }

        protected override IValidationResult ExternalValidateCore()
        {
            // Validation results come from Editor for the loaded entity, so both must be set
            // whenever validation runs.
            return Editor.GetEntityValidationResult(SourceEntity.Id);
        }

        private async void OnEntityChangedMessage(EntityChangedMessage message)
        {
            // Only changes to the loaded entity trigger a reload. When SourceEntity is null the
            // comparison is false, so no reload happens.
            if (message.EntityId == SourceEntity?.Id)
            {
                await UpdateFromSourceAsync();
            }
        }

        protected override Task UpdateFromSourceCoreAsync()
        {
            // Starts from the entity that EntityId names. The presenter branch below may replace
            // it with the object its binding points to.
            SourceEntity = EntityProvider.GetEntity(EntityId);

            // When the loaded entity is a presenter, the editor shows the single property its
            // binding targets on another object instead of the entity's own property list.
            var presenter = SourceEntity as IAmfUIOptionSetPropertyPresenter;
            IEnumerable<IPropertyMetadata> properties = null;

            if (presenter != null)
            {
                var info = new BindingInfo
                {
                    BindingContext = BindingContext,
                    Binding = presenter.Binding
                };
                // The resolved info supplies both the context object and the binding path that are
                // split below.
                info = BindingContextHelper.ResolveBindingInfo(info);

                // For example, the binding "Order.Properties[Color]" splits into "Order" and
                // "Properties[Color]". The last part is "Properties[Color]" and the parent path is
                // "Order".
                var splitArr = info.Binding.Split('.');
                var lastBindingPart = splitArr.Last();
                var parentPath = string.Join(".", splitArr.Take(splitArr.Length - 1));

                try
                {
                    // If resolving the parent path throws, or its value is not an IEntity,
                    // SourceEntity becomes null and the items are cleared below.
                    SourceEntity = info.BindingContext.GetPropertyPathValue(parentPath) as IEntity;
                }
                catch
                {
                    SourceEntity = null;
                }

                if (SourceEntity != null)
                {
                    // Only a named indexer on a collection called "Properties" is unwrapped, so
                    // "Properties[Color]" looks up "Color". Any other last part is looked up as it
                    // stands in the default properties.
                    if (CollectionHelper.PropertyIsNamedIndexer(lastBindingPart, out var collectionName, out var itemName) && collectionName == "Properties")
                    {
                        var prop = SourceEntity.Type.DefaultProperties.Dictionary.GetOrDefault(itemName, null);
                        if (prop != null)
                        {
                            // Presenter mode shows at most one property. If the name is not found,
                            // properties stays null.
                            properties = new IPropertyMetadata[] { prop };
                        }
                    }
                    else
                    {
                        var prop = SourceEntity.Type.DefaultProperties.Dictionary.GetOrDefault(lastBindingPart, null);
                        if (prop != null)
                        {
                            properties = new IPropertyMetadata[] { prop };
                        }
                    }
                }
            }
            else
            {
                // Without a presenter, the provider decides the property list for the loaded
                // entity.
                properties = EntityPropertiesProvider.GetProperties(SourceEntity);
            }

            // Set even when null, so validation never targets an entity from an earlier load.
            ValidationManager.ExternalValidationTarget = SourceEntity;

            if (SourceEntity != null)
            {
                // Items match only on the same metadata and the same entity id, so switching
                // entities recreates items even for identical properties. New items subscribe to
                // PropertyChanged, dropped items unsubscribe, and kept items refresh from source.
                allEditorItems.SynchronizeWith(properties,
                    (src, dst) => (src == dst.Property) && (SourceEntity.Id == dst.EntityId),
                    src =>
                    {
                        var result = new EntityEditorItem(this, SourceEntity.Id, src, SourceEntity.Type, presenter);
                        result.PropertyChanged += EditorItem_PropertyChanged;
                        return result;
                    },
                    dst => { dst.PropertyChanged -= EditorItem_PropertyChanged; },
                    (src, dst) => { dst.UpdateFromSource(); });
                // Runs after the items are in sync, so validation results apply to the current
                // set.
                Validate();
            }
            else
            {
                // With no entity, every item is dropped and Items becomes empty.
                allEditorItems.Clear();
            }

            UpdateVisibleItems();

            // All the work above is synchronous, so an already completed task is returned.
            return TasksConstants.CompletedTask;
        }

        private void EditorItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only visibility changes alter the Items subset; other property changes are ignored
            // here.
            if (e.PropertyName == nameof(EntityEditorItem.IsVisible))
            {
                UpdateVisibleItems();
            }
        }

        private void UpdateVisibleItems()
        {
            // Keeps the order of allEditorItems. HasVisibleItems is derived after the sync, so it
            // always matches the new count.
            ItemsCollection.SynchronizeWith(allEditorItems.Where(x => x.IsVisible));
            HasVisibleItems = ItemsCollection.Count > 0;
        }
    }
}
