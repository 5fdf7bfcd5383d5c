using System.Windows;

namespace Melnotro.Controls.Wpf.Themes
{
    /// <summary>
    /// The theme resources of the library's controls. Plug-ins merge their own dictionaries (data
    /// templates for their view models) into it; lookups go through CurrentThemeResources. When a
    /// WPF Application exists, merged dictionaries reach its resources too, so implicit templates
    /// apply.
    /// </summary>
    public static class ThemeManager
    {
        public static ResourceDictionary CurrentThemeResources { get; } = new ResourceDictionary();

        public static event ThemeChangedEventHandler ThemeChanged;

        public static void MergedDictionary(ResourceDictionary dictionary)
        {
            CurrentThemeResources.MergedDictionaries.Add(dictionary);
            Application.Current?.Resources.MergedDictionaries.Add(dictionary);
            ThemeChanged?.Invoke(new ThemeChangedEventArgs(CurrentThemeResources));
        }
    }
}
