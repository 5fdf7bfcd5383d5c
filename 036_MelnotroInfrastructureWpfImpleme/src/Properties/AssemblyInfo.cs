using System.Windows;

// The default styles of this assembly's windows (ProgressWindow, DialogWindow, StandardDialogWindow) are in Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
