// Plain stand-in for the DevExpress skin engine and the skinned WinForms controls (DevExpress.Skins,
// DevExpress.UserSkins, DevExpress.XtraTab, DevExpress.XtraBars.Ribbon backstage, look-and-feel support),
// which no registry serves. A skin is a named table of colours and of element colours (back/fore) that
// code reads and writes; skins are kept per product (common, editors, grid, tab) and skin name. Nothing is
// painted from them here. Only the members the parts call.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.LookAndFeel
{
    public interface ISupportLookAndFeel
    {
        UserLookAndFeel LookAndFeel { get; }
    }
}

namespace DevExpress.Skins
{
    public class SkinElementColor
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class SkinElement
    {
        public SkinElementColor Color { get; } = new SkinElementColor();
    }

    /// <summary>The named colours of a skin; a colour never set reads as Color.Empty.</summary>
    public class SkinColors
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Color this[string name]
        {
            get => GetColor(name);
            set => colors[name] = value;
        }

        public Color GetColor(string name) => colors.TryGetValue(name, out var color) ? color : Color.Empty;
    }

    public class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public Skin(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public SkinColors Colors { get; } = new SkinColors();

        public SkinElement this[string elementName] => elements.TryGetValue(elementName, out var e) ? e : elements[elementName] = new SkinElement();
    }

    /// <summary>The skins of every product by skin name, and the assemblies registered as skin sources.</summary>
    public class SkinManager
    {
        private readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();
        private readonly List<Assembly> assemblies = new List<Assembly>();

        public static SkinManager Default { get; } = new SkinManager();

        public static bool AllowFormSkins { get; private set; } = true;

        public static void DisableFormSkins() => AllowFormSkins = false;

        public static void EnableFormSkins() => AllowFormSkins = true;

        public IReadOnlyList<Assembly> Assemblies => assemblies;

        public void RegisterAssembly(Assembly assembly)
        {
            if (!assemblies.Contains(assembly))
                assemblies.Add(assembly);
        }

        public Skin GetSkin(string product, string skinName)
        {
            var key = product + "/" + (skinName ?? string.Empty);
            return skins.TryGetValue(key, out var skin) ? skin : skins[key] = new Skin(skinName);
        }
    }

    public static class CommonColors
    {
        public const string WindowText = "WindowText";
        public const string HighlightText = "HighlightText";
        public const string Highlight = "Highlight";
        public const string Control = "Control";
        public const string DisabledText = "DisabledText";
        public const string DisabledControl = "DisabledControl";
        public const string HideSelection = "HideSelection";
        public const string ReadOnly = "ReadOnly";
    }

    public static class CommonSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.Default.GetSkin("Common", lookAndFeel?.SkinName);
    }

    public static class EditorsSkins
    {
        public const string SkinTextBox = "TextBox";

        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.Default.GetSkin("Editors", lookAndFeel?.SkinName);
    }

    public static class GridSkins
    {
        public const string SkinHeader = "Header";
        public const string SkinGridRow = "GridRow";
        public const string SkinGridLine = "GridLine";

        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.Default.GetSkin("Grid", lookAndFeel?.SkinName);
    }

    public static class TabSkins
    {
        public const string SkinTabPane = "TabPane";

        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.Default.GetSkin("Tab", lookAndFeel?.SkinName);
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The parts' own skin library, registered by its assembly; it brings no skin images here.</summary>
    public static class MelnotroSkins
    {
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : Control, ISupportLookAndFeel
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string PaintStyleName { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearancePage { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum BackstageViewPaintStyle
    {
        Default,
        Flat,
        Skin,
    }

    public class BackstageViewTabItem
    {
        public string Caption { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHover { get; } = new AppearanceObject();
    }

    public class BackstageViewControl : Control
    {
        public BackstageViewPaintStyle PaintStyle { get; set; }
        public List<object> Items { get; } = new List<object>();
    }

    public class BackstageViewClientControl : Control
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}

namespace DevExpress.Skins
{
    /// <summary>Gives the skin a control is painted with.</summary>
    public interface ISkinProvider
    {
        string SkinName { get; }
    }
}

namespace DevExpress.Skins.XtraForm
{
    using DevExpress.Utils.Drawing;

    /// <summary>
    /// Paints a form's caption: its text in the caption row (TextBounds) with the form's font and colour.
    /// </summary>
    public class FormPainter
    {
        public FormPainter(Control owner, ISkinProvider provider)
        {
            Owner = owner;
            Provider = provider;
        }

        public Control Owner { get; }
        public ISkinProvider Provider { get; }
        public string Text => Owner.Text;
        public Rectangle TextBounds => new Rectangle(0, 0, Owner.Width, SystemInformation.CaptionHeight);
        public bool AllowHtmlDraw { get; set; }

        public void Draw(GraphicsCache cache)
        {
            DrawText(cache);
        }

        protected virtual void DrawText(GraphicsCache cache)
        {
            var appearance = GetDefaultAppearance();
            cache.DrawString(Text, appearance.Font, appearance.GetForeBrush(cache), TextBounds, appearance.GetStringFormat());
        }

        protected AppearanceObject GetDefaultAppearance() => new AppearanceObject { Font = Owner.Font, ForeColor = Owner.ForeColor };

        protected int CalcTextHeight(GraphicsCache cache, AppearanceObject appearance) =>
            (int)System.Math.Ceiling(cache.Graphics.MeasureString(Text ?? string.Empty, appearance.Font ?? Owner.Font).Height);

        /// <summary>Captions with markup are drawn as their plain text.</summary>
        protected void DrawHtmlText(GraphicsCache cache, AppearanceObject appearance)
        {
            cache.DrawString(Text, appearance.Font ?? Owner.Font, appearance.GetForeBrush(cache), TextBounds, appearance.GetStringFormat());
        }

        /// <summary>The plain caption has no shadow.</summary>
        protected void DrawTextShadow(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds)
        {
        }
    }
}

namespace DevExpress.Utils
{
    public static class RectangleHelper
    {
        /// <summary>A rectangle of the size, centred in the bounds.</summary>
        public static Rectangle GetCenterBounds(Rectangle bounds, Size size) =>
            new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
    }
}

