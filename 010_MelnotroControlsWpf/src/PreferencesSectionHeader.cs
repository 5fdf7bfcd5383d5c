/*
 * Header label for preference sections whose look comes from the default style registered for this
 * type.
 */
namespace Melnotro.Controls.Wpf;

using System.Windows;
using System.Windows.Controls;

public class PreferencesSectionHeader : Label
{
    static PreferencesSectionHeader()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PreferencesSectionHeader), new FrameworkPropertyMetadata(typeof(PreferencesSectionHeader)));
    }
}
