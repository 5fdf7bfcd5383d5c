/*
 * Wraps one option of an entity editor's selector. It can be built from a UI selector definition,
 * enum value metadata, an enum member or a bare value, and it exposes the option's value, display
 * text, hint, visibility, enabled state and color as observable properties. The two metadata-based
 * constructors swap an entity reference for its strongly typed reference, then look for a color on
 * the entity and, failing that, on its "Material" entity. Only the selector-definition constructor
 * creates data triggers bound to the item and its binding context, and Dispose clears and disposes
 * that trigger list.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Data.Triggers;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Wpf;

namespace Melnotro.ActiveManufacturing.Controls
{
    public class EntityEditorSelectorItem : ObservableObject, IDisposable
    {
        #region Private Fields

        private readonly List<DataTrigger> triggers;
        private string displayName;
        private bool isVisible = true;
        private bool isEnabled = true;
        private string hint;
        private Color8? color;

        #endregion

        #region Constructor

        /// <summary>
        /// Copies all of the definition's values first, because TryGetColor keeps a color the
        /// definition already supplies. The triggers are created last, once every property holds
        /// its initial value.
        /// </summary>
        public EntityEditorSelectorItem(IAmfUISelectorItem amfUISelectorItem, object bindingContext, IEntityProvider entityProvider, IStrongTypeProvider strongTypeProvider)
        {
            Data = amfUISelectorItem;
            BindingContext = bindingContext;
            Value = amfUISelectorItem.Value;
            DisplayName = amfUISelectorItem.Name;
            Hint = amfUISelectorItem.Hint;
            IsVisible = amfUISelectorItem.IsVisible;
            IsEnabled = amfUISelectorItem.IsEnabled;
            Color = amfUISelectorItem.Color;

            // The reference must be made typed before the color lookup, so that TryGetColor reads
            // the replaced Value.
            EnsureTypedEntityReference(entityProvider, strongTypeProvider);
            TryGetColor(entityProvider);
            triggers = TriggerHelper.CreateDataTriggers(this, amfUISelectorItem, bindingContext);
        }

        public EntityEditorSelectorItem(IEnumValueMetadata enumValueMetadata, IEntityProvider entityProvider, IStrongTypeProvider strongTypeProvider)
        {
            Data = enumValueMetadata;
            Value = enumValueMetadata.Value;
            DisplayName = enumValueMetadata.DisplayName;
            Hint = enumValueMetadata.Description;
            EnsureTypedEntityReference(entityProvider, strongTypeProvider);
            TryGetColor(entityProvider);
        }

        public EntityEditorSelectorItem(EnumItemsSourceExtension.EnumerationMember enumMember)
        {
            Data = enumMember;
            Value = enumMember.Value;
            DisplayName = enumMember.DisplayName;
        }

        /// <summary>
        /// A null value gives a null DisplayName, so ToString also returns null for this item.
        /// </summary>
        public EntityEditorSelectorItem(object value)
        {
            Data = value;
            Value = value;
            DisplayName = value?.ToString();
        }

        /// <summary>
        /// An EntityReference Value is replaced by the reference of the strongly typed entity with
        /// the same id. If the provider finds no entity, the untyped reference stays. Values that
        /// are not EntityReference are left unchanged.
        /// </summary>
        private void EnsureTypedEntityReference(IEntityProvider entityProvider, IStrongTypeProvider strongTypeProvider)
        {
            var entityReference = Value as EntityReference;
            if (entityReference != null)
            {
                var entity = entityProvider.GetEntity(entityReference.Id);
                if (entity != null)
                    Value = strongTypeProvider.GetEntity(entity, false).Reference;
            }
        }

        /// <summary>
        /// The lookup order is: a color from the definition, then the "Color" property of the
        /// entity (or the entity behind a reference), then the "Color" of its "Material". The
        /// material may be stored as an entity or as a reference that is resolved by id. A Value
        /// that is not an entity leaves Color null.
        /// </summary>
        private void TryGetColor(IEntityProvider entityProvider)
        {
            if (Color.HasValue)
            {
                return;
            }

            var value = Value;
            var entityReference = value as IEntityReference;
            if (entityReference != null)
            {
                value = entityReference.Entity;
            }

            var entity = value as IEntity;
            if (entity != null)
            {
                Color = TryGetColorFromEntity(entity);
                if (!Color.HasValue)
                {
                    var material = entity.Properties.GetOrDefault("Material", null);
                    var materialReference = material as EntityReference;
                    if (materialReference != null)
                    {
                        material = entityProvider.GetEntity(materialReference.Id);
                    }

                    var materialEntity = material as IEntity;
                    if (materialEntity != null)
                    {
                        Color = TryGetColorFromEntity(materialEntity);
                    }
                }
            }
        }

        private Color8? TryGetColorFromEntity(IEntity entity)
        {
            if (entity == null)
            {
                return null;
            }

            var colorValue = entity.Properties.GetOrDefault("Color", null);
            // Only a boxed Color8 produces a color. A missing property (the null default) or a
            // value of any other type returns null.
            return (colorValue is Color8 || colorValue is Color8?) ? (Color8?)colorValue : null;
        }

        #endregion

        #region Public Properties

        public object Data { get; }
        public object BindingContext { get; }

        /// <summary>
        /// Set only during construction, where it may be swapped for a typed entity reference.
        /// </summary>
        public object Value { get; private set; }

        public string DisplayName
        {
            get => displayName;
            private set => Set(ref displayName, value);
        }

        public string Hint
        {
            get => hint;
            private set => Set(ref hint, value);
        }

        public bool IsVisible
        {
            get => isVisible;
            private set => Set(ref isVisible, value);
        }

        public bool IsEnabled
        {
            get => isEnabled;
            private set => Set(ref isEnabled, value);
        }

        /// <summary>
        /// Null means that neither the definition nor the entity lookup found a color.
        /// </summary>
        public Color8? Color
        {
            get => color;
            private set => Set(ref color, value);
        }

        #endregion

        public void Dispose()
        {
            triggers.ClearAndDispose();
        }

        /// <summary>
        /// Returns DisplayName, so anything that shows the item as text shows its name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
