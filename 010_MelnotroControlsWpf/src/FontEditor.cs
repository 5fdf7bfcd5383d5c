/*
 * A WPF control that edits a font as separate dependency properties (family, size, foreground,
 * four style flags and rotation) and builds a one-line summary of them in PreviewText. When
 * FontData is bound, the two forms are kept in step. A new FontData is copied into the editor
 * properties while a static suppression flag is set. A change to family, size, foreground or a
 * style flag rebuilds FontData and assigns it back. An optional IAlignmentEditor adds its own
 * preview text and defined state, and its events are re-subscribed whenever it changes or the
 * template is applied. The template's font-size ComboBox is found in OnApplyTemplate, its
 * selection follows EditorFontSize, and selecting a size can force EditorFontSize's binding to
 * update its source.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Melnotro.Controls.Wpf.Core;
using DevExpress.Xpf.Core;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    ///     Font editor with predefined sizes and style flags.
    /// </summary>
    [TemplatePart(Name = PartPreview, Type = typeof(LinkButton))]
    [TemplatePart(Name = PartSize, Type = typeof(ComboBox))]
    public class FontEditor : UserControl
    {
        /// <summary>
        /// Template part name of the preview element; it is declared in the TemplatePart attribute
        /// but never looked up by name in this class.
        /// </summary>
        internal const string PartPreview = "PART_Preview";
        /// <summary>
        /// Template part name of the size ComboBox, which OnApplyTemplate fetches into
        /// sizeComboBox; the lookup uses "as", so a template without this part simply leaves
        /// sizeComboBox null.
        /// </summary>
        internal const string PartSize = "PART_FontSize";
        /// <summary>
        /// Sizes offered by default; this one array instance is the default value of the read-only
        /// PreDefinedFontSizes property for every editor.
        /// </summary>
        private static double[] preDefinedFontSizes = { 6, 8, 9, 10, 11, 12, 14, 18, 24, 30, 36, 48, 60, 72 };
        /// <summary>
        /// Set while RefreshCotrolsByFontData copies FontData into the editor properties, so the
        /// change callbacks do not rebuild FontData from half-copied values; being static, it is
        /// shared by all FontEditor instances.
        /// </summary>
        private static bool supressFontDataChanged = false;

        public static readonly DependencyProperty EditorFontFamilyProperty =
            DependencyProperty.Register("EditorFontFamily", typeof(FontFamily), typeof(FontEditor), new PropertyMetadata(new FontFamily("Segoe UI"), EditorFontChanged));

        /// <summary>
        /// The coerce callback keeps the size above zero; the change callback refreshes the
        /// preview, the ComboBox selection and, when bound, FontData.
        /// </summary>
        public static readonly DependencyProperty EditorFontSizeProperty =
            DependencyProperty.Register("EditorFontSize", typeof(double), typeof(FontEditor), new PropertyMetadata(12.0, EditorFontChanged, CoerceFontSize));

        public static readonly DependencyProperty EditorForegroundProperty =
            DependencyProperty.Register("EditorForeground", typeof(Brush), typeof(FontEditor), new PropertyMetadata(Brushes.Black, EditorFontChanged));

        /// <summary>
        /// Read-only registration; PreDefinedFontSizes exposes only a getter, so the value normally
        /// stays the shared default array.
        /// </summary>
        public static readonly DependencyPropertyKey PreDefinedFontSizesKey =
            DependencyProperty.RegisterReadOnly("PreDefinedFontSizes", typeof(double[]), typeof(FontEditor), new PropertyMetadata(preDefinedFontSizes));

        public static readonly DependencyProperty PreDefinedFontSizesProperty = PreDefinedFontSizesKey.DependencyProperty;

        public static readonly DependencyProperty EditorFontStyleBoldProperty =
            DependencyProperty.Register("EditorFontStyleBold", typeof(bool), typeof(FontEditor), new PropertyMetadata(false, EditorFontChanged));

        public static readonly DependencyProperty EditorFontStyleItalicProperty =
            DependencyProperty.Register("EditorFontStyleItalic", typeof(bool), typeof(FontEditor), new PropertyMetadata(false, EditorFontChanged));

        public static readonly DependencyProperty EditorFontStyleUnderlineProperty =
            DependencyProperty.Register("EditorFontStyleUnderline", typeof(bool), typeof(FontEditor), new PropertyMetadata(false, EditorFontChanged));

        public static readonly DependencyProperty EditorFontStyleStrikeOutProperty =
            DependencyProperty.Register("EditorFontStyleStrikeOut", typeof(bool), typeof(FontEditor), new PropertyMetadata(false, EditorFontChanged));

        /// <summary>
        /// Two-way hub of the editor: a new value is spread into the Editor* properties, and when
        /// this property is bound, edits to those properties are written back as a fresh FontData.
        /// </summary>
        public static readonly DependencyProperty FontDataProperty =
            DependencyProperty.Register("FontData", typeof(FontData), typeof(FontEditor), new PropertyMetadata(null, FontDataChanged));

        public static readonly DependencyProperty ShowButtonsBarProperty =
            DependencyProperty.Register("ShowButtonsBar", typeof(bool), typeof(FontEditor), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowForegroundProperty =
            DependencyProperty.Register("ShowForeground", typeof(bool), typeof(FontEditor), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowFontSizeProperty =
            DependencyProperty.Register("ShowFontSize", typeof(bool), typeof(FontEditor), new PropertyMetadata(true));
        public static readonly DependencyProperty UsePopupEditorProperty =
            DependencyProperty.Register("UsePopupEditor", typeof(bool), typeof(FontEditor), new PropertyMetadata(false));
        /// <summary>
        /// Read-only string produced only by BuildPreviewText; callers read it through PreviewText.
        /// </summary>
        public static readonly DependencyPropertyKey PreviewTextPropertyKey =
            DependencyProperty.RegisterReadOnly("PreviewText", typeof(string), typeof(FontEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty PreviewTextProperty = PreviewTextPropertyKey.DependencyProperty;

        public static readonly DependencyProperty AlignmentEditorProperty =
            DependencyProperty.Register("AlignmentEditor", typeof(IAlignmentEditor), typeof(FontEditor),
                new PropertyMetadata(null, AlignmentEditorChangedCallback));

        /// <summary>
        /// Computed in BuildPreviewText as the AND of all per-property defined flags and the
        /// alignment editor's defined state; it is true while IsActive is false.
        /// </summary>
        public static readonly DependencyPropertyKey IsDefinedValueEditorKey =
            DependencyProperty.RegisterReadOnly("IsDefinedValueEditor", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true));
        public static readonly DependencyProperty IsDefinedValueEditorProperty = IsDefinedValueEditorKey.DependencyProperty;

        /// <summary>
        /// When false, the preview is forced to the generic "Font Settings" text regardless of the
        /// font values.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, IsActiveChanged));
        public static readonly DependencyProperty PreviewTextWrappingProperty =
            DependencyProperty.Register("PreviewTextWrapping", typeof(TextWrapping), typeof(FontEditor),
                new PropertyMetadata(TextWrapping.Wrap));

        public static readonly DependencyProperty PreviewTextTrimmingProperty =
            DependencyProperty.Register("PreviewTextTrimming", typeof(TextTrimming), typeof(FontEditor),
                new PropertyMetadata(TextTrimming.None));

        public static readonly DependencyProperty AlignmentEditorHeaderProperty =
            DependencyProperty.Register("AlignmentEditorHeader", typeof(object), typeof(FontEditor),
                new PropertyMetadata(null));

        /// <summary>
        /// Not wired to EditorFontChanged, so changing it alone neither refreshes the preview nor
        /// rebuilds FontData; it is only copied from FontData and included in BuildFontData.
        /// </summary>
        public static readonly DependencyProperty EditorTextRotationProperty =
            DependencyProperty.Register("EditorTextRotation", typeof(int), typeof(FontEditor),
                new PropertyMetadata(defaultValue: 0));

        /// <summary>
        /// Each IsDefinedValueEditor* flag only triggers a preview refresh; when any of them is
        /// false the preview shows "Font Settings" instead of the font description.
        /// </summary>
        public static readonly DependencyProperty IsDefinedValueEditorFontFamilyProperty =
            DependencyProperty.Register("IsDefinedValueEditorFontFamily", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, FontIsDefinedValueChanged));

        public static readonly DependencyProperty IsDefinedValueEditorFontSizeProperty =
            DependencyProperty.Register("IsDefinedValueEditorFontSize", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, FontIsDefinedValueChanged));

        public static readonly DependencyProperty IsDefinedValueEditorForegroundProperty =
            DependencyProperty.Register("IsDefinedValueEditorForeground", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, FontIsDefinedValueChanged));

        public static readonly DependencyProperty IsDefinedValueEditorFontStyleBoldProperty =
            DependencyProperty.Register("IsDefinedValueEditorFontStyleBold", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, FontIsDefinedValueChanged));

        public static readonly DependencyProperty IsDefinedValueEditorFontStyleItalicProperty =
            DependencyProperty.Register("IsDefinedValueEditorFontStyleItalic", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, FontIsDefinedValueChanged));

        public static readonly DependencyProperty IsDefinedValueEditorFontStyleUnderlineProperty =
            DependencyProperty.Register("IsDefinedValueEditorFontStyleUnderline", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, FontIsDefinedValueChanged));

        public static readonly DependencyProperty IsDefinedValueEditorFontStyleStrikeOutProperty =
            DependencyProperty.Register("IsDefinedValueEditorFontStyleStrikeOut", typeof(bool), typeof(FontEditor),
                new PropertyMetadata(true, FontIsDefinedValueChanged));

        /// <summary>
        /// The ComboBox found under PART_FontSize; it stays null until OnApplyTemplate runs or when
        /// the template lacks that part, and every use checks for that.
        /// </summary>
        private ComboBox sizeComboBox;
        /// <summary>
        /// Per-instance guard set while UpdateFontSizeState selects an item programmatically, so
        /// the ComboBox handlers ignore that change.
        /// </summary>
        private bool supressEvents;

        static FontEditor()
        {
            // Makes the control look up its theme style by the FontEditor type, which is where its
            // template and the named parts come from.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FontEditor),
                   new FrameworkPropertyMetadata(typeof(FontEditor)));
        }
        /// <summary>
        /// Replacing the alignment editor detaches the handlers from the old editor and attaches
        /// them to the new editor.
        /// </summary>
        private static void AlignmentEditorChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var fuc = (FontEditor)obj;
            fuc.DeAttachEvents(e.OldValue as IAlignmentEditor);
            // AlignmentEditorInitEvents reads the new editor from the property itself, so only the
            // old one is passed; it also refreshes the preview once attached.
            fuc.AlignmentEditorInitEvents();
        }

        /// <summary>
        /// Private setter: only BuildPreviewText assigns this, as a side effect of building the
        /// preview string.
        /// </summary>
        public bool IsDefinedValueEditor
        {
            get { return (bool)GetValue(IsDefinedValueEditorProperty); }
            private set { SetValue(IsDefinedValueEditorKey, value); }
        }
        public bool IsDefinedValueEditorFontFamily
        {
            get { return (bool)GetValue(IsDefinedValueEditorFontFamilyProperty); }
            set { SetValue(IsDefinedValueEditorFontFamilyProperty, value); }
        }
        public bool IsDefinedValueEditorFontSize
        {
            get { return (bool)GetValue(IsDefinedValueEditorFontSizeProperty); }
            set { SetValue(IsDefinedValueEditorFontSizeProperty, value); }
        }
        public bool IsDefinedValueEditorForeground
        {
            get { return (bool)GetValue(IsDefinedValueEditorForegroundProperty); }
            set { SetValue(IsDefinedValueEditorForegroundProperty, value); }
        }
        public bool IsDefinedValueEditorFontStyleBold
        {
            get { return (bool)GetValue(IsDefinedValueEditorFontStyleBoldProperty); }
            set { SetValue(IsDefinedValueEditorFontStyleBoldProperty, value); }
        }
        public bool IsDefinedValueEditorFontStyleItalic
        {
            get { return (bool)GetValue(IsDefinedValueEditorFontStyleItalicProperty); }
            set { SetValue(IsDefinedValueEditorFontStyleItalicProperty, value); }
        }
        public bool IsDefinedValueEditorFontStyleUnderline
        {
            get { return (bool)GetValue(IsDefinedValueEditorFontStyleUnderlineProperty); }
            set { SetValue(IsDefinedValueEditorFontStyleUnderlineProperty, value); }
        }
        public bool IsDefinedValueEditorFontStyleStrikeOut
        {
            get { return (bool)GetValue(IsDefinedValueEditorFontStyleStrikeOutProperty); }
            set { SetValue(IsDefinedValueEditorFontStyleStrikeOutProperty, value); }
        }
        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// Switching IsActive only re-runs the preview, which decides between the generic text and
        /// the full description.
        /// </summary>
        private static void IsActiveChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var fontEditor = dependencyObject as FontEditor;
            fontEditor?.RefreshPreviewText();
        }

        public TextTrimming PreviewTextTrimming
        {
            get { return (TextTrimming)GetValue(PreviewTextTrimmingProperty); }
            set { SetValue(PreviewTextTrimmingProperty, value); }
        }

        public TextWrapping PreviewTextWrapping
        {
            get { return (TextWrapping)GetValue(PreviewTextWrappingProperty); }
            set { SetValue(PreviewTextWrappingProperty, value); }
        }

        public IAlignmentEditor AlignmentEditor
        {
            get { return (IAlignmentEditor)GetValue(AlignmentEditorProperty); }
            set { SetValue(AlignmentEditorProperty, value); }
        }

        public object AlignmentEditorHeader
        {
            get { return GetValue(AlignmentEditorHeaderProperty); }
            set { SetValue(AlignmentEditorHeaderProperty, value); }
        }

        public int EditorTextRotation
        {
            get { return (int)GetValue(EditorTextRotationProperty); }
            set { SetValue(EditorTextRotationProperty, value); }
        }


        /// <summary>
        /// Ignored while the editor itself is copying FontData, otherwise spreads the new value
        /// into the editor properties.
        /// </summary>
        private static void FontDataChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (supressFontDataChanged)
            {
                return;
            }
            ((FontEditor)dependencyObject).RefreshCotrolsByFontData();
        }

        /// <summary>
        /// Shared by family, size, foreground and the four style flags: refreshes the preview,
        /// re-selects the size in the ComboBox, and, only when FontData has a binding, replaces
        /// FontData with one built from the current properties. Assigning FontData here re-enters
        /// FontDataChanged, which copies the same values back under the suppression flag.
        /// </summary>
        private static void EditorFontChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (supressFontDataChanged)
            {
                return;
            }
            var fuc = dependencyObject as FontEditor;
            if (fuc != null)
            {
                fuc.RefreshPreviewText();
                fuc.UpdateFontSizeState();

                // With no binding on FontData the editor properties are the only state, so no
                // FontData is produced.
                if (!fuc.UseFontData)
                {
                    return;
                }
                fuc.FontData = fuc.BuildFontData();
            }
        }

        private static void FontIsDefinedValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var fuc = dependencyObject as FontEditor;
            fuc?.RefreshPreviewText();
        }

        /// <summary>
        ///     Gets a preview text to be displayed in the editor.
        /// </summary>
        public string PreviewText
        {
            get { return (string)GetValue(PreviewTextProperty); }
            private set { SetValue(PreviewTextPropertyKey, value); }
        }

        public bool UsePopupEditor
        {
            get { return (bool)GetValue(UsePopupEditorProperty); }
            set { SetValue(UsePopupEditorProperty, value); }
        }
        /// <summary>
        /// Gets or sets whether font size button or dropdown is visible in the right panel.
        /// </summary>
        public bool ShowFontSize
        {
            get { return (bool)GetValue(ShowFontSizeProperty); }
            set { SetValue(ShowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether buttons bar is visible at left panel.
        /// </summary>
        public bool ShowButtonsBar
        {
            get { return (bool)GetValue(ShowButtonsBarProperty); }
            set { SetValue(ShowButtonsBarProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether Foreground property's value(Text Color) is visible in preview.
        /// </summary>
        public bool ShowForeground
        {
            get { return (bool)GetValue(ShowForegroundProperty); }
            set { SetValue(ShowForegroundProperty, value); }
        }

        public FontData FontData
        {
            get { return (FontData)GetValue(FontDataProperty); }
            set { SetValue(FontDataProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether text is strike out or not.
        /// </summary>
        public bool EditorFontStyleStrikeOut
        {
            get { return (bool)GetValue(EditorFontStyleStrikeOutProperty); }
            set { SetValue(EditorFontStyleStrikeOutProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether text is underlined or not.
        /// </summary>
        public bool EditorFontStyleUnderline
        {
            get { return (bool)GetValue(EditorFontStyleUnderlineProperty); }
            set { SetValue(EditorFontStyleUnderlineProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether text is italic or not.
        /// </summary>
        public bool EditorFontStyleItalic
        {
            get { return (bool)GetValue(EditorFontStyleItalicProperty); }
            set { SetValue(EditorFontStyleItalicProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether text is bold or not.
        /// </summary>
        public bool EditorFontStyleBold
        {
            get { return (bool)GetValue(EditorFontStyleBoldProperty); }
            set { SetValue(EditorFontStyleBoldProperty, value); }
        }


        /// <summary>
        /// Sizes of zero or below are replaced by 1.0; for example -5 and 0 both become 1.0, while
        /// 0.5 is kept.
        /// </summary>
        private static object CoerceFontSize(DependencyObject dependencyObject, object baseValue)
        {
            if (Convert.ToDouble(baseValue) <= 0)
            {
                return 1.0;
            }
            return baseValue;
        }

        /// <summary>
        /// Gets or sets the font family to be edited in this editor. Default value is Segoe UI.
        /// </summary>
        public FontFamily EditorFontFamily
        {
            get { return (FontFamily)GetValue(EditorFontFamilyProperty); }
            set { SetValue(EditorFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets a font size of text edited in this editor.
        /// </summary>
        public double EditorFontSize
        {
            get { return (double)GetValue(EditorFontSizeProperty); }
            set { SetValue(EditorFontSizeProperty, value); }
        }
        /// <summary>
        /// Gets or sets the color of text rendered in the preview area.
        /// </summary>
        public Brush EditorForeground
        {
            get { return (Brush)GetValue(EditorForegroundProperty); }
            set { SetValue(EditorForegroundProperty, value); }
        }

        /// <summary>
        /// Gets the default available values for the font size control
        /// </summary>
        public double[] PreDefinedFontSizes
        {
            get { return (double[])GetValue(PreDefinedFontSizesProperty); }
        }

        /// <summary>
        /// Copies every field of FontData into the matching editor property; a null FontData leaves
        /// the properties as they are.
        /// </summary>
        private void RefreshCotrolsByFontData()
        {
            if (FontData == null)
            {
                return;
            }
            try
            {
                // Set before the first assignment so the seven assignments below do not each
                // rebuild FontData or refresh the preview.
                supressFontDataChanged = true;
                EditorFontFamily = FontData.FontFamily;
                EditorFontSize = FontData.Size;
                EditorFontStyleBold = FontData.Style.HasFlag(FontEditorStyle.Bold);
                EditorFontStyleItalic = FontData.Style.HasFlag(FontEditorStyle.Italic);
                EditorFontStyleUnderline = FontData.Style.HasFlag(FontEditorStyle.Underline);
                EditorFontStyleStrikeOut = FontData.Style.HasFlag(FontEditorStyle.StrikeOut);
                EditorTextRotation = FontData.Rotation;
                // Brushes.Transparent as TextColor means no colour is carried, so the current
                // EditorForeground is kept.
                if (!Equals(FontData.TextColor, Brushes.Transparent))
                {
                    EditorForeground = FontData.TextColor;
                }
            }
            finally
            {
                // Cleared in finally so a throwing setter cannot leave every editor permanently
                // ignoring changes.
                supressFontDataChanged = false;
            }
            // Needed because the property callbacks returned early while suppressed, so the
            // preview was not updated during the copy.
            RefreshPreviewText();
        }

        /// <summary>
        /// Starts from FontEditorStyle.Normal and ORs in one flag per true style property; with
        /// Bold and Underline on, Style is Normal | Bold | Underline, and the other fields are
        /// copied as they stand.
        /// </summary>
        private FontData BuildFontData()
        {
            FontEditorStyle style = FontEditorStyle.Normal;
            if (EditorFontStyleBold)
            {
                style |= FontEditorStyle.Bold;
            }
            if (EditorFontStyleItalic)
            {
                style |= FontEditorStyle.Italic;
            }
            if (EditorFontStyleUnderline)
            {
                style |= FontEditorStyle.Underline;
            }
            if (EditorFontStyleStrikeOut)
            {
                style |= FontEditorStyle.StrikeOut;
            }
            return new FontData
            {
                FontFamily = EditorFontFamily,
                Size = EditorFontSize,
                Style = style,
                TextColor = EditorForeground,
                Rotation = EditorTextRotation
            };
        }


        /// <summary>
        /// Both PreviewText and IsDefinedValueEditor are updated by this call.
        /// </summary>
        private void RefreshPreviewText()
        {
            PreviewText = BuildPreviewText();
        }

        /// <summary>
        /// Selects the current EditorFontSize in the ComboBox, if one exists, with supressEvents
        /// set so OnSizeComboboxChanged and OnDataContextChanged do not react to this programmatic
        /// selection.
        /// </summary>
        private void UpdateFontSizeState()
        {
            supressEvents = true;
            try
            {
                if (sizeComboBox != null)
                {
                    sizeComboBox.SelectedItem = EditorFontSize;
                }
            }
            finally
            {
                supressEvents = false;
            }
        }

        /// <summary>
        /// Returns "Font Settings" when the editor is inactive or any value is marked undefined;
        /// otherwise family, size, the set style flags and the alignment text joined by ", ". For
        /// example Segoe UI at 12 with Bold and Italic and no alignment editor gives "Segoe UI, 12,
        /// Bold, Italic".
        /// </summary>
        private string BuildPreviewText()
        {
            if (IsActive == false)
            {
                IsDefinedValueEditor = true;
                return "Font Settings";
            }
            // All seven per-property flags must be true for the font part to count as defined.
            IsDefinedValueEditor = IsDefinedValueEditorFontFamily && IsDefinedValueEditorFontSize && IsDefinedValueEditorForeground
                                    && IsDefinedValueEditorFontStyleBold && IsDefinedValueEditorFontStyleItalic
                                    && IsDefinedValueEditorFontStyleStrikeOut && IsDefinedValueEditorFontStyleUnderline;

            string alignmentText = null;
            if (AlignmentEditor != null)
            {
                // The alignment editor's defined state is read through UndefinedValueService,
                // which requires the IAlignmentEditor to also be a DependencyObject; otherwise the
                // cast throws.
                IsDefinedValueEditor = IsDefinedValueEditor && UndefinedValueService.GetValueDefined((DependencyObject)AlignmentEditor);
                if (IsDefinedValueEditor)
                {
                    // The alignment text is only asked for when everything, including the
                    // alignment, is defined.
                    alignmentText = AlignmentEditor.PreviewValue();
                }
            }
            if (!IsDefinedValueEditor)
            {
                return "Font Settings";
            }
            var sb = new StringBuilder();

            // Appends the FontFamily's string form, which for a family created from a name such as
            // "Segoe UI" is that name.
            sb.Append(EditorFontFamily);
            // Formatted with the current culture, so 10.5 may appear as "10,5" in cultures that
            // use a comma separator.
            sb.Append(string.Format(", {0}", EditorFontSize));
            if (EditorFontStyleBold)
            {
                sb.Append(", Bold");
            }
            if (EditorFontStyleItalic)
            {
                sb.Append(", Italic");
            }
            if (EditorFontStyleUnderline)
            {
                sb.Append(", Underline");
            }
            if (EditorFontStyleStrikeOut)
            {
                sb.Append(", StrikeOut");
            }
            // A null or empty alignment preview adds nothing, so no trailing ", " appears.
            if (!string.IsNullOrEmpty(alignmentText))
            {
                sb.Append($", {alignmentText}");
            }

            return sb.ToString();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Detach first so that applying the template again does not subscribe the same
            // handlers twice to the alignment editor.
            DeAttachEvents(AlignmentEditor);
            AttachEvents();
            // Looked up before UpdateFontSizeState so the first selection matches the current
            // EditorFontSize.
            sizeComboBox = GetTemplateChild(PartSize) as ComboBox;
            UpdateFontSizeState();
            SubscribeEvents();
        }

        /// <summary>
        /// Called on each template application; handlers are added to whichever ComboBox the new
        /// template supplies.
        /// </summary>
        private void SubscribeEvents()
        {
            if (sizeComboBox != null)
            {
                sizeComboBox.SelectionChanged += OnSizeComboboxChanged;
                sizeComboBox.DataContextChanged += OnDataContextChanged;
            }
        }
        /// <summary>
        /// When the ComboBox gets a new DataContext while its text differs from the selected item,
        /// for example a typed 13 that is not in the list, the selection is cleared but the typed
        /// text is kept. Both the Text binding and EditorFontSize's binding are removed during the
        /// reset so the intermediate values are not written to their sources, then restored.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (supressEvents)
            {
                return;
            }
            // Only applies to a visible, editable size box and ignores a DataContext being cleared
            // to null.
            if (e.NewValue != null && ShowFontSize && sizeComboBox.IsEditable)
            {
                // SelectedValue may be null, in which case any non-null text counts as different.
                if (!string.Equals(sizeComboBox.Text, sizeComboBox.SelectedValue?.ToString()))
                {
                    var textBinding = ClearBinding(sizeComboBox, ComboBox.TextProperty);
                    var FontSizeBindingExpression = ClearBinding(this, FontEditor.EditorFontSizeProperty);
                    try
                    {
                        // Read before clearing the selection, because setting SelectedIndex to -1
                        // can change the ComboBox's Text.
                        string currentText = sizeComboBox.Text;
                        sizeComboBox.SetValue(ComboBox.SelectedIndexProperty, -1);
                        sizeComboBox.SetValue(ComboBox.TextProperty, currentText);
                    }
                    finally
                    {
                        // Restoring in finally puts both bindings back even if the reset throws; a
                        // property that had no binding is left unbound.
                        if (textBinding != null)
                        {
                            sizeComboBox.SetBinding(ComboBox.TextProperty, textBinding);
                        }
                        if (FontSizeBindingExpression != null)
                        {
                            SetBinding(FontEditor.EditorFontSizeProperty, FontSizeBindingExpression);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes the binding on the given property and returns it so the caller can restore it
        /// later; returns null if the property had none.
        /// </summary>
        private BindingBase ClearBinding(FrameworkElement target, DependencyProperty property)
        {
            var binding = BindingOperations.GetBindingBase(target, property);
            BindingOperations.ClearBinding(target, property);
            // ClearBinding removes only the local binding, so a binding supplied by a style or
            // template would still be active; a local binding to the path "dummy" then takes
            // precedence over it until the caller restores the original.
            if (BindingOperations.IsDataBound(target, property))
            {
                target.SetBinding(property, "dummy");
            }
            // The returned binding is the one found before clearing, and restoring it with
            // SetBinding attaches it as a local binding.
            return binding;
        }
        /// <summary>
        /// Forces the current EditorFontSize into the source of whichever binding it has, single or
        /// multi; it does nothing during programmatic selection or while the font size is flagged
        /// as defined.
        /// </summary>
        private void OnSizeComboboxChanged(object sender, SelectionChangedEventArgs e)
        {
            if (supressEvents || IsDefinedValueEditorFontSize)
            {
                return;
            }
            if (BindingOperations.GetBindingExpression(this, FontEditor.EditorFontSizeProperty) is BindingExpression bindingExpression)
            {
                bindingExpression.UpdateSource();
            }
            if (BindingOperations.GetMultiBindingExpression(this, FontEditor.EditorFontSizeProperty) is MultiBindingExpression multiBindingExpression)
            {
                multiBindingExpression.UpdateSource();
            }
        }
        /// <summary>
        /// The only attach step is the alignment editor's; ComboBox handlers are attached
        /// separately in SubscribeEvents.
        /// </summary>
        private void AttachEvents()
        {
            AlignmentEditorInitEvents();
        }

        /// <summary>
        /// Subscribes to the current alignment editor's AlignmentChanged event and to changes of
        /// its ValueDefined property, both of which only refresh the preview.
        /// </summary>
        private void AlignmentEditorInitEvents()
        {
            if (AlignmentEditor != null)
            {
                // Removing before adding makes repeated calls, from OnApplyTemplate and from the
                // property callback, leave exactly one subscription of each handler.
                AlignmentEditor.AlignmentChanged -= AlignmentEditorAlignmentChangedHandler;
                DependencyPropertyDescriptor
                    .FromProperty(UndefinedValueService.ValueDefinedProperty, AlignmentEditor.GetType())
                    .RemoveValueChanged(AlignmentEditor, AlignmentEditorIsDefinedAlignmentChangedHandler);

                AlignmentEditor.AlignmentChanged += AlignmentEditorAlignmentChangedHandler;
                DependencyPropertyDescriptor
                    .FromProperty(UndefinedValueService.ValueDefinedProperty, AlignmentEditor.GetType())
                    .AddValueChanged(AlignmentEditor, AlignmentEditorIsDefinedAlignmentChangedHandler);

                // Refreshes right away so the preview reflects the newly attached editor's
                // alignment and defined state.
                RefreshPreviewText();
            }
        }

        /// <summary>
        /// Mirrors the subscriptions made in AlignmentEditorInitEvents for a previous editor; null
        /// is ignored.
        /// </summary>
        private void DeAttachEvents(IAlignmentEditor alignmentEditor)
        {
            if (alignmentEditor != null)
            {
                alignmentEditor.AlignmentChanged -= AlignmentEditorAlignmentChangedHandler;
                DependencyPropertyDescriptor
                    .FromProperty(UndefinedValueService.ValueDefinedProperty, alignmentEditor.GetType())
                    .RemoveValueChanged(alignmentEditor, AlignmentEditorIsDefinedAlignmentChangedHandler);
            }
        }

        /// <summary>
        /// Any alignment change may alter both the alignment text and whether the preview is
        /// defined, so the whole preview is rebuilt.
        /// </summary>
        private void AlignmentEditorAlignmentChangedHandler(object sender, EventArgs e)
        {
            RefreshPreviewText();
        }

        private void AlignmentEditorIsDefinedAlignmentChangedHandler(object sender, EventArgs e)
        {
            RefreshPreviewText();
        }

        /// <summary>
        /// True when FontData has any binding expression, including multi or priority bindings; a
        /// plain local value does not count, so editor changes then leave FontData untouched.
        /// </summary>
        private bool UseFontData
        {
            get { return BindingOperations.GetBindingExpressionBase(this, FontDataProperty) != null; }
        }
    }
}
