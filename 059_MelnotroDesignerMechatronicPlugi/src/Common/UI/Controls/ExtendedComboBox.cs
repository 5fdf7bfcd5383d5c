/*
 * A ComboBox that looks up its default style by its own type and adds HeaderTemplate and
 * FooterTemplate properties, both null by default. The class itself reads neither of them.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    public class ExtendedComboBox : ComboBox
    {
        static ExtendedComboBox()
        {
            // Without this override the control would keep the ComboBox style key, so a style
            // keyed to ExtendedComboBox would not be applied as its default.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedComboBox), new FrameworkPropertyMetadata(typeof(ExtendedComboBox)));
        }

        /// <summary>
        /// This is a plain registration with no change callback or validation, so any DataTemplate
        /// or null is accepted.
        /// </summary>
        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(
                nameof(HeaderTemplate), typeof(DataTemplate), typeof(ExtendedComboBox),
                new PropertyMetadata(null)
            );

        public static readonly DependencyProperty FooterTemplateProperty =
            DependencyProperty.Register(
                nameof(FooterTemplate), typeof(DataTemplate), typeof(ExtendedComboBox),
                new PropertyMetadata(null)
            );

        public DataTemplate HeaderTemplate
        {
            get => (DataTemplate)GetValue(HeaderTemplateProperty);
            set => SetValue(HeaderTemplateProperty, value);
        }

        public DataTemplate FooterTemplate
        {
            get => (DataTemplate)GetValue(FooterTemplateProperty);
            set => SetValue(FooterTemplateProperty, value);
        }
    }    
}
