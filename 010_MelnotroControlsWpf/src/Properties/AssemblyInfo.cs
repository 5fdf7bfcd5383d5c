using System.Windows;

// The default styles of the library's own control types (TextBox, TextBoxSearch, TreeView) are in Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
