using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Melnotro.Controls.Wpf.Helpers;

public static class AutomationHelper
{
	/// <summary>
	/// Applies AutomationId value to an item by it's value if presents along
	/// with ValuePath property or DisplayMemberPath (in this order).
	/// Works only with Selector class inheritants.
	/// </summary>
	public static void SetAutomationIdForSelectorItems(Selector control,
		DependencyObject element, object item)
	{
		// An AutomationId that is already set is kept, and null items are ignored.
		if (string.IsNullOrEmpty(AutomationProperties.GetAutomationId(element)) && item != null)
		{
			var value = item.ToString();

			var property = control.SelectedValuePath;
			// SelectedValuePath takes precedence; if it names no public property, the item's
			// ToString is kept and DisplayMemberPath is not tried.
			if (!string.IsNullOrEmpty(property))
			{
				// GetProperty looks up a single property name, so a dotted path finds nothing.
				var info = item.GetType().GetProperty(property);
				if (info != null)
				{
					value = info.GetValue(item)?.ToString();
				}
			}
			else
			{
				property = control.DisplayMemberPath;
				if (!string.IsNullOrEmpty(property))
				{
					var info = item.GetType().GetProperty(property);
					if (info != null)
					{
						value = info.GetValue(item)?.ToString();
					}
				}
				else if (item is DependencyObject obj)
				{
					value = AutomationProperties.GetAutomationId(obj);
				}
			}

			AutomationProperties.SetAutomationId(element, value);
		}
	}
}
