/*
 * Attached properties that let the highlighted text colours of DevExpress TextEditStyleSettings be
 * set from XAML. Each property's change callback copies the new brush onto the matching
 * HighlightedText property when the target is a TextEditStyleSettings; on any other object the
 * value is stored but has no effect.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Editors;

namespace Melnotro.Controls.Wpf
{ 
    public static class TextEditStyleSettingsService
    {
        /// <summary>
        /// Defaults to yellow. The callback runs only when the value changes, so the default itself
        /// is never pushed onto the style settings.
        /// </summary>
        public static readonly DependencyProperty HighlightedBackgroundProperty = DependencyProperty.RegisterAttached(
           "HighlightedBackground",
           typeof(Brush),
           typeof(TextEditStyleSettingsService),
           new PropertyMetadata(Brushes.Yellow, BackgroundChangedCallback));

        /// <summary>
        /// Defaults to black and has the same change-only behaviour as the background property.
        /// </summary>
        public static readonly DependencyProperty HighlightedForegroundProperty = DependencyProperty.RegisterAttached(
           "HighlightedForeground",
           typeof(Brush),
           typeof(TextEditStyleSettingsService),
           new PropertyMetadata(Brushes.Black, ForegroundChangedCallback));

        private static void ForegroundChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs arg)
        {
            var styleSettings = depObj as TextEditStyleSettings;
            if (styleSettings != null)
            {
                // Clearing the attached value reverts it to the black default, and that default is
                // then copied onto the style settings as well.
                styleSettings.HighlightedTextForeground = (Brush)arg.NewValue;
            }
        }

        private static void BackgroundChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs arg)
        {
            var styleSettings = depObj as TextEditStyleSettings;
            if (styleSettings != null)
            {
                // As with the foreground, clearing the value copies the yellow default onto the
                // style settings.
                styleSettings.HighlightedTextBackground = (Brush)arg.NewValue;
            }
        }

        public static Brush GetHighlightedForeground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(HighlightedForegroundProperty);
        }

        public static void SetHighlightedForeground(DependencyObject obj, Brush value)
        {
            obj.SetValue(HighlightedForegroundProperty, value);
        }

        public static Brush GetHighlightedBackground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(HighlightedBackgroundProperty);
        }

        public static void SetHighlightedBackground(DependencyObject obj, Brush value)
        {
            obj.SetValue(HighlightedBackgroundProperty, value);
        }
    }
}
