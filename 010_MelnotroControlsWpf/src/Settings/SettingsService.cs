using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace Melnotro.Controls.Wpf.Settings;

/// <summary>
/// Where views get their settings managers. The host may put its own factory here; by default the
/// settings live in the current user's registry.
/// </summary>
public static class SettingsService
{
	public static ISettingsFactory SettingsFactory { get; set; } = new RegistrySettingsFactory();
}

/// <summary>
/// One registry key per server and component: HKCU\Software\Melnotro\{server}\{component}.
/// </summary>
public class RegistrySettingsFactory : ISettingsFactory
{
	public const string RootKeyPath = @"Software\Melnotro";

	public ISettingsManager GetSettingsManager(string componentName, string serverName)
	{
		return new RegistrySettingsManager(RootKeyPath + "\\" + serverName + "\\" + componentName);
	}
}

/// <summary>
/// Settings of one component, read from its registry key on first use and written back by
/// SaveSettings. A setting the key does not hold yet starts from its default and needs saving.
/// </summary>
public class RegistrySettingsManager : ISettingsManager
{
	private readonly string keyPath;
	private readonly Dictionary<string, RegistrySetting> cache = new Dictionary<string, RegistrySetting>();

	public RegistrySettingsManager(string keyPath)
	{
		this.keyPath = keyPath;
	}

	public void AddNewSetting<T>(string settingName, T settingValue)
	{
		cache[settingName] = new RegistrySetting(settingName, typeof(T), settingValue, true);
	}

	public bool SettingExists(string settingName)
	{
		if (cache.ContainsKey(settingName)) return true;
		using var key = Registry.CurrentUser.OpenSubKey(keyPath);
		return key?.GetValue(settingName) != null;
	}

	public ISetting FindExisitingOrCachedSetting<T>(string settingName, T defaultValue)
	{
		var cached = FindCachedSetting(settingName);
		if (cached != null) return cached;
		using var key = Registry.CurrentUser.OpenSubKey(keyPath);
		var stored = key?.GetValue(settingName) as string;
		if (stored == null) return null;
		var setting = new RegistrySetting(settingName, typeof(T), RegistrySetting.Parse(stored, typeof(T), defaultValue), false);
		cache[settingName] = setting;
		return setting;
	}

	public ISetting FindCachedSetting(string settingName)
	{
		return cache.TryGetValue(settingName, out var setting) ? setting : null;
	}

	public ISetting GetOrCreateSetting<T>(string settingName, T defaultValue)
	{
		var setting = FindExisitingOrCachedSetting(settingName, defaultValue);
		if (setting != null) return setting;
		AddNewSetting(settingName, defaultValue);
		return cache[settingName];
	}

	public void SaveSettings()
	{
		using var key = Registry.CurrentUser.CreateSubKey(keyPath);
		foreach (var setting in cache.Values)
		{
			if (!setting.NeedsSaving) continue;
			key.SetValue(setting.SettingName, setting.SettingValueStringForRegistry, setting.RegistryType);
			setting.MarkSaved();
		}
	}
}

/// <summary>
/// A setting stored as invariant text; setting its value marks it for saving.
/// </summary>
public class RegistrySetting : ISetting
{
	private readonly Type valueType;
	private object settingValue;

	public RegistrySetting(string settingName, Type valueType, object settingValue, bool needsSaving)
	{
		SettingName = settingName;
		this.valueType = valueType;
		this.settingValue = settingValue;
		NeedsSaving = needsSaving;
	}

	public string SettingName { get; }

	public object SettingValue
	{
		get => settingValue;
		set
		{
			if (Equals(settingValue, value)) return;
			settingValue = value;
			NeedsSaving = true;
		}
	}

	public RegistryValueKind RegistryType => RegistryValueKind.String;

	public string SettingValueStringForRegistry => Convert.ToString(settingValue, CultureInfo.InvariantCulture) ?? string.Empty;

	public bool NeedsSaving { get; private set; }

	internal void MarkSaved() => NeedsSaving = false;

	internal static object Parse(string stored, Type type, object defaultValue)
	{
		try
		{
			if (type == typeof(string)) return stored;
			if (type.IsEnum) return Enum.Parse(type, stored);
			return Convert.ChangeType(stored, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
		}
		catch (FormatException)
		{
			return defaultValue;
		}
	}
}
