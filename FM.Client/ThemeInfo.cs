using System.Windows;

// The client's own controls take their default style from themes/generic.xaml in this assembly
// (007_FM/src/Themes/Generic.xaml); no per-Windows-theme dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
