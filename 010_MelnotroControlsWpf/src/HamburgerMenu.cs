/*
 * Items control that switches its Width between two sizes: FullWidth (300 by default) while IsOpen
 * is true, and CompactWidth (50 by default) while it is false. The width is written when IsOpen
 * changes and again when the template is applied. The look comes from the default style keyed to
 * this type.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// Compact Collapsible menu. Useful for notification menus.
    /// </summary>
    public class HamburgerMenu : ItemsControl
    {
        private static readonly Duration widthAnimationDuration = TimeSpan.FromMilliseconds(200);

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(HamburgerMenu), new PropertyMetadata(false, IsOpenedPropertyChanged));
        public static readonly DependencyProperty CompactWidthProperty = DependencyProperty.Register(nameof(CompactWidth), typeof(double), typeof(HamburgerMenu), new PropertyMetadata(50d));
        public static readonly DependencyProperty FullWidthProperty = DependencyProperty.Register(nameof(FullWidth), typeof(double), typeof(HamburgerMenu), new PropertyMetadata(300d));

        static HamburgerMenu()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HamburgerMenu), new FrameworkPropertyMetadata(typeof(HamburgerMenu)));
        }

        /// <summary>
        /// Reads the target width from the instance's own FullWidth or CompactWidth and sets Width
        /// as a local value, so a Width set elsewhere is replaced on each toggle. Changing either
        /// size while IsOpen stays the same does not resize the menu.
        /// </summary>
        private static void IsOpenedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newWidth = (double)((bool)e.NewValue ? d.GetValue(FullWidthProperty) : d.GetValue(CompactWidthProperty)); ;
            d.SetValue(WidthProperty, newWidth);
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public double CompactWidth
        {
            get { return (double)GetValue(CompactWidthProperty); }
            set { SetValue(CompactWidthProperty, value); }
        }

        public double FullWidth
        {
            get { return (double)GetValue(FullWidthProperty); }
            set { SetValue(FullWidthProperty, value); }
        }

        /// <summary>
        /// A property-changed callback fires only on changes, so the width for the starting IsOpen
        /// value, false by default, is set here.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Width = IsOpen ? FullWidth : CompactWidth;
        }
    }
}
