/*
 * Chooses WithPhotoTemplate for a PhotoAvatarViewModel and NoPhotoTemplate for a
 * NoPhotoAvatarViewModel; other items get the base selector's template, and either property is
 * null until it is set.
 */
using System.Windows;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using DataTemplateSelector = System.Windows.Controls.DataTemplateSelector;





// ReSharper disable once CheckNamespace
namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure.Selectors
{
	public class UserAvatarTemplateSelector : DataTemplateSelector
	{


		public DataTemplate WithPhotoTemplate { get; set; }
		public DataTemplate NoPhotoTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is PhotoAvatarViewModel)
				return WithPhotoTemplate;
			else if (item is NoPhotoAvatarViewModel)
				return NoPhotoTemplate;

			return base.SelectTemplate(item, container);
		}
	}
}
