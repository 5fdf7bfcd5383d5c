/*
 * Provides button editors for font and line styles, plus repository items that carry their
 * settings. Each editor holds its current style and refreshes its text or tooltip whenever a
 * different style is assigned. A button click builds a new style from a dialog or a menu choice.
 * Only when the new style differs does the editor assign it and raise its changed event, and
 * values assigned from code never raise that event. The line style editor resolves thickness and
 * dash pattern through the presets in LineStyleSettings, which it takes from the control or,
 * failing that, from its repository item.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Button editor of a font style, beside the arrow, line and fill style editors: its text names the
    /// family and size; the button edits the font in the font dialog and raises FontStyleChanged when
    /// the font changed.
    /// </summary>
    [ToolboxItem(true)]
    public class FontButtonEdit : ExtendedButtonEdit
    {
        /// <summary>
        /// The editor starts from a clone of the default font style rather than from the shared
        /// default instance.
        /// </summary>
        private FontStyle fontStyle = RenderingDefaults.DefaultFontStyle.Clone();

        public FontButtonEdit()
        {
            Margin = new Padding(4);
            // The text is shown but cannot be typed, so the font changes only through the button.
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            UpdateAppearance();
            ButtonClick += OnButtonClick;
        }

        public event EventHandler<EventArgs> FontStyleChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontStyle FontStyle
        {
            get => fontStyle;
            set
            {
                // Assigning the same style does nothing. Assigning a different one refreshes the
                // text but raises no FontStyleChanged, which only the button raises.
                if (fontStyle == value)
                {
                    return;
                }
                fontStyle = value;
                UpdateAppearance();
            }
        }

        private void UpdateAppearance()
        {
            // For example, family "Arial" at size 10 gives the text "Arial, 10".
            EditValue = fontStyle == null ? string.Empty : $"{fontStyle.FamilyName}, {fontStyle.Size}";
        }

        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The dialog's starting style is built from the current flags; for example, bold with
            // underline gives Bold | Underline.
            var style = System.Drawing.FontStyle.Regular;
            if (fontStyle?.IsBold() == true) style |= System.Drawing.FontStyle.Bold;
            if (fontStyle?.IsItalic() == true) style |= System.Drawing.FontStyle.Italic;
            if (fontStyle?.Decorations.HasFlag(FontDecorationFlags.Underline) == true) style |= System.Drawing.FontStyle.Underline;
            if (fontStyle?.Decorations.HasFlag(FontDecorationFlags.StrikeOut) == true) style |= System.Drawing.FontStyle.Strikeout;

            // With no style set, the default family and size are used; the font and the dialog are
            // both disposed when the method ends.
            using var font = new System.Drawing.Font((fontStyle ?? RenderingDefaults.DefaultFontStyle).FamilyName, (float)(fontStyle ?? RenderingDefaults.DefaultFontStyle).Size, style);
            using var fontDialog = new FontDialog { Font = font, ShowEffects = true };
            if (fontDialog.ShowDialog(FindForm()) != DialogResult.OK)
            {
                return;
            }

            var chosen = fontDialog.Font;
            // The size is taken in points and each of the four decoration flags is set from the
            // chosen font, so flags that were cleared in the dialog are cleared here too.
            var newValue = new FontStyle(chosen.FontFamily.Name, chosen.SizeInPoints);
            newValue.SetDecorationFlag(FontDecorationFlags.Bold, chosen.Bold);
            newValue.SetDecorationFlag(FontDecorationFlags.Italic, chosen.Italic);
            newValue.SetDecorationFlag(FontDecorationFlags.Underline, chosen.Underline);
            newValue.SetDecorationFlag(FontDecorationFlags.StrikeOut, chosen.Strikeout);
            // A cancelled dialog or an unchanged font raises no event.
            if (newValue == fontStyle)
            {
                return;
            }

            // The style is assigned before the event so the text is already refreshed and handlers
            // read the new FontStyle.
            FontStyle = newValue;
            FontStyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Button editor of a line style: its tooltip tells the thickness, dash pattern and colour; the
    /// button opens a menu of the document's thickness and dash pattern presets and the colour dialog,
    /// and raises LineStyleChanged when the style changed.
    /// </summary>
    [ToolboxItem(true)]
    public class LineStyleButtonEdit : ExtendedButtonEdit, IUnitControl
    {
        private IComponentCompositionService componentCompositionService;
        private LineStyleSettings lineStyleSettings;
        private LineStyle lineStyle = new LineStyle();

        public LineStyleButtonEdit()
        {
            Margin = new Padding(4);
            // Only the button is shown; the style's values appear in the tooltip instead.
            Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            UpdateAppearance();
            ButtonClick += OnButtonClick;
        }

        protected override RepositoryItem CreateProperties() => new LineStyleButtonEditRepositoryItem();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new LineStyleButtonEditRepositoryItem Properties => (LineStyleButtonEditRepositoryItem)base.Properties;

        /// <summary>
        /// A service or settings set on the control take precedence over those of its repository item.
        /// </summary>
        public IComponentCompositionService ComponentCompositionService
        {
            get => componentCompositionService ?? Properties.ComponentCompositionService;
            set => componentCompositionService = value;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LineStyleSettings LineStyleSettings
        {
            // Setting the settings refreshes the tooltip, because thickness and dash pattern may
            // be resolved through them.
            get => lineStyleSettings ?? Properties.LineStyleSettings;
            set
            {
                lineStyleSettings = value;
                UpdateAppearance();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; set; }


        public event EventHandler LineStyleChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LineStyle LineStyle
        {
            get => lineStyle;
            set
            {
                if (lineStyle == value)
                {
                    return;
                }
                lineStyle = value;
                UpdateAppearance();
            }
        }

        public void OnMeasurementSystemChanged()
        {
            UpdateAppearance();
        }

        /// <summary>
        /// A preset id takes precedence when settings exist; for example, ThicknessPresetId 2 reads
        /// GetThicknessById(2), while without settings the stored Thickness is used.
        /// </summary>
        private double Thickness => lineStyle.ThicknessPresetId is int id && LineStyleSettings != null ? LineStyleSettings.GetThicknessById(id) : lineStyle.Thickness;

        /// <summary>
        /// This falls back to the stored pattern when there is no preset id, no settings, or the
        /// lookup returns null.
        /// </summary>
        private double[] DashPattern => (lineStyle.DashPatternPresetId is int id ? LineStyleSettings?.GetDashPatternById(id) : null) ?? lineStyle.DashPattern;

        private void UpdateAppearance()
        {
            if (lineStyle == null)
            {
                ToolTip = string.Empty;
                return;
            }

            // Without a unit provider the raw number is shown through ToString, in no particular
            // unit.
            var thickness = UnitConversionsProvider == null ? Thickness.ToString() : UnitConversionsProvider.ToLengthString(Thickness, UnitConversionsProvider.CurrentMeasurementSystem);
            ToolTip = $"{thickness} {LineDashPatternPreset.DashPatternToString(DashPattern)} {lineStyle.Color}";
            Invalidate();
        }

        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The menu lists thickness presets, a separator, dash presets, a separator and
            // "Color...". Both separators are added even when a list is empty, and the menu opens
            // just below the editor.
            var menu = new ContextMenuStrip();
            foreach (var preset in LineStyleSettings?.ThicknessPresets ?? Enumerable.Empty<LineThicknessPreset>())
            {
                // A preset choice stores both the id and its thickness, so the Thickness getter
                // has a value to use when no settings are available.
                menu.Items.Add(preset.Name, null, (s, a) => ChangeLineStyle(style => { style.ThicknessPresetId = preset.Id; style.Thickness = preset.Thickness; }));
            }
            menu.Items.Add(new ToolStripSeparator());
            foreach (var preset in LineStyleSettings?.DashPatternPresets ?? Enumerable.Empty<LineDashPatternPreset>())
            {
                menu.Items.Add(preset.Name, null, (s, a) => ChangeLineStyle(style => { style.DashPatternPresetId = preset.Id; style.DashPattern = preset.DashPattern; }));
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Color...", null, (s, a) => ChooseColor());
            menu.Show(this, 0, Height);
        }

        private void ChooseColor()
        {
            // FullOpen shows the custom colour area; the chosen colour is converted back with its
            // alpha channel kept.
            using var colorDialog = new ColorDialog { FullOpen = true, Color = lineStyle.Color.ToDrawingColor() };
            if (colorDialog.ShowDialog(FindForm()) == DialogResult.OK)
            {
                var color = colorDialog.Color;
                ChangeLineStyle(style => style.Color = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            }
        }

        private void ChangeLineStyle(Action<LineStyle> change)
        {
            // The change is applied to a clone, so the current style stays intact for the
            // comparison; a null style starts from a new LineStyle.
            var newValue = lineStyle?.Clone() ?? new LineStyle();
            change(newValue);
            // Picking the preset or colour already in use raises no event.
            if (newValue == lineStyle)
            {
                return;
            }

            // The style is assigned first so the tooltip is refreshed before handlers read
            // LineStyle.
            LineStyle = newValue;
            LineStyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Settings of <see cref="LineStyleButtonEdit"/>: the buttons, the composition service and the
    /// document's line style presets.
    /// </summary>
    [DesignerCategory("")]
    public class LineStyleButtonEditRepositoryItem : RepositoryItemButtonEdit
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IComponentCompositionService ComponentCompositionService { get; set; }

        /// <summary>
        /// These settings are used only when the control has none of its own.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LineStyleSettings LineStyleSettings { get; set; }
    }
}

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Grid cell settings of the line thickness presets' column (the preview of each thickness).
    /// </summary>
    [DesignerCategory("")]
    public class LineThicknessEditRepositoryItem : RepositoryItem
    {
        /// <summary>
        /// Only the composition service is carried; the dash pattern column's item below has the
        /// same single property.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IComponentCompositionService ComponentCompositionService { get; set; }
    }

    /// <summary>
    /// Grid cell settings of the dash pattern presets' column (the preview of each pattern).
    /// </summary>
    [DesignerCategory("")]
    public class LineDashPatternEditRepositoryItem : RepositoryItem
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IComponentCompositionService ComponentCompositionService { get; set; }
    }
}
