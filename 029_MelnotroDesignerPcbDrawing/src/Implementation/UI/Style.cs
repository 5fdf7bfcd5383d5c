/*
 * Keeps one process-wide visual theme, as static colors, pens, brushes and fonts, and pushes it
 * onto WinForms and DevExpress controls. An Init overload picks the theme first: the plain one
 * keeps the Windows XP look, one reads colors from a registered skin, and one reads "key=#color"
 * lines from text and writes them back into that skin. Each skin-based Init ends by rebuilding the
 * GDI pens and brushes from the new colors. ApplySkin then walks a control tree and recolors each
 * control by its type. It also hooks ControlAdded so children added later are skinned too.
 * ApplyDefaultStyle walks the tree the same way to restore flat defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melnotro.Controls.Custom;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using Drawing = System.Drawing;
using DrawingD2D = System.Drawing.Drawing2D;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;


namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    /// <summary>
    /// Every member is static, so a color change after Init affects all controls skinned
    /// afterwards, but not controls that were styled earlier.
    /// </summary>
    public static class Style
    {
        /// <summary>
        /// Lock object used only by DrawGrayBorder, so paint calls that share DefaultBorderPen run
        /// one at a time.
        /// </summary>
        private static object syncObj = new object();
        /// <summary>
        /// Set only at the end of Init(skinName, resources), and after that Init(skinName) returns
        /// at once, so resource colors are not overwritten by colors read from the skin.
        /// </summary>
        private static bool isCustomThemeInit = false;

        /// <summary>
        /// Stays null until a skin-based Init runs, and while it is null or empty ApplySkin does
        /// nothing.
        /// </summary>
        public static string SkinName { get; private set; }

        public const string DarkSkinName = "Melnotro Dark Gray";

        /// <summary>
        /// Pens and brushes are created by CreatePrimitives from the color properties below, so
        /// they only pick up a color change when CreatePrimitives runs again.
        /// </summary>
        public static Drawing.Pen DefaultBorderPen { get; private set; }
        public static Drawing.Brush DefaultControlBrush { get; private set; }
        public static Drawing.Brush PanelBackgroundBrush { get; private set; }

        /// <summary>
        /// These initial values are what the static constructor uses for the first set of
        /// primitives, before any Init overload runs.
        /// </summary>
        public static Drawing.Color DefaultTextColor { get; private set; } = Drawing.SystemColors.WindowText;
        public static Drawing.Color DefaultBorderColor { get; private set; } = Drawing.SystemColors.ControlDark;
        public static Drawing.Color DarkBorderColor { get; private set; } = Drawing.SystemColors.ControlDark;
        public static Drawing.Color DisabledTextColor { get; private set; } = Drawing.Color.Silver;
        public static Drawing.Color DisabledControlColor { get; private set; } = Drawing.Color.DimGray;
        public static Drawing.Color DefaultControlColor { get; private set; } = Drawing.SystemColors.Control;
        /// <summary>
        /// Has no initializer, so it holds default(Color) until Init(skinName, resources) assigns
        /// it.
        /// </summary>
        public static Drawing.Color SystemEditBoxBack { get; set; }
        public static Drawing.Color HighlightTextColor { get; private set; } = Drawing.Color.FromArgb(80, 80, 80);
        public static Drawing.Color VaultExplorerButtonColor { get; private set; } = Drawing.Color.FromArgb(245, 245, 245);

        public static Drawing.Brush DefaultTextBrush { get; private set; }
        public static Drawing.Brush HighlightTextBrush { get; private set; }
        public static Drawing.Brush MenuHighlightBrush { get; private set; }
        public static Drawing.Brush DisabledTextBrush { get; private set; }
        /// <summary>
        /// Fonts and the string format are created once and are not rebuilt by any Init.
        /// </summary>
        public static Drawing.Font MessageFont { get; private set; } = new Drawing.Font("Verdana", 12, Drawing.FontStyle.Regular);
        public static Drawing.Font VaultExplorerButtonFont { get; private set; } = new Drawing.Font("Verdana", 10, Drawing.FontStyle.Regular);
        public static Drawing.StringFormat MessageFormat { get; private set; } = new Drawing.StringFormat()
        {
            Alignment = Drawing.StringAlignment.Center,
            LineAlignment = Drawing.StringAlignment.Center
        };

        public static Drawing.Pen GridLinePen { get; private set; }
        public static Drawing.Brush GridHeaderBrush { get; private set; }
        public static Drawing.Pen GridFocusPen { get; private set; }

        public static Drawing.Color FocusedColor { get; private set; } = Drawing.Color.Transparent;
        public static Drawing.Pen FocusedPen { get; private set; }

        public static Drawing.Color FormActiveColor { get; set; } = Drawing.SystemColors.Control;
        public static Drawing.Color FormInactiveColor { get; set; } = Drawing.SystemColors.Control;
        public static Drawing.Color ScrollBackgroundColor { get; set; } = Drawing.SystemColors.Control;
        public static Drawing.Color PanelBackgroundColor { get; set; } = Drawing.SystemColors.Control;
        public static Drawing.Color PanelGroup { get; set; } = Drawing.SystemColors.Control;
        public static Drawing.Color PlainArea { get; set; } = Drawing.SystemColors.Control;
        public static Drawing.Color ActiveBorderControlColor { get; private set; } = Drawing.SystemColors.Control;
        public static Drawing.Color GridHeaderColor { get; set; } = Drawing.SystemColors.Control;
        public static Drawing.Color ErrorTextColor { get; set; } = Drawing.Color.Red;

        public static Drawing.Color ProgressForegroundColor { get; set; } = Drawing.Color.CornflowerBlue;
        public static Drawing.Color ProgressBackgroundColor { get; set; } = Drawing.Color.CornflowerBlue;
        /// <summary>
        /// Like SystemEditBoxBack, this is only assigned by Init(skinName, resources), and that
        /// overload copies it into ProgressForegroundColor.
        /// </summary>
        public static Drawing.Color SystemPanelActiveCaption { get; set; }
        /// <summary>
        /// Runs before the first member access, so pens and brushes are never null, even if no Init
        /// is called.
        /// </summary>
        static Style()
        {
            CreatePrimitives();
        }

        /// <summary>
        /// Keeps the non-skinned look and leaves SkinName unset, so later ApplySkin calls return
        /// without changing anything.
        /// </summary>
        public static void Init()
        {
            UserLookAndFeel.Default.UseWindowsXPTheme = true;
            SkinManager.DisableFormSkins();
        }

        /// <summary>
        /// Has no effect once Init(skinName, resources) has completed.
        /// </summary>
        public static void Init(string skinName)
        {
            if (isCustomThemeInit)
            {
                return;
            }

            SkinName = skinName;
            UserLookAndFeel.Default.SkinName = skinName;
            UserLookAndFeel.Default.UseWindowsXPTheme = true;
            // Registers the skins in the assembly that defines MelnotroSkins with the skin
            // manager, so skinName can name one of them.
            var assembly = typeof(DevExpress.UserSkins.MelnotroSkins).Assembly;
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(assembly);

            // Colors are read from the skin now active on the default look and feel, which is the
            // one set just above.
            var skin = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default);
            DefaultTextColor = skin.Colors.GetColor(CommonColors.WindowText);
            DefaultBorderColor = skin.Colors.GetColor("BorderColor");
            VaultExplorerButtonColor = skin.Colors.GetColor("VaultExplorerButton");
            HighlightTextColor = skin.Colors.GetColor(CommonColors.HighlightText);
            DefaultControlColor = skin.Colors[CommonColors.Control];
            DisabledTextColor = skin.Colors.GetColor(CommonColors.DisabledText);
            DisabledControlColor = skin.Colors.GetColor(CommonColors.DisabledControl);
            FormActiveColor = skin.Colors.GetColor("FormActiveColor");
            FormInactiveColor = skin.Colors.GetColor("FormInactiveColor");
            // Panel, group and plain-area colors are not read from the skin; they all repeat the
            // control color.
            PanelBackgroundColor = DefaultControlColor;
            PanelGroup = PanelBackgroundColor;
            PlainArea = DefaultControlColor;
            ActiveBorderControlColor = skin.Colors[CommonColors.Control];
            GridHeaderColor = skin.Colors[DevExpress.Skins.GridSkins.SkinHeader];
            ErrorTextColor = skin.Colors.GetColor("Critical");
            // These three colors are fixed values and do not depend on the chosen skin.
            ScrollBackgroundColor = Drawing.Color.FromArgb(73, 73, 73);
            DarkBorderColor = Drawing.Color.FromArgb(49, 49, 49);
            FocusedColor = Drawing.Color.FromArgb(176, 209, 255);

            ProgressBackgroundColor = Drawing.Color.CornflowerBlue;
            ProgressForegroundColor = Drawing.Color.CornflowerBlue;
            // Must come after the color assignments, because each pen and brush takes its color
            // when it is built.
            CreatePrimitives();
        }

        /// <summary>
        /// Unlike Init(skinName), this overload has no early return, so calling it again re-reads
        /// the resources and overwrites the colors.
        /// </summary>
        public static void Init(string skinName, string resources)
        {
            SkinName = skinName;
            UserLookAndFeel.Default.SkinName = skinName;
            UserLookAndFeel.Default.UseWindowsXPTheme = true;
            var assembly = typeof(DevExpress.UserSkins.MelnotroSkins).Assembly;
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(assembly);

            var skin = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default);

            // Every resColors[...] lookup below throws KeyNotFoundException when the key is
            // absent. Properties assigned before the failing key keep their new values, the skin
            // is not updated, and isCustomThemeInit stays false.
            var resColors = GetResourceColors(resources);

            DefaultTextColor = resColors["TextColor"];
            DefaultBorderColor = resColors["ControlBorderColor"];
            VaultExplorerButtonColor = resColors["ControlBackgroundColor"];
            HighlightTextColor = resColors["LinkColor"];
            DefaultControlColor = resColors["ContainerBackgroundColor"];
            DisabledTextColor = resColors["TextDisabledColor"];
            FormActiveColor = resColors["ContentPanelBorderColor"];
            FormInactiveColor = resColors["WindowBorderInactiveColor"];
            DisabledControlColor = resColors["ListBackgroundColor"];
            ActiveBorderControlColor = resColors["FocusBorderColor"];
            // Both border colors end up the same here, while Init(skinName) gives DarkBorderColor
            // a fixed value of its own.
            DarkBorderColor = DefaultBorderColor;
            FocusedColor = resColors["AccentColor"];
            PanelBackgroundColor = resColors["PanelBackgroundColor"];
            PanelGroup = resColors["ContentPanelBorderColor"];
            PlainArea = resColors["ListBackgroundColor"];
            GridHeaderColor = resColors["TablePanelBackgroundColor"];
            ErrorTextColor = resColors["ErrorColor"];
            SystemEditBoxBack = resColors["FieldBackgroundColor"];
            SystemPanelActiveCaption = resColors["AccentColor"];

            // Writes the resource colors back into the active skin, so DevExpress controls that
            // paint from skin colors show the same palette as the static properties.
            skin.Colors[TabSkins.SkinTabPane] = DefaultControlColor;
            skin.Colors[CommonColors.WindowText] = DefaultTextColor;
            skin.Colors["BorderColor"] = DefaultBorderColor;
            skin.Colors["VaultExplorerButton"] = VaultExplorerButtonColor;
            skin.Colors[CommonColors.HighlightText] = HighlightTextColor;
            skin.Colors[CommonColors.Control] = DefaultControlColor;
            skin.Colors[CommonColors.DisabledText] = DisabledTextColor;
            skin.Colors[GridSkins.SkinGridRow] = DefaultControlColor;
            skin.Colors[CommonColors.HideSelection] = FocusedColor;
            skin.Colors[CommonColors.DisabledControl] = DisabledControlColor;
            skin.Colors[CommonColors.ReadOnly] = DisabledControlColor;
            skin.Colors["FormActiveColor"] = FormActiveColor;
            skin.Colors["FormInactiveColor"] = FormInactiveColor;

            ScrollBackgroundColor = Drawing.Color.FromArgb(73, 73, 73);
            // The progress bar colors are taken from the field background and accent resources
            // instead of the fixed value used by Init(skinName).
            ProgressBackgroundColor = SystemEditBoxBack;
            ProgressForegroundColor = SystemPanelActiveCaption;
            CreatePrimitives();

            // Set last, so an exception thrown earlier in this method leaves the flag clear.
            isCustomThemeInit = true;
        }

        /// <summary>
        /// Takes object because component collections are untyped. Anything that is not a
        /// BarManager is ignored, and for a BarManager its bar controller's look and feel is
        /// switched to SkinName.
        /// </summary>
        private static void ApplySkinBarManager(object control)
        {
            BarManager bm = control as BarManager;
            if (bm != null)
            {
                var barController = bm.GetController();
                barController.LookAndFeel.Style = LookAndFeelStyle.Skin;
                barController.LookAndFeel.UseDefaultLookAndFeel = false;
                barController.LookAndFeel.UseWindowsXPTheme = false;
                barController.LookAndFeel.SkinName = SkinName;
            }
        }

        /// <summary>
        /// Recurses depth-first through control.Controls, so one call on a form styles the whole
        /// tree. The type checks are independent ifs run in order, so a control matching several
        /// gets every matching change, and the later one wins where they overlap.
        /// </summary>
        public static void ApplySkin(Control control)
        {
            if (string.IsNullOrEmpty(SkinName))
            {
                return;
            }

            // Removing the handler before adding it means repeated ApplySkin calls on the same
            // control leave exactly one subscription. Each control visited by the recursion gets
            // its own handler.
            UserLookAndFeel.Default.SetSkinStyle(SkinName);
            control.ControlAdded -= ApplySkinToNewChild;
            control.ControlAdded += ApplySkinToNewChild;

            // Looked up once per call and used by the editor, DataGridView and grid branches
            // below.
            var commonSkin = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default);
            var editorsSkin = DevExpress.Skins.EditorsSkins.GetSkin(UserLookAndFeel.Default);
            var gridSkin = DevExpress.Skins.GridSkins.GetSkin(UserLookAndFeel.Default);

            // Custom drawing is switched off before skinning, so the control's own painting does
            // not hide the skin.
            if (control is IMelnotroCustomControl)
            {
                (control as IMelnotroCustomControl).DisableCustomDraw();
            }

            // Stops the control from following the global default look and feel and pins it to
            // SkinName with XP theming off.
            if (control is ISupportLookAndFeel)
            {
                ISupportLookAndFeel c = control as ISupportLookAndFeel;
                c.LookAndFeel.Style = LookAndFeelStyle.Skin;
                c.LookAndFeel.UseDefaultLookAndFeel = false;
                c.LookAndFeel.UseWindowsXPTheme = false;
                c.LookAndFeel.SkinName = SkinName;
            }

            // Check editors and editors whose parent is an ExLookUpEdit keep their own border and
            // colors. All other editors get a simple border plus normal, focused, disabled and
            // read-only colors.
            if (control is DevExpress.XtraEditors.BaseEdit && !(control is CheckEdit) && !(control.Parent is Melnotro.Controls.ComboBox.ExLookUpEdit))
            {
                (control as DevExpress.XtraEditors.BaseEdit).BorderStyle = BorderStyles.Simple;
                DevExpress.XtraEditors.BaseEdit be = control as DevExpress.XtraEditors.BaseEdit;
                // The back color is read from the editors skin's text box element, not from the
                // static properties.
                var txtColor = editorsSkin[EditorsSkins.SkinTextBox].Color.BackColor;
                be.Properties.Appearance.BackColor = txtColor;
                be.Properties.Appearance.BorderColor = DarkBorderColor;
                be.Properties.AppearanceFocused.BorderColor = ActiveBorderControlColor;
                be.Properties.AppearanceDisabled.BackColor = DisabledControlColor;
                be.Properties.AppearanceDisabled.ForeColor = DisabledTextColor;
                be.Properties.AppearanceReadOnly.BackColor = DisabledControlColor;
                be.Properties.AppearanceReadOnly.ForeColor = DisabledTextColor;
            }

            // A TableLayoutPanel gets DefaultControlColor here, which the TableLayoutPanel branch
            // near the end then replaces with PanelBackgroundColor.
            if (control is UserControl || control is SplitContainer || control is TableLayoutPanel)
            {
                control.BackColor = DefaultControlColor;
                control.ForeColor = DefaultTextColor;
            }

            if (control is System.Windows.Forms.Panel || control is DevExpress.XtraEditors.PanelControl)
            {
                control.BackColor = PanelBackgroundColor;
                control.ForeColor = DefaultTextColor;
            }

            if (control is System.Windows.Forms.Form)
            {
                (control as Form).BackColor = DefaultControlColor;
                (control as Form).ForeColor = DefaultTextColor;
            }

            // Handles BarManagers held as components of a container, which are not in the Controls
            // collection.
            if (control is IContainer)
            {
                foreach (var indexer in (control as IContainer).Components)
                {
                    ApplySkinBarManager(indexer);
                }
            }

            if (control is System.Windows.Forms.GroupBox)
            {
                (control as System.Windows.Forms.GroupBox).ForeColor = DefaultTextColor;
                (control as System.Windows.Forms.GroupBox).FlatStyle = FlatStyle.Flat;
            }

            // Reaches the BarManager through its dock control, which is in the Controls
            // collection.
            if (control is BarDockControl)
            {
                ApplySkinBarManager((control as BarDockControl).Manager);
            }

            // Because this is an else-if, a control that is both a VaultExplorerButton and a
            // BaseRoundedEdit only gets the button styling.
            if (control is VaultExplorerButton)
            {
                (control as VaultExplorerButton).CornerRadius = 4;
                (control as VaultExplorerButton).BorderColor = DefaultBorderColor;
                (control as VaultExplorerButton).Color = VaultExplorerButtonColor;
            }
            else if (control is BaseRoundedEdit)
            {
                (control as BaseRoundedEdit).CornerRadius = 4;
                // Read-only rounded edits get the normal border color, and editable ones get
                // DarkBorderColor.
                if ((control as BaseRoundedEdit).ReadOnly)
                {
                    (control as BaseRoundedEdit).BorderColor = DefaultBorderColor;
                }
                else
                {
                    (control as BaseRoundedEdit).BorderColor = DarkBorderColor;
                }
            }

            // Resetting the appearances clears local colors, so the tab control paints only from
            // the skin.
            if (control is XtraTabControl)
            {
                (control as XtraTabControl).PaintStyleName = "Skin";
                (control as XtraTabControl).Appearance.Reset();
                (control as XtraTabControl).AppearancePage.Reset();
            }

            if (control is LabelControl)
            {
                (control as LabelControl).Appearance.ForeColor = DefaultTextColor;
            }

            if (control is System.Windows.Forms.Label)
            {
                (control as System.Windows.Forms.Label).ForeColor = DefaultTextColor;
            }

            if (control is Melnotro.Controls.Custom.DropDownLabel)
            {
                (control as Melnotro.Controls.Custom.DropDownLabel).TextColor = DefaultTextColor;
            }

            // The radio group drops its border and uses the panel color in normal, disabled and
            // read-only states, so it blends into its parent panel.
            if (control is RadioGroup)
            {
                (control as RadioGroup).BorderStyle = BorderStyles.NoBorder;
                RadioGroup rg = control as RadioGroup;
                rg.Properties.Appearance.BackColor = PanelBackgroundColor;
                rg.Properties.AppearanceDisabled.BackColor = PanelBackgroundColor;
                rg.Properties.AppearanceReadOnly.BackColor = PanelBackgroundColor;
            }

            if (control is MemoEdit)
            {
                (control as MemoEdit).Properties.AppearanceReadOnly.ForeColor = DefaultTextColor;
            }

            // Start and end colors are the same, so the bar is drawn in one color with no
            // gradient. This control uses UltraFlat, overriding the Skin style set earlier for
            // ISupportLookAndFeel controls.
            if (control is ProgressBarControl)
            {
                ProgressBarControl pb = control as ProgressBarControl;
                pb.Properties.StartColor = ProgressForegroundColor;
                pb.Properties.EndColor = ProgressForegroundColor;
                pb.Properties.ProgressViewStyle = ProgressViewStyle.Broken;
                pb.BorderStyle = BorderStyles.Simple;
                pb.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            }

            // Only a main view that is a GridView is reset to skin painting. Other view types are
            // left as they are.
            if (control is DevExpress.XtraGrid.GridControl)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = (control as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view != null)
                {
                    view.Appearance.Reset();
                    view.PaintStyleName = "Skin";

                    if (view is IMelnotroCustomControl)
                    {
                        (view as IMelnotroCustomControl).DisableCustomDraw();
                    }
                }
            }

            // Header visual styles must be off, or Windows draws the column headers itself and
            // ignores the header cell style colors set below.
            if (control is System.Windows.Forms.DataGridView)
            {
                (control as System.Windows.Forms.DataGridView).EnableHeadersVisualStyles = false;
                System.Windows.Forms.DataGridView g = control as System.Windows.Forms.DataGridView;
                g.ColumnHeadersDefaultCellStyle.ForeColor = DefaultTextColor;
                g.ColumnHeadersDefaultCellStyle.BackColor = gridSkin[GridSkins.SkinHeader].Color.BackColor;
                g.RowHeadersDefaultCellStyle.BackColor = gridSkin[GridSkins.SkinGridRow].Color.BackColor;

                g.RowsDefaultCellStyle.BackColor = gridSkin[GridSkins.SkinGridRow].Color.BackColor;
                g.RowsDefaultCellStyle.SelectionBackColor = commonSkin.Colors[CommonColors.Highlight];
                g.RowsDefaultCellStyle.SelectionForeColor = HighlightTextColor;

                g.DefaultCellStyle.BackColor = gridSkin[GridSkins.SkinGridRow].Color.BackColor;
                g.DefaultCellStyle.SelectionBackColor = commonSkin.Colors[CommonColors.Highlight];
                g.DefaultCellStyle.SelectionForeColor = HighlightTextColor;

                g.GridColor = gridSkin[GridSkins.SkinGridLine].Color.ForeColor;
                g.BackgroundColor = gridSkin[GridSkins.SkinGridRow].Color.BackColor;
            }

            // Only tab items are reset. Other backstage item types keep their appearance.
            if (control is BackstageViewControl)
            {
                (control as BackstageViewControl).PaintStyle = BackstageViewPaintStyle.Default;
                var items = (control as BackstageViewControl).Items.OfType<BackstageViewTabItem>();
                foreach (var item in items)
                {
                    item.Appearance.Reset();
                    item.AppearanceSelected.Reset();
                    item.AppearanceDisabled.Reset();
                    item.AppearanceHover.Reset();
                }
            }

            if (control is BackstageViewClientControl)
            {
                BackstageViewClientControl c = control as BackstageViewClientControl;
                c.Appearance.Reset();
                c.BackColor = PanelBackgroundColor;
                c.ForeColor = DefaultTextColor;
            }

            if (control is TableLayoutPanel)
            {
                (control as TableLayoutPanel).BackColor = PanelBackgroundColor;
                (control as TableLayoutPanel).ForeColor = DefaultTextColor;
            }

            // Non-Control entries are skipped. Each child is styled after its parent, so a child's
            // explicit colors win over colors it inherits.
            foreach (var controlObject in control.Controls)
            {
                if (controlObject is Control)
                {
                    ApplySkin(controlObject as Control);
                }
            }
        }

        /// <summary>
        /// Mirrors ApplySkin in reverse: skinning is turned off (flat style, XP theme, empty skin
        /// name) and grids switch to the MixedXP paint style. Controls not named here keep whatever
        /// colors they already have.
        /// </summary>
        public static void ApplyDefaultStyle(Control control)
        {
            if (control is ISupportLookAndFeel)
            {
                ISupportLookAndFeel c = control as ISupportLookAndFeel;
                c.LookAndFeel.Style = LookAndFeelStyle.Flat;
                c.LookAndFeel.UseDefaultLookAndFeel = false;
                c.LookAndFeel.UseWindowsXPTheme = true;
                // An empty skin name together with the flat style means no DevExpress skin is used
                // for this control.
                c.LookAndFeel.SkinName = "";
            }

            if (control is XtraTabControl)
            {
                (control as XtraTabControl).PaintStyleName = "Melnotro";
                (control as XtraTabControl).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            }
            if (control is SimpleButton)
            {
                (control as SimpleButton).ShowFocusRectangle = DefaultBoolean.False;
            }
            if (control is CheckEdit)
            {
                (control as CheckEdit).Properties.AllowFocused = false;
            }
            if (control is System.Windows.Forms.UserControl)
            {
                (control as System.Windows.Forms.UserControl).BackColor = System.Drawing.SystemColors.Control;
                (control as System.Windows.Forms.UserControl).ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // The grid control and its GridView main view are both switched, so the view does not
            // keep a paint style left by an earlier ApplySkin.
            if (control is DevExpress.XtraGrid.GridControl)
            {
                (control as DevExpress.XtraGrid.GridControl).SwitchPaintStyle("MixedXP");
                DevExpress.XtraGrid.Views.Grid.GridView view = (control as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view != null)
                {
                    view.PaintStyleName = "MixedXP";
                }
            }

            foreach (var controlObject in control.Controls)
            {
                if (controlObject is Control)
                {
                    ApplyDefaultStyle(controlObject as Control);
                }
            }
        }

        /// <summary>
        /// Parses text with one "key=#color" entry per line into a dictionary. For example
        /// "TextColor=#FFFFFF" splits into "TextColor" and "#FFFFFF", which
        /// ColorTranslator.FromHtml turns into white.
        /// </summary>
        private static Dictionary<string, Drawing.Color> GetResourceColors(string resources)
        {
            Dictionary<string, Drawing.Color> resColors = new Dictionary<string, Drawing.Color>();
            // Splits only on Environment.NewLine and drops empty lines, so text using another line
            // ending becomes a single entry.
            var resSplit = resources.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string res in resSplit)
            {
                var values = res.Split('=');
                // Lines with more or fewer than one '=' are skipped, and so are values that do not
                // start with '#'. Nothing is trimmed, so "TextColor = #FFFFFF" is skipped because
                // its value begins with a space.
                if (values.Count() == 2 && values[1].StartsWith("#"))
                {
                    Drawing.Color col = System.Drawing.ColorTranslator.FromHtml(values[1]);
                    // Dictionary.Add throws ArgumentException if a key appears twice.
                    resColors.Add(values[0], col);
                }
            }
            return resColors;
        }

        /// <summary>
        /// Each old primitive is disposed before it is replaced, so calling this again after a
        /// color change frees the GDI handles it held.
        /// </summary>
        private static void CreatePrimitives()
        {
            DefaultBorderPen?.Dispose();
            DefaultBorderPen = new Drawing.Pen(DefaultBorderColor, 1);

            DefaultTextBrush?.Dispose();
            DefaultTextBrush = new Drawing.SolidBrush(DefaultTextColor);

            HighlightTextBrush?.Dispose();
            HighlightTextBrush = new Drawing.SolidBrush(HighlightTextColor);

            // Grid pens and brushes come from the grid skin of the current default look and feel,
            // not from the static color properties.
            var skin = DevExpress.Skins.GridSkins.GetSkin(UserLookAndFeel.Default);
            GridLinePen?.Dispose();
            GridLinePen = new Drawing.Pen(skin[GridSkins.SkinGridLine].Color.ForeColor);
            GridHeaderBrush?.Dispose();
            GridHeaderBrush = new Drawing.SolidBrush(skin[GridSkins.SkinHeader].Color.BackColor);
            GridFocusPen?.Dispose();
            // Only an exact match with DarkSkinName gives a white focus pen. Every other skin
            // name, and a null one, gives orange. The pen is dotted in both cases.
            GridFocusPen = new Drawing.Pen(SkinName == DarkSkinName ? Drawing.Color.White : Drawing.Color.Orange)
            {
                DashStyle = Drawing.Drawing2D.DashStyle.Dot
            };

            DisabledTextBrush?.Dispose();
            DisabledTextBrush = new Drawing.SolidBrush(DisabledTextColor);

            FocusedPen?.Dispose();
            FocusedPen = new Drawing.Pen(FocusedColor);

            DefaultControlBrush?.Dispose();
            DefaultControlBrush = new Drawing.SolidBrush(DefaultControlColor);

            PanelBackgroundBrush?.Dispose();
            PanelBackgroundBrush = new Drawing.SolidBrush(PanelBackgroundColor);

            MenuHighlightBrush?.Dispose();
            // The menu highlight brush uses a fixed color and does not follow the theme.
            MenuHighlightBrush = new Drawing.SolidBrush(Drawing.Color.FromArgb(97, 130, 163));
        }

        /// <summary>
        /// ControlAdded handler attached by ApplySkin. It skins the new control and its subtree,
        /// and it also hooks that control's own ControlAdded.
        /// </summary>
        private static void ApplySkinToNewChild(object sender, ControlEventArgs e)
        {
            ApplySkin(e.Control);
        }

        /// <summary>
        /// Only sets border style and color on editors, with no skin check. It recurses only into
        /// non-editor containers, so controls nested inside an editor are not visited.
        /// </summary>
        public static void ApplyToControls(Control controlsOwner)
        {
            foreach (Control control in controlsOwner.Controls)
            {
                if (control is BaseEdit)
                {
                    (control as BaseEdit).Properties.BorderStyle = BorderStyles.Simple;
                    (control as BaseEdit).Properties.Appearance.BorderColor = DefaultBorderColor;
                }
                else
                {
                    if (control.Controls.Count > 0)
                    {
                        ApplyToControls(control);
                    }
                }
            }
        }

        /// <summary>
        /// Meant to be attached to a Paint event. A sender that is not a Control draws nothing.
        /// </summary>
        public static void DrawGrayBorder(object sender, PaintEventArgs e)
        {
            lock (syncObj)
            {
                if (sender is Control)
                {
                    var square = (sender as Control).ClientRectangle;
                    // Width and height are reduced by one because DrawRectangle with a one-pixel
                    // pen draws its right and bottom edges at x+width and y+height. For a 100×50
                    // client area the rectangle is 0,0,99,49, so the edges fall on pixel columns 0
                    // and 99 and rows 0 and 49, inside the client area.
                    var rect = new Drawing.Rectangle(0, 0, square.Width - 1, square.Height - 1);
                    e.Graphics.DrawRectangle(DefaultBorderPen, rect);
                }
            }
        }
    }
}
