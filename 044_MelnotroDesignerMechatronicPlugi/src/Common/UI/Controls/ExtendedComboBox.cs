/*
 * Adds HeaderTemplate and FooterTemplate to a ComboBox, both null by default. The static
 * constructor makes WPF look up a default style keyed by this type instead of ComboBox's, so a
 * theme style for ExtendedComboBox can place these templates in its own control template.
 */
using System.Windows;
using System.Windows.Controls;


namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Controls
{
    public class ExtendedComboBox : ComboBox
    {
        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate),
            typeof(ExtendedComboBox), new PropertyMetadata(null));

        public static readonly DependencyProperty FooterTemplateProperty =
            DependencyProperty.Register("FooterTemplate", typeof(DataTemplate),
            typeof(ExtendedComboBox), new PropertyMetadata(null));


        static ExtendedComboBox()
        {
            // Without this override the control would fall back to the plain ComboBox style, and
            // the two templates would have nowhere to appear.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedComboBox), new FrameworkPropertyMetadata(typeof(ExtendedComboBox)));
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public DataTemplate FooterTemplate
        {
            get { return (DataTemplate)GetValue(FooterTemplateProperty); }
            set { SetValue(FooterTemplateProperty, value); }
        }
    }
}
