/*
 * Provides an overlay control that shows a title, an optional description and its content, and
 * switches between the "Visible" and "Collapsed" visual states according to DeferedVisibility. All
 * dependency properties are registered in the static constructor. Each time the template is
 * applied, the current state and content are pushed again, because a callback that ran before the
 * template existed, or a default that never changed, would otherwise leave the template out of
 * date. ActualContent is a read-only mirror of Content, updated on template application and on
 * every content change.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace Melnotro.Controls.Wpf
{
  public class LoadingIndicator : ContentControl
  {
    static LoadingIndicator()
    {
      Type type = typeof(LoadingIndicator);

      // Look-and-feel related properties
      DefaultStyleKeyProperty.OverrideMetadata(typeof(LoadingIndicator), new FrameworkPropertyMetadata(type));

      // Title defaults to "Loading...", and Description defaults to null.
      TitleProperty = DependencyProperty.Register("Title", typeof(string), type, new PropertyMetadata("Loading..."));
      DescriptionProperty = DependencyProperty.Register("Description", typeof(string), type, new PropertyMetadata(null));
      // Defaults to true. Only a change runs the callback, so the initial state is set in
      // OnApplyTemplate.
      DeferedVisibilityProperty = DependencyProperty.Register("DeferedVisibility", typeof(bool), type, new PropertyMetadata(true, OnDeferedVisibilityPropertyChanged));
      ShowShadowProperty = DependencyProperty.Register("ShowShadow", typeof(bool), type, new PropertyMetadata(true));
      ContentPaddingProperty = DependencyProperty.Register("ContentPadding", typeof(Thickness), type, new PropertyMetadata(new Thickness()));
      // Defaults to Large, and it holds the same enum that LargeIndicatorVisibilityConverter and
      // LoadingIndicatorTemplateSelector branch on.
      ModeProperty = DependencyProperty.Register(nameof(Mode), typeof(LoadingIndicatorMode), type, new PropertyMetadata(LoadingIndicatorMode.Large));

      // ActualContent
      ActualContentPropertyKey = DependencyProperty.RegisterReadOnly("ActualContent", typeof(object), type, new FrameworkPropertyMetadata(null));
      // This must follow the RegisterReadOnly call, because it reads the key that call produced.
      ActualContentProperty = ActualContentPropertyKey.DependencyProperty;
    }

    /// <summary>
    /// Holds the only handle able to write ActualContent, which is why the property's setter is
    /// internal.
    /// </summary>
    private static readonly DependencyPropertyKey ActualContentPropertyKey;

    public LoadingIndicator()
    {
      // Also sets the style key locally on each instance, on top of the override in the static
      // constructor.
      SetValue(DefaultStyleKeyProperty, typeof(LoadingIndicator));
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      // Applies the visual state now that the template's states exist. Calls to GoToState made
      // before this had no template to act on.
      OnDeferedVisibilityChanged();
      ChangeContentIfNeed(this.Content);
    }

    protected override void OnContentChanged(object oldContent, object newContent)
    {
      base.OnContentChanged(oldContent, newContent);
      ChangeContentIfNeed(newContent);
    }

    private static void OnDeferedVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((LoadingIndicator)d).OnDeferedVisibilityChanged();
    }

    #region Mode

    public static readonly DependencyProperty ModeProperty;

    public LoadingIndicatorMode Mode
    {
      get { return (LoadingIndicatorMode)GetValue(ModeProperty); }
      set { SetValue(ModeProperty, value); }
    }
    #endregion

    #region Title

    public static readonly DependencyProperty TitleProperty;

    public string Title
    {
      get { return (string)GetValue(TitleProperty); }
      set { SetValue(TitleProperty, value); }
    }
    #endregion

    #region Description

    public static readonly DependencyProperty DescriptionProperty;

    public string Description
    {
      get { return (string)GetValue(DescriptionProperty); }
      set { SetValue(DescriptionProperty, value); }
    }
    #endregion

    /// <summary>
    /// Copies the content unchanged into ActualContent.
    /// </summary>
    private void ChangeContentIfNeed(object newContent)
    {
      this.ActualContent = newContent;
    }

    private void OnDeferedVisibilityChanged()
    {
      // Transitions are requested, so a template that defines them animates between "Visible" and
      // "Collapsed".
      VisualStateManager.GoToState(this, this.DeferedVisibility ? "Visible" : "Collapsed", useTransitions: true);
    }

    #region DeferedVisibility
    public static readonly DependencyProperty DeferedVisibilityProperty;

    public bool DeferedVisibility
    {
      get { return (bool)GetValue(DeferedVisibilityProperty); }
      set { SetValue(DeferedVisibilityProperty, value); }
    }
    #endregion

    #region ActualContent
    public static readonly DependencyProperty ActualContentProperty;

    public object ActualContent
    {
      get { return GetValue(ActualContentProperty); }
      internal set { SetValue(ActualContentPropertyKey, value); }
    }
    #endregion

    public static readonly DependencyProperty ShowShadowProperty;

    public bool ShowShadow
    {
      get { return (bool)GetValue(ShowShadowProperty); }
      set { SetValue(ShowShadowProperty, value); }
    }


    public static readonly DependencyProperty ContentPaddingProperty;
    /// <summary>
    /// Defaults to a zero Thickness, meaning no padding.
    /// </summary>
    public Thickness ContentPadding
    {
      get { return (Thickness)GetValue(ContentPaddingProperty); }
      set { SetValue(ContentPaddingProperty, value); }
    }

  }
}
