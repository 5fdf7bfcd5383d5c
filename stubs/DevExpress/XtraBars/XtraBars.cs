// Plain stand-in for the DevExpress WinForms bars (DevExpress.XtraBars) and look-and-feel settings, which no
// registry serves. The bar controllers keep their look-and-feel and glyph-size settings; dock controls are
// plain docked controls. It draws nothing. Only the members the parts call.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin,
    }

    /// <summary>The look-and-feel settings of a control or controller.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            UseDefaultLookAndFeel = false;
        }
    }
}

namespace DevExpress.XtraBars
{
    using DevExpress.LookAndFeel;

    public class BarPropertiesBar
    {
        public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
        public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController()
        {
        }

        public BarAndDockingController(IContainer container)
        {
            container?.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public BarPropertiesBar PropertiesBar { get; } = new BarPropertiesBar();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The controller used by bars that name none.</summary>
    public class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController()
        {
        }

        public DefaultBarAndDockingController(IContainer container)
        {
            container?.Add(this);
        }

        public BarAndDockingController Controller { get; } = new BarAndDockingController();
    }

    public class BarManager : Component
    {
        public BarAndDockingController Controller { get; set; }

        public BarAndDockingController GetController() => Controller ?? (Controller = new BarAndDockingController());
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
