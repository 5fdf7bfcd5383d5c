/*
 * Saves and restores the size of a named grid column or row: a ColumnDefinition stores
 * "{Name}Width" from ActualWidth, and a RowDefinition stores "{Name}Height" from ActualHeight.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class SettingsManagerContentBehaviour : SettingsManagerBehaviourBase<FrameworkContentElement>
    {
        protected override void LoadExistingSettings()
        {
            if (ThisElement is ColumnDefinition column)
            {
                LoadColumnSettings(column);
            }

            if (ThisElement is RowDefinition row)
            {
                LoadRowSettings(row);
            }
        }

        private void LoadColumnSettings(ColumnDefinition column)
        {
            LoadSetting<double>($"{ThisElement.Name}Width", d =>
            {
                // The size is restored as a fixed pixel size, so a star or Auto definition becomes
                // absolute; a column named Left saved at 240 comes back as GridLength(240).
                column.Width = new GridLength(d);
            }, () => column.ActualWidth);
        }

        private void LoadRowSettings(RowDefinition row)
        {
            LoadSetting<double>($"{ThisElement.Name}Height", d =>
            {
                row.Height = new GridLength(d);
            }, () => row.ActualHeight);
        }
    }
}
