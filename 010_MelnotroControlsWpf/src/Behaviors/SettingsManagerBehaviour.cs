/*
 * Restores saved UI state for a WPF element according to its runtime type: window placement,
 * expanded flags, DevExpress grid layouts, or plain height and width. LoadExistingSettings picks
 * the loaders, and each loader calls the inherited LoadSetting with three things: a key built from
 * the element's Name, a callback that applies a stored value, and a callback that reads the
 * current one. The inherited ParametersToSave value chooses which dimensions are kept. Grid
 * layouts are applied only after the grid raises Loaded.
 */
using DevExpress.Xpf.Grid;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Grid = DevExpress.Xpf.Grid.GridControl;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class SettingsManagerBehaviour : SettingsManagerBehaviourBase<FrameworkElement>
    {
        /// <summary>
        /// The type checks are independent, so one element can match several of them; any element
        /// that is not a grid, windows included, also gets its height and width loaded through
        /// LoadBaseUiElementSettings.
        /// </summary>
        protected override void LoadExistingSettings()
        {
            if (ThisElement is Window)
                LoadWindowSettings((Window)ThisElement);

            if (ThisElement is IExpandableControl)
                LoadIExpandableSettings((IExpandableControl)ThisElement);

            if (ThisElement is Expander)
                LoadExpanderSettings((Expander)ThisElement);

            if (ThisElement is Grid)
                LoadDXGridSettings((Grid)ThisElement);
            else
                LoadBaseUiElementSettings();
        }

        private void LoadExpanderSettings(Expander expanderControl)
        {
            // The key joins Name and the property name, so an expander named Filters is stored
            // under "FiltersIsExpanded".
            LoadSetting<bool>($"{ThisElement.Name}{nameof(expanderControl.IsExpanded)}", d =>
            {
                expanderControl.IsExpanded = d;
            }, () => expanderControl.IsExpanded);
        }

        private void LoadIExpandableSettings(IExpandableControl expandableControl)
        {
            LoadSetting<bool>($"{ThisElement.Name}{nameof(expandableControl.IsExpanded)}", d =>
            {
                expandableControl.IsExpanded = d;
            }, () => expandableControl.IsExpanded);
        }

        private void LoadBaseUiElementSettings()
        {
            // None skips loading entirely, because the switch below would otherwise fall into
            // default and load both dimensions.
            if (ParametersToSave == FrameworkElementParametersToSave.None) return;

            switch (ParametersToSave)
            {
                case FrameworkElementParametersToSave.Height:
                    LoadHeight();
                    break;
                case FrameworkElementParametersToSave.Width:
                    LoadWidth();
                    break;
                case FrameworkElementParametersToSave.HeightAndWidth:
                // Any unrecognised value is handled like HeightAndWidth.
                default:
                    LoadWidth();
                    LoadHeight();
                    break;
            }

            void LoadHeight()
            {
                // The key is Name plus the enum member name, e.g. "PanelHeight" for an element
                // named Panel.
                LoadSetting<double>($"{ThisElement.Name}{FrameworkElementParametersToSave.Height}", d =>
                {
                    ThisElement.Height = d;
                }, () => ThisElement.Height);
            }
            void LoadWidth()
            {
                LoadSetting<double>($"{ThisElement.Name}{FrameworkElementParametersToSave.Width}", d =>
                {
                    ThisElement.Width = d;
                }, () => ThisElement.Width);
            }
        }

        private void LoadWindowSettings(Window window)
        {
            // Manual startup location stops WPF from moving the window away from the restored
            // placement.
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            if (window is Window wpfWindow)
            {
                LoadSetting<string>(ThisElement.Name + "WindowPosition", placement =>
                {
                    // The size is captured before SetPlacement so that dimensions not selected in
                    // ParametersToSave can be put back afterwards. With Height, the restored
                    // height stays and the width returns to its earlier value. With
                    // HeightAndWidth, the placement's size is kept as it is.
                    double height = wpfWindow.ActualHeight;
                    double width = wpfWindow.ActualWidth;

                    wpfWindow.SetPlacement(placement);
                    if (ParametersToSave == FrameworkElementParametersToSave.None)
                    {
                        wpfWindow.Height = height;
                        wpfWindow.Width = width;
                        return;
                    }
                    else if (ParametersToSave == FrameworkElementParametersToSave.Height)
                    {
                        wpfWindow.Width = width;
                        return;
                    }
                    else if (ParametersToSave == FrameworkElementParametersToSave.Width)
                    {
                        wpfWindow.Height = height;
                        return;
                    }
                }, () => wpfWindow.GetPlacement());
            }
            else
            {
                LoadSetting<double>(ThisElement.Name + "Top", d =>
                {
                    window.Top = d;
                }, () => window.Top);
                LoadSetting<double>(ThisElement.Name + "Left", d =>
                {
                    window.Left = d;
                }, () => window.Left);
            }
        }

        private void LoadDXGridSettings(Grid grid)
        {
            LoadSetting<string>(ThisElement.Name + "Layout", xml =>
            {
                // Restoring waits for Loaded, and the handler removes itself in finally, so it
                // runs only once even when the restore throws.
                void onLoaded(object sender, RoutedEventArgs e)
                {
                    try
                    {
                        // An empty string means no layout was saved, which matches what the getter
                        // below returns.
                        if (!string.IsNullOrEmpty(xml))
                        {
                            using Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
                            grid.RestoreLayoutFromStream(stream);
                        }
                    }
                    finally
                    {
                        grid.Loaded -= onLoaded;
                    }
                }
                grid.Loaded += onLoaded;
            }, () =>
            {
                // A grid with no presentation source is not on screen, so an empty layout is
                // returned instead of serialising it.
                if (PresentationSource.FromVisual(grid) == null) return "";
                using var stream = new MemoryStream();
                grid.SaveLayoutToStream(stream);
                // Writing leaves the stream at its end, so it is rewound to let the reader return
                // the whole XML.
                stream.Position = 0;
                using var reader = new StreamReader(stream);
                return reader.ReadToEnd();
            });
        }
    }
}
