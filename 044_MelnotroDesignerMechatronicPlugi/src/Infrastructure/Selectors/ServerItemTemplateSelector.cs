/*
 * Picks a data template for server items: OnlineDataTemplate when a ServerItemViewModel's
 * OnlineStatus is Online, OffLineDataTemplate for any other status, and the base selector's choice
 * for items of other types.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;





// ReSharper disable once CheckNamespace
namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure.Selectors
{
	public class ServerItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate OnlineDataTemplate { get; set; }
		public DataTemplate OffLineDataTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is ServerItemViewModel serverItemViewModel)
			{
				if (serverItemViewModel.OnlineStatus == OnlineStatus.Online)
					return OnlineDataTemplate;

				return OffLineDataTemplate;
			}

			return base.SelectTemplate(item, container);
		}
	}
}
