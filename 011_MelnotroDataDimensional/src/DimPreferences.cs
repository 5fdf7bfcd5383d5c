/*
 * Holds unit display preferences: a profile, an optional unit system, a culture and per-dimension
 * unit preferences. They are persisted both through data contracts and through hand-written XML.
 * The thread-static Current and CurrentCulture feed ActualCurrentCulture, which other types use
 * when no culture is passed. SaveAsync snapshots the preferences and hands them to the pluggable
 * Storage on a worker thread. A failure comes back as the task's returned exception and is not
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Melnotro.Data.Dimensional.Extensions;
using Melnotro.Data.Dimensional.IO;

namespace Melnotro.Data.Dimensional;

[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
public class DimPreferences : IDimPreferences
{
	public static readonly CultureInfo DefaultCulture = CultureInfo.GetCultureInfo("en-US");

	public static IDimPreferencesStorage Storage { get; set; }

	public static Task<Exception> SaveAsync(string key, IDimPreferences dimPreferences)
	{
		// The copy is taken on the calling thread, so later edits to the argument do not reach
		// storage; the task result is null on success.
		DimPreferences preferences = new(dimPreferences);
		return Task.Run(() =>
		{
			// Storage is read when the task runs, not when SaveAsync is called.
			IDimPreferencesStorage storage = Storage;
			try
			{
				if(storage == null)
				{
					throw new Exception("DimPreferences storage is not provided");
				}
				storage.Save(key,preferences);
				return null;
			}
			catch (Exception e)
			{
				return e;
			}
		});
	}

	/// <summary>
	/// Each thread has its own value, which stays null until that thread assigns it.
	/// </summary>
	[ThreadStatic]
	private static IDimPreferences current;
		
	[ThreadStatic]
	private static CultureInfo currentCulture;

	public static IDimPreferences Current
	{
		get => current;
		set => current = value;
	}

	public static CultureInfo CurrentCulture
	{
		get => currentCulture;
		set => currentCulture = value;
	}

	/// <summary>
	/// Example: with no Current and no CurrentCulture on this thread, en-US is used.
	/// </summary>
	internal static CultureInfo ActualCurrentCulture => Current?.Culture ?? CurrentCulture ?? DefaultCulture;

	public static DimPreferences CreateAsIsUnitPreferences(DimProfile? profile = null)
	{
		return new DimPreferences(profile);
	}

	/// <summary>
	/// Every dimension gets an entry created with false as the second argument, plus an
	/// auto-precision entry for every unit system.
	/// </summary>
	public static DimPreferences CreateAsIsUnitAutoPrecisionPreferences(UnitSystem? system = null, DimProfile? profile = null)
	{
		DimPreferences preferences = new(profile);
		preferences.System = system;
		foreach (Dimension dimension in Enum.GetValues(typeof(Dimension)))
		{
			DimUnitPreferences dup = new(dimension, false);
			foreach (UnitSystem unitSystem in Enum.GetValues(typeof(UnitSystem)))
			{
				dup.AutoPrecisions[unitSystem] = new DimUnitAutoPrecision();
			}
			preferences.UnitPreferences.Add(dup);
		}
		return preferences;
	}

	/// <summary>
	/// Differs from CreateAsIsUnitAutoPrecisionPreferences only in passing true to
	/// DimUnitPreferences.
	/// </summary>
	public static DimPreferences CreateAutoUnitPreferences(UnitSystem? system = null, DimProfile? profile = null)
	{
		DimPreferences preferences = new(profile);
		preferences.System = system;
		foreach (Dimension dimension in Enum.GetValues(typeof(Dimension)))
		{
			DimUnitPreferences dup = new(dimension, true);
			foreach (UnitSystem unitSystem in Enum.GetValues(typeof(UnitSystem)))
			{
				dup.AutoPrecisions[unitSystem] = new DimUnitAutoPrecision();
			}
			preferences.UnitPreferences.Add(dup);
		}
		return preferences;
	}

	/// <summary>
	/// new DimPreferences() binds to this overload, not the optional-parameter one; both default
	/// the profile to EDP.
	/// </summary>
	public DimPreferences()
	{
		Profile = DimProfile.EDP;
	}

	public DimPreferences(DimProfile? profile = null)
	{
		Profile = profile ?? DimProfile.EDP;
	}

	public DimPreferences(IDimPreferences other)
	{
		Profile = other.Profile;
		System = other.System;
		Culture = other.Culture;
		foreach (IDimUnitPreferences dup in other.UnitPreferences.Values)
		{
			UnitPreferences.Add(new DimUnitPreferences(dup));
		}
	}

	[DataMember]
	public DimProfile Profile { get; set; }

	[DataMember(EmitDefaultValue = false)]
	public UnitSystem? System { get; set; }

	[IgnoreDataMember]
	public CultureInfo Culture { get; set; }

	[DataMember]
	public string CultureName
	{
		get => Culture?.Name;
		// A null or empty name clears Culture; an unknown name makes GetCultureInfo throw.
		set => Culture = string.IsNullOrEmpty(value) ? null : CultureInfo.GetCultureInfo(value);
	}

	private DimUnitPreferencesCollection unitPreferences;

	[DataMember]
	public DimUnitPreferencesCollection UnitPreferences => unitPreferences ?? (unitPreferences = new DimUnitPreferencesCollection());

	/// <summary>
	/// Exposes the collection's dictionary typed by the interface value type.
	/// </summary>
	IReadOnlyDictionary<Dimension,IDimUnitPreferences> IDimPreferences.UnitPreferences => UnitPreferences.Dictionary.AsGeneralizedReadOnlyDictionary<Dimension,DimUnitPreferences,IDimUnitPreferences>();
		
	/// <summary>
	/// The data-contract serializer does not run constructors, so this sets the EDP default before
	/// members are read.
	/// </summary>
	[OnDeserializing]
	private void OnDeserializing(StreamingContext context)
	{
		Profile = DimProfile.EDP;
	}

	/// <summary>
	/// Replaces any existing unit preferences. When their attributes are absent, Profile defaults
	/// to EDP and System and Culture to null. Unknown child elements are skipped.
	/// </summary>
	public void ReadXml(XmlReader reader)
	{
		UnitPreferences.Clear();
		reader.MoveToContent();

		Profile = reader.ReadOptionalAttribute("Profile",a => (DimProfile)Enum.Parse(typeof(DimProfile), a), DimProfile.EDP);
		System = reader.ReadOptionalAttribute<UnitSystem?>("System", a => (UnitSystem)Enum.Parse(typeof(UnitSystem), a));
		Culture = reader.ReadOptionalAttribute("Culture", CultureInfo.GetCultureInfo, null);

		reader.ReadChildElements(() =>
		{
			if(reader.LocalName == "UnitPreferences")
			{
				reader.ReadChildElements(() =>
				{
					if(reader.LocalName == "UnitPreference")
					{
						// Passing true lets Activator use a non-public parameterless constructor.
						DimUnitPreferences dup = (DimUnitPreferences)Activator.CreateInstance(typeof(DimUnitPreferences),true);
						dup.ReadXml(reader);
						UnitPreferences.Add(dup);
					}
					else
					{
						reader.Skip();
					}
				});
			}
			else
			{
				reader.Skip();
			}
		});
	}

	/// <summary>
	/// Attributes are written before child elements; System and Culture are omitted when unset,
	/// matching ReadXml's defaults.
	/// </summary>
	public void WriteXml(XmlWriter writer)
	{
		writer.WriteAttributeString("Profile", Profile.ToString());
		if(System.HasValue)
		{
			writer.WriteAttributeString("System", System.ToString());
		}
		if(!string.IsNullOrEmpty(CultureName))
		{
			writer.WriteAttributeString("Culture", CultureName);
		}

		writer.WriteStartElement("UnitPreferences");

		foreach (DimUnitPreferences dup in UnitPreferences)
		{
			writer.WriteStartElement("UnitPreference");
			// Each entry is written through a fresh copy, not through the stored instance.
			DimUnitPreferences d = new(dup);
			d.WriteXml(writer);
			writer.WriteEndElement();
		}

		writer.WriteEndElement();
	}
}
