/*
 * A ComboBox that adds group styles through two dependency properties and carries three display
 * strings. Assigning DefaultGroupStyle or AdditionalGroupStyle runs the same callback, which
 * appends the new style to the ItemsControl's GroupStyle collection. Nothing is removed here, so
 * reassigning either property adds another entry, while assigning null adds nothing and leaves the
 * earlier styles in place.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf;

public class TemplateCombobox : ComboBox
{
    public static readonly DependencyProperty DefaultGroupStyleProperty = DependencyProperty.Register
        (
            nameof(DefaultGroupStyle),
            typeof(GroupStyle),
            typeof(TemplateCombobox),
            new UIPropertyMetadata(null, GroupStyleChanged));

    public static readonly DependencyProperty AdditionalGroupStyleProperty = DependencyProperty.Register
        (
            nameof(AdditionalGroupStyle),
            typeof(GroupStyle),
            typeof(TemplateCombobox),
            new UIPropertyMetadata(null, GroupStyleChanged));

    /// <summary>
    /// ServerName, LocalName and EmptyName only hold text in this class. Their defaults are
    /// "Server", "Local" and "No Template".
    /// </summary>
    public static readonly DependencyProperty ServerNameProperty = DependencyProperty.Register
        (
            nameof(ServerName),
            typeof(string),
            typeof(TemplateCombobox),
            new PropertyMetadata("Server")
        );

    public static readonly DependencyProperty LocalNameProperty = DependencyProperty.Register
        (
            nameof(LocalName),
            typeof(string),
            typeof(TemplateCombobox),
            new PropertyMetadata("Local")
        );

    public static readonly DependencyProperty EmptyNameProperty = DependencyProperty.Register
        (
            nameof(EmptyName),
            typeof(string),
            typeof(TemplateCombobox),
            new PropertyMetadata("No Template")
        );

    public GroupStyle DefaultGroupStyle
    {
        get { return (GroupStyle)GetValue(DefaultGroupStyleProperty); }
        set { SetValue(DefaultGroupStyleProperty, value); }
    }

    public GroupStyle AdditionalGroupStyle
    {
        get { return (GroupStyle)GetValue(AdditionalGroupStyleProperty); }
        set { SetValue(AdditionalGroupStyleProperty, value); }
    }

    public string ServerName
    {
        get { return (string)GetValue(ServerNameProperty); }
        set { SetValue(ServerNameProperty, value); }
    }

    public string LocalName
    {
        get { return (string)GetValue(LocalNameProperty); }
        set { SetValue(LocalNameProperty, value); }
    }

    public string EmptyName
    {
        get { return (string)GetValue(EmptyNameProperty); }
        set { SetValue(EmptyNameProperty, value); }
    }


    private static void GroupStyleChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
        var octboCombobox = (TemplateCombobox)o;

        // The old value is ignored; only the new style is passed on, so styles added earlier stay
        // in the collection.
        octboCombobox.AddGroupStyle(e.NewValue as GroupStyle);
    }

    private void AddGroupStyle(GroupStyle groupStyle)
    {
        // A cleared property arrives here as null and adds nothing.
        if (groupStyle == null)
        {
            return;
        }

        GroupStyle.Add(groupStyle);
    }
}
