/*
 * Describes one dimension with its value type and sort order, and looks up its display name and
 * description in the unit resources by the stored keys.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional;

internal class DimDescriptor(Dimension dimension, System.Type valueType, int ordering, string nameResourceKey, string descriptionResourceKey) : IDimDescriptor
{
	private readonly string nameResourceKey = nameResourceKey;
	private readonly string descriptionResourceKey = descriptionResourceKey;

	public Dimension Dimension { get; } = dimension;
	public System.Type ValueType { get; } = valueType;
	public int Ordering { get; } = ordering;
	public string GetName(CultureInfo cultureInfo = null)
	{
		// Without a culture, DimPreferences.ActualCurrentCulture is used; it falls back from the
		// current preferences' culture to the thread culture and then to en-US.
		return cultureInfo == null
			? UnitResources.ResourceManager.GetString(nameResourceKey, DimPreferences.ActualCurrentCulture)
			: UnitResources.ResourceManager.GetString(nameResourceKey, cultureInfo);
	}

	public string GetDescription(CultureInfo cultureInfo = null)
	{
		return cultureInfo == null
			? UnitResources.ResourceManager.GetString(descriptionResourceKey, DimPreferences.ActualCurrentCulture)
			: UnitResources.ResourceManager.GetString(descriptionResourceKey, cultureInfo);
	}

	/// <summary>
	/// ToString therefore returns the name in that fallback culture.
	/// </summary>
	public override string ToString()
	{
		return GetName();
	}
}
