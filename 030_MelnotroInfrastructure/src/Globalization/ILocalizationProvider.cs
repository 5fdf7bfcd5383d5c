/*
 * Looks up a localized string by key, optionally within a named section.
 */
namespace Melnotro.Infrastructure.Globalization
{
    public interface ILocalizationProvider
    {
        string GetString(string key, string section = null);
    }
}
