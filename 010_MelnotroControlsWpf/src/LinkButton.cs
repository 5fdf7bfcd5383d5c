/*
 * Provides a ToggleButton meant to be styled as a link, adding properties for its kind, underline,
 * text alignment, wrapping, trimming and an optional glyph. The properties carry only defaults and
 * have no change callbacks, and the class never reads them itself, so they take effect through
 * whatever style or template binds to them. The static constructor points WPF at a style keyed by
 * LinkButton instead of the ToggleButton style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Melnotro.Controls.Wpf
{
  public class LinkButton : ToggleButton
  {
    #region Public and internal properies
    /// <summary>
    /// Defaults to EnumButtonKind.LinkButton.
    /// </summary>
    public static readonly DependencyProperty ButtonKindProperty =
      DependencyProperty.Register("ButtonKind", typeof(EnumButtonKind), typeof(LinkButton),
                                  new PropertyMetadata(EnumButtonKind.LinkButton));

    /// <summary>
    /// Defaults to true, with no callback.
    /// </summary>
    public static readonly DependencyProperty ShowTextDecorationProperty =
      DependencyProperty.Register("ShowTextDecoration", typeof(bool), typeof(LinkButton),
                                  new PropertyMetadata(true));

    public static readonly DependencyProperty TextAlignmentProperty =
      DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(LinkButton),
                                  new PropertyMetadata(TextAlignment.Left));

    /// <summary>
    /// Defaults to Wrap, so long text breaks onto new lines unless a style or caller overrides it.
    /// </summary>
    public static readonly DependencyProperty TextWrappingProperty =
      DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(LinkButton),
                                  new PropertyMetadata(TextWrapping.Wrap));

    /// <summary>
    /// Defaults to None, and it combines with TextWrapping, whose default is Wrap.
    /// </summary>
    public static readonly DependencyProperty TextTrimmingProperty =
      DependencyProperty.Register("TextTrimming", typeof(TextTrimming), typeof(LinkButton),
                                  new PropertyMetadata(TextTrimming.None));
    /// <summary>
    /// Defaults to false, so no glyph is requested unless it is set.
    /// </summary>
    public static readonly DependencyProperty ShowGlyphProperty =
      DependencyProperty.Register("ShowGlyph", typeof(bool), typeof(LinkButton),
                                  new PropertyMetadata(false));
    #endregion

    #region Construtors
    static LinkButton()
    {
      DefaultStyleKeyProperty.OverrideMetadata(typeof(LinkButton), new FrameworkPropertyMetadata(typeof(LinkButton)));
    }
    #endregion

    #region Public properties
    public EnumButtonKind ButtonKind
    {
      get { return (EnumButtonKind)GetValue(ButtonKindProperty); }
      set { SetValue(ButtonKindProperty, value); }
    }

    public bool ShowTextDecoration
    {
      get { return (bool)GetValue(ShowTextDecorationProperty); }
      set { SetValue(ShowTextDecorationProperty, value); }
    }

    public TextTrimming TextTrimming
    {
      get { return (TextTrimming)GetValue(TextTrimmingProperty); }
      set { SetValue(TextTrimmingProperty, value); }
    }

    public TextWrapping TextWrapping
    {
      get { return (TextWrapping)GetValue(TextWrappingProperty); }
      set { SetValue(TextWrappingProperty, value); }
    }

    public TextAlignment TextAlignment
    {
      get { return (TextAlignment)GetValue(TextAlignmentProperty); }
      set { SetValue(TextAlignmentProperty, value); }
    }
    public bool ShowGlyph
    {
      get { return (bool)GetValue(ShowGlyphProperty); }
      set { SetValue(ShowGlyphProperty, value); }
    }
    #endregion
  }
}
