/*
 * Reads and writes string parameter values addressed by section name and parameter name.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Preferences;

public interface ISettingsService
{
    string ReadSection(string sectionName, string parameterName);

    void WriteSection(string sectionName, string parameterName, string parameterValue);
}
