using System.Windows;

// The lookless controls (EmplyView, HSProgressBar, AlbumToggleButton) take their default look from
// Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
