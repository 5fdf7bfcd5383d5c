/*
 * Picks a DataTemplate for an IEntity item by looking up, from the container element, the resource
 * key that the virtual SelectTemplateKey returns; the base implementation ignores the entity and
 * always returns the shared DefaultTemplate key.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing.Controls
{
    public class EntityDisplayTemplateSelector : DataTemplateSelector
    {
        public static readonly EntityDisplayTemplateSelector Instance = new EntityDisplayTemplateSelector();
        public static readonly ComponentResourceKey DefaultTemplate = new ComponentResourceKey(typeof(EntityDisplayTemplateSelector), "DefaultTemplate");

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item must be an IEntity and the container a FrameworkElement, or the casts
            // throw; FindResource also throws when no resource matches the key.
            var key = SelectTemplateKey((IEntity)item);
            return (DataTemplate)((FrameworkElement)container).FindResource(key);
        }

        protected virtual object SelectTemplateKey(IEntity entity)
        {
            return DefaultTemplate;
        }
    }
}
