// Written for this part (no part held it): the attached property AmfViewFactory sets on each view it makes,
// so the view and its children reach the document's container.
namespace Melnotro.Infrastructure.Wpf.Composition
{
    using System.Windows;

    using Melnotro.Infrastructure.Composition;

    public static class UIContainer
    {
        public static readonly DependencyProperty DIContainerProperty = DependencyProperty.RegisterAttached(
            "DIContainer", typeof(IDIContainer), typeof(UIContainer),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static void SetDIContainer(DependencyObject element, IDIContainer container)
        {
            element.SetValue(DIContainerProperty, container);
        }

        public static IDIContainer GetDIContainer(DependencyObject element)
        {
            return (IDIContainer)element.GetValue(DIContainerProperty);
        }
    }
}
