using System.Windows;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// Marks an editor whose value is undefined, e.g. when several selected objects hold different
    /// values. A value is defined unless ValueDefined is set to false.
    /// </summary>
    public static class UndefinedValueService
    {
        public static readonly DependencyProperty ValueDefinedProperty =
            DependencyProperty.RegisterAttached("ValueDefined", typeof(bool), typeof(UndefinedValueService),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        public static bool GetValueDefined(DependencyObject obj)
        {
            return (bool)obj.GetValue(ValueDefinedProperty);
        }

        public static void SetValueDefined(DependencyObject obj, bool value)
        {
            obj.SetValue(ValueDefinedProperty, value);
        }
    }
}
