/*
 * Picks the WPF data template for a value in an entity editor. SelectTemplate asks the virtual
 * SelectTemplateKey for a ComponentResourceKey and resolves it with FindResource on the container,
 * so each key needs a matching DataTemplate resource in scope. For an EntityEditorItem, the key
 * comes from a fixed chain of checks. Explicit editor kinds are checked first, then CLR enums,
 * then properties with an EnumType, then set properties, then dimensional values, extensible
 * entity values, dates, bools and colors, and finally the default. Any other item gets the empty
 * template. The second selector does the same for name parts: it picks one of two color templates
 * by runtime type, or falls back to its default.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Melnotro.Data.Abstractions.Extensibility;
using Melnotro.Data.Abstractions.Schema;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing.Controls
{
	public class EntityEditorValueTemplateSelector : DataTemplateSelector
	{
		#region Const

		/// <summary>
		/// Values above this count get the long-list templates, and three or fewer get the short
		/// ones. For example, a non-set CLR enum with 5 values gets ClrEnumTemplate, while one with
		/// 3 values gets ClrShortEnumTemplate. Set properties choose between the vertical and the
		/// plain multi-select templates the same way.
		/// </summary>
		protected const int ShortEnumThreshold = 3;

		#endregion

		#region Fields

		/// <summary>
		/// A single shared selector that XAML can point at; the class keeps no per-instance state.
		/// </summary>
		public static readonly EntityEditorValueTemplateSelector Instance = new EntityEditorValueTemplateSelector();

		/// <summary>
		/// Each key below must have a DataTemplate registered under it where the container can find
		/// it, or FindResource throws. This key is returned only for items that are not
		/// EntityEditorItem, null included.
		/// </summary>
		public static readonly ComponentResourceKey EmptyTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "EmptyTemplate");

		public static readonly ComponentResourceKey DefaultTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "DefaultTemplate");

		public static readonly ComponentResourceKey DropdownTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "DropdownTemplate");

		public static readonly ComponentResourceKey ComboBoxTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "ComboBoxTemplate");

		public static readonly ComponentResourceKey ComboBoxTableTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "ComboBoxTableTemplate");

		public static readonly ComponentResourceKey RadioTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "RadioTemplate");

		public static readonly ComponentResourceKey MultiSelectTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "MultiSelectTemplate");

		public static readonly ComponentResourceKey MultiSelectVerticalTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "MultiSelectVerticalTemplate");

		public static readonly ComponentResourceKey ClrEnumTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "ClrEnumTemplate");

		public static readonly ComponentResourceKey ClrShortEnumTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "ClrShortEnumTemplate");

		public static readonly ComponentResourceKey EnumTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "EnumTemplate");

		public static readonly ComponentResourceKey ShortEnumTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "ShortEnumTemplate");

		public static readonly ComponentResourceKey EntityEnumTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "EntityEnumTemplate");

		public static readonly ComponentResourceKey EntityShortEnumTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "EntityShortEnumTemplate");

		public static readonly ComponentResourceKey DimValueTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "DimValueTemplate");

		public static readonly ComponentResourceKey DateTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "DateTemplate");

		public static readonly ComponentResourceKey BoolTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "BoolTemplate");

		public static readonly ComponentResourceKey ColorTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "ColorTemplate");

		public static readonly ComponentResourceKey EntityValueTemplate =
			new ComponentResourceKey(typeof(EntityEditorValueTemplateSelector), "EntityValueTemplate");

		#endregion

		#region DataTemplateSelector

		/// <summary>
		/// The container is cast to FrameworkElement, so any other kind of container throws
		/// InvalidCastException. FindResource searches the element's resource tree and then the
		/// application resources.
		/// </summary>
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var templateKey = SelectTemplateKey(item);
			return (DataTemplate)((FrameworkElement)container).FindResource(templateKey);
		}

		#endregion

		#region Protected

		/// <summary>
		/// The order of the else-if chain sets priority: the first matching test wins. Every branch
		/// inside the EntityEditorItem case assigns a key, ending with DefaultTemplate.
		/// </summary>
		protected virtual object SelectTemplateKey(object item)
		{
			ComponentResourceKey templateKey = null;
			var entityEditorItem = item as EntityEditorItem;
			if (entityEditorItem != null)
			{
				var property = entityEditorItem.Property;

				// These editor kinds take effect whatever the property type is.
				if (entityEditorItem.EditorKind == EAmfPropertyEditorKind.Dropdown)
				{
					templateKey = DropdownTemplate;
				}
				else
				if (entityEditorItem.EditorKind == EAmfPropertyEditorKind.ComboBox)
				{
					templateKey = ComboBoxTemplate;
				}
				else
				if (entityEditorItem.EditorKind == EAmfPropertyEditorKind.ComboBoxTable)
				{
					templateKey = ComboBoxTableTemplate;
				}
				else
				if (entityEditorItem.EditorKind == EAmfPropertyEditorKind.Radio)
				{
					templateKey = RadioTemplate;
				}
				else
				if (entityEditorItem.EditorKind == EAmfPropertyEditorKind.MultiSelect && property.IsCollection)
				{
					templateKey = MultiSelectTemplate;
				}
				else
				if (entityEditorItem.EditorKind == EAmfPropertyEditorKind.MultiSelectVertical && property.IsCollection)
				{
					templateKey = MultiSelectVerticalTemplate;
				}
				else
				if (property.PropertyType.IsEnum) // CLR enums
				{
					if (property.IsSet)
					{
						// Enum.GetValues returns one entry per declared name, so aliases that
						// share a numeric value are each counted. For example, 4 names gives 4 >
						// 3, which selects MultiSelectVerticalTemplate.
						if (Enum.GetValues(property.PropertyType).Length > ShortEnumThreshold)
						{
							templateKey = MultiSelectVerticalTemplate;
						}
						else
						{
							templateKey = MultiSelectTemplate;
						}
					}
					else
					{
						templateKey = entityEditorItem.EditorKind == EAmfPropertyEditorKind.Dropdown
							|| Enum.GetValues(property.PropertyType).Length > ShortEnumThreshold
								? ClrEnumTemplate
								: ClrShortEnumTemplate;
					}
				}
				else
				if (property.EnumType != null) // XLibraries or entity-var enums
				{
					if (property.IsSet)
					{
						if (property.EnumType.DefaultValues.Count() > ShortEnumThreshold)
						{
							templateKey = MultiSelectVerticalTemplate;
						}
						else
						{
							templateKey = MultiSelectTemplate;
						}
					}
					else
					if (typeof(EntityReference).IsAssignableFrom(property.EnumType.ValueType))
					{
						templateKey = entityEditorItem.EditorKind == EAmfPropertyEditorKind.Dropdown
							|| property.EnumType.DefaultValues.Count() > ShortEnumThreshold
							? EntityEnumTemplate
							: EntityShortEnumTemplate;
					}
					else
					{
						templateKey = entityEditorItem.EditorKind == EAmfPropertyEditorKind.Dropdown
							|| property.EnumType.DefaultValues.Count() > ShortEnumThreshold
							? EnumTemplate
							: ShortEnumTemplate;
					}
				}
				else
				if (property.IsSet)
				{
					if (entityEditorItem.SelectorItems.Count > ShortEnumThreshold)
					{
						templateKey = MultiSelectVerticalTemplate;
					}
					else
					{
						templateKey = MultiSelectTemplate;
					}
				}
				else
				if (typeof(IDimValue).IsAssignableFrom(property.PropertyType))
				{
					templateKey = DimValueTemplate;
				}
				else
				if (property.ExtensibleTypeId != null)
				{
					templateKey = EntityValueTemplate;
				}
				else
				if (property.PropertyType == typeof(DateTime))
				{
					templateKey = DateTemplate;
				}
				else
				if (property.PropertyType == typeof(bool))
				{
					templateKey = BoolTemplate;
				}
				else
				if (property.PropertyType == typeof(System.Numerics.Color8))
				{
					templateKey = ColorTemplate;
				}
				else
				{
					templateKey = DefaultTemplate;
				}
			}

			// Null here means the item was not an EntityEditorItem.
			return templateKey ?? EmptyTemplate;
		}

		#endregion
	}

	/// <summary>
	/// Chooses a template for a name part by its runtime type alone.
	/// </summary>
	public class EntityNamePartTemplateSelector : DataTemplateSelector
	{
		#region Fields

		public static readonly ComponentResourceKey DefaultTemplate = new ComponentResourceKey(typeof(EntityNamePartTemplateSelector), "DefaultTemplate");

		public static readonly ComponentResourceKey ColorTemplate = new ComponentResourceKey(typeof(EntityNamePartTemplateSelector), "ColorTemplate");

		public static readonly ComponentResourceKey Color8Template = new ComponentResourceKey(typeof(EntityNamePartTemplateSelector), "Color8Template");

		#endregion

		#region DataTemplateSelector

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var templateKey = SelectTemplateKey(item);
			return (DataTemplate)((FrameworkElement)container).FindResource(templateKey);
		}

		#endregion

		#region Protected

		protected virtual object SelectTemplateKey(object item)
		{
			ComponentResourceKey templateKey = null;
			// Color is tested before Color8; each pattern matches a boxed value of exactly that
			// struct type.
			if (item is System.Numerics.Color color)
			{
				templateKey = ColorTemplate;
			}
			else
			if (item is System.Numerics.Color8 color8)
			{
				templateKey = Color8Template;
			}

			// Any other value, null included, gets DefaultTemplate.
			return templateKey ?? DefaultTemplate;
		}

		#endregion
	}
}
