/*
 * Offers the installed system fonts in a template combo box and writes the chosen family back to
 * its binding source on demand. The static constructor reads the font names once through
 * System.Drawing's InstalledFontCollection, wraps each in a FontInfo and sorts by family name.
 * Every instance shares that list through the read-only FontFamiles property. After the template
 * is applied, the PART_FontFamily combo box's SelectionChanged is hooked. While
 * IsDefinedValueEditorFontFamily is false, each selection change forces an UpdateSource on
 * whatever binding or multibinding sits on SelectedFontFamily.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    [TemplatePart(Name = PartFontFamily, Type = typeof(ComboBox))]
    public class FontComboBox : UserControl
    {
        internal const string PartFontFamily = "PART_FontFamily";

        /// <summary>
        /// Built once per type and shared by every instance.
        /// </summary>
        private static readonly IEnumerable<FontInfo> Fonts;

        public static readonly DependencyPropertyKey FontFamilesPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(FontFamiles), typeof(IEnumerable<FontInfo>), typeof(FontComboBox), new PropertyMetadata(default(IEnumerable<FontInfo>)));

        public static readonly DependencyProperty FontFamilesProperty = FontFamilesPropertyKey.DependencyProperty;

        /// <summary>
        /// The dropdown height defaults to 200.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register(
            nameof(MaxDropDownHeight), typeof(double), typeof(FontComboBox), new PropertyMetadata(200.0));

        public static readonly DependencyProperty SelectedFontFamilyProperty = DependencyProperty.Register(
            nameof(SelectedFontFamily), typeof(FontFamily), typeof(FontComboBox),
            new PropertyMetadata(default(FontFamily)));

        /// <summary>
        /// Defaults to true. While it is true, selection changes do not push SelectedFontFamily to
        /// its source.
        /// </summary>
        public static readonly DependencyProperty IsDefinedValueEditorFontFamilyProperty =
            DependencyProperty.Register(
                nameof(IsDefinedValueEditorFontFamily), typeof(bool), typeof(FontComboBox),
                new PropertyMetadata(true));

        private ComboBox fontFamiliesCombobox;

        static FontComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FontComboBox),
                new FrameworkPropertyMetadata(typeof(FontComboBox)));
            // ToList consumes the lazy name iterator completely, so the font collection is
            // enumerated and disposed once, and each FontInfo is created once.
            Fonts = InstalledFontFontNames()
                .Select(fontName => new FontInfo(new FontFamily(fontName)))
                .OrderBy(f => f.FontFamily.ToString())
                .ToList();
        }

        public FontComboBox()
        {
            FontFamiles = Fonts;
        }

        public bool IsDefinedValueEditorFontFamily
        {
            get => (bool) GetValue(IsDefinedValueEditorFontFamilyProperty);
            set => SetValue(IsDefinedValueEditorFontFamilyProperty, value);
        }

        public FontFamily SelectedFontFamily
        {
            get => (FontFamily) GetValue(SelectedFontFamilyProperty);
            set => SetValue(SelectedFontFamilyProperty, value);
        }

        public double MaxDropDownHeight
        {
            get => (double) GetValue(MaxDropDownHeightProperty);
            set => SetValue(MaxDropDownHeightProperty, value);
        }

        public IEnumerable<FontInfo> FontFamiles
        {
            get => (IEnumerable<FontInfo>) GetValue(FontFamilesProperty);
            private set => SetValue(FontFamilesPropertyKey, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Null when the template has no ComboBox with this name. SubscribeEvents then
            // subscribes nothing.
            fontFamiliesCombobox = GetTemplateChild(PartFontFamily) as ComboBox;
            SubscribeEvents();
        }

        private static IEnumerable<string> InstalledFontFontNames()
        {
            // The iterator is lazy, so the collection is disposed only when enumeration finishes
            // or is abandoned.
            using (var fontsCollection = new InstalledFontCollection())
            {
                var fontFamilies = fontsCollection.Families;
                foreach (var fontFamily in fontFamilies)
                {
                    yield return fontFamily.Name;
                }
            }
        }

        private void SubscribeEvents()
        {
            if (fontFamiliesCombobox != null)
            {
                fontFamiliesCombobox.SelectionChanged += OnFontFamiliesComboboxChanged;
            }
        }

        private void OnFontFamiliesComboboxChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsDefinedValueEditorFontFamily)
                return;

            // Only the kind of binding actually present returns a non-null expression. The
            // null-conditional call skips the other kind.
            BindingOperations.GetBindingExpression(this, SelectedFontFamilyProperty)?.UpdateSource();
            BindingOperations.GetMultiBindingExpression(this, SelectedFontFamilyProperty)?.UpdateSource();
        }
    }
}
