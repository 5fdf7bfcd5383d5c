using System.Windows;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// Отображает <see cref="BulletCheckBox"/> в гриде в помощью Content-Template.
    /// В Itemstemplate (для колонки в <see cref="GridControl"/>) текущая строка собирается из стилей.
    /// Для этого добавляем <see cref="IsGridRowSelected"/> и свойства из родительского класса для поддержки выделения.
    /// <see cref="InactiveSelectedBullet"/> - по умолчанию отображается Checked чекбокс.
    /// </summary>
    public class InGridBulletCheckbox : BulletCheckBox
    {
        /// <summary>
        /// Uses its own style key so grid cells get a template separate from BulletCheckBox.
        /// </summary>
        static InGridBulletCheckbox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InGridBulletCheckbox),
                new FrameworkPropertyMetadata(typeof(InGridBulletCheckbox)));

            // Registered in the static constructor and assigned to the readonly field declared
            // below.
            InactiveSelectedBulletProperty =
                DependencyProperty.Register(nameof(InactiveSelectedBullet),
                    typeof(object),
                    typeof(BulletCheckBox),
                    new PropertyMetadata(null));
        }

        /// <summary>
        /// False by default. Set from the grid row, so the template can show InactiveSelectedBullet
        /// for unchecked boxes in selected rows.
        /// </summary>
        public static readonly DependencyProperty IsGridRowSelectedProperty = DependencyProperty.Register(
            nameof(IsGridRowSelected), typeof(bool), typeof(InGridBulletCheckbox), new PropertyMetadata(false));

        public static readonly DependencyProperty InactiveSelectedBulletProperty;

        public object InactiveSelectedBullet
        {
            get => GetValue(InactiveSelectedBulletProperty);
            set => SetValue(InactiveSelectedBulletProperty, value);
        }

        public bool IsGridRowSelected
        {
            get => (bool)GetValue(IsGridRowSelectedProperty);
            set => SetValue(IsGridRowSelectedProperty, value);
        }
    }
}
