/*
 * Creates a settings manager for a given component name and server name.
 */
namespace Melnotro.Controls.Wpf.Settings;
public interface ISettingsFactory
{
	ISettingsManager GetSettingsManager(string componentName, string serverName);
}
