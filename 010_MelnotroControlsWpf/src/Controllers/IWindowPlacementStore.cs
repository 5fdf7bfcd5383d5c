/*
 * Saves and loads the placement of a WPF window under a string settings key.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf.Controllers;

public interface IWindowPlacementStore
{
    public void Save(string settingsKey, Window window);

    public void Load(string settingsKey, Window window);
}
