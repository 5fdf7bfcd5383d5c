/*
 * Keeps named preference sets in memory and mirrors them to one XML file with a .bak backup. The
 * constructor loads the main file and falls back to the backup. Every Save rewrites the whole
 * file. Save and Load share one lock. Null or whitespace keys all map to the empty key, which is
 * written without a Key attribute.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using Melnotro.Data.Dimensional.Extensions;
using Melnotro.Data.Dimensional.IO;

namespace Melnotro.Data.Dimensional;

public class DimPreferencesFileStorage: IDimPreferencesStorage
{
	private readonly object publicLock = new();

	private readonly Dictionary<string, DimPreferences> dictionary = new();

	public DimPreferencesFileStorage(string storageFilePath)
	{
		StorageFilePath = storageFilePath;
		StorageBackupFilePath = Path.ChangeExtension(storageFilePath, ".bak");
		// If the main file is missing or unreadable but the backup loads, the backup's content is
		// written back to the main file.
		if(!LoadAll() && LoadAll(true))
		{
			SaveAll();
		}
	}

	public string StorageFilePath { get; }
	public string StorageBackupFilePath { get; }

	public void Save(string key, IDimPreferences dimPreferences)
	{
		lock(publicLock)
		{
			if(string.IsNullOrWhiteSpace(key))
			{
				key = string.Empty;
			}
			// Passing null deletes the entry for the key.
			if(dimPreferences == null)
			{
				if(dictionary.ContainsKey(key))
				{
					dictionary.Remove(key);
				}
			}
			else
			{
				// Stored as a copy, so later edits by the caller are not persisted until saved
				// again.
				dictionary[key] = new DimPreferences(dimPreferences);
			}
			SaveAll();
		}
	}

	public IDimPreferences Load(string key)
	{
		lock (publicLock)
		{
			if(string.IsNullOrWhiteSpace(key))
			{
				key = string.Empty;
			}
			return dictionary.GetOrDefault(key);
		}
	}


	/// <summary>
	/// Any read or parse error returns false instead of throwing, so a corrupt file is treated like
	/// a missing one.
	/// </summary>
	[SuppressMessage("ReSharper", "EmptyGeneralCatchClause")]
	private bool LoadAll(bool fromBackup = false)
	{
		try
		{
			string path = fromBackup ? StorageBackupFilePath : StorageFilePath;
			if(File.Exists(path))
			{
				using (FileStream fs = File.OpenRead(path))
				{
					using (XmlReader reader = XmlReader.Create(fs))
					{
						ReadXml(reader);
						return true;
					}
				}
			}
		}
		catch
		{
			return false;
		}
		return false;
	}

	private void SaveAll()
	{
		void fileAction(FileStream fs)
		{
			using (XmlWriter writer = XmlWriter.Create(fs))
			{
				WriteXml(writer);
			}
		}

		// The actual file write, with its backup path, is delegated to FileHelper; this supplies
		// only the XML content.
		FileHelper.SaveToFileWithBackup(StorageFilePath, StorageBackupFilePath,fileAction);
	}

	private void ReadXml(XmlReader reader)
	{
		dictionary.Clear();

		reader.MoveToContent();

		reader.ReadChildElements(() =>
		{
			if(reader.LocalName == "DimPreference")
			{
				// A missing Key attribute maps to the empty key; if a key repeats, the last
				// element wins.
				string key =  reader.ReadOptionalAttribute<string>("Key", a => a) ?? string.Empty;
				DimPreferences dp = new ();
				dp.ReadXml(reader);
				dictionary[key] = dp;
			}
			else
			{
				reader.Skip();
			}
		});
	}

	private void WriteXml(XmlWriter writer)
	{
		writer.WriteStartElement("DimPreferences");

		foreach (string key in dictionary.Keys)
		{
			DimPreferences dp = dictionary[key];
			if(dp == null)
			{
				continue;
			}
			writer.WriteStartElement("DimPreference");
			if(!string.IsNullOrEmpty(key))
			{
				writer.WriteAttributeString("Key", key);
			}
			dp.WriteXml(writer);
			writer.WriteEndElement();

		}

		writer.WriteEndElement();
	}
}
