/*
 * Presents a read-only dictionary under other key and value types by converting on each access
 * instead of copying entries. Keys are exported through the adapter factory when enumerated and
 * imported back to source keys for lookups. Values are exported from the source entry every time
 * they are read. The adapter is its own target object, so all enumeration walks the source keys
 * lazily.
 */
using System.Collections;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Adapters;

public abstract class ReadOnlyDictionaryExportAdapterBase<TSourceKey, TSourceValue, TTargetKey, TTargetValue>(IReadOnlyDictionary<TSourceKey, TSourceValue> sourceObject, IAdapterFactory adapterFactory, object resolutionContext = null) : ExportAdapterBase<IReadOnlyDictionary<TSourceKey, TSourceValue>, IReadOnlyDictionary<TTargetKey, TTargetValue>>(sourceObject, adapterFactory, resolutionContext), IReadOnlyDictionary<TTargetKey, TTargetValue>
{
	protected override IReadOnlyDictionary<TTargetKey, TTargetValue> TargetObjectImpl => this;
	
	/// <summary>
	/// When both key types are the same, conversion is skipped and the casts through object pass
	/// keys through unchanged.
	/// </summary>
	protected virtual bool ShouldConvertKey => typeof(TSourceKey) != typeof(TTargetKey);
	
	private TSourceKey ImportKey(TTargetKey targetKey) => ShouldConvertKey ? AdapterFactory.ImportObject<TTargetKey, TSourceKey>(targetKey) : (TSourceKey)(object)targetKey;
	
	private TTargetKey ExportKey(TSourceKey sourceKey) => ShouldConvertKey ? AdapterFactory.ExportObject<TSourceKey, TTargetKey>(sourceKey) : (TTargetKey)(object)sourceKey;
	
	/// <summary>
	/// Each read imports the key, indexes the source and exports its value anew, so no converted
	/// value is cached.
	/// </summary>
	public TTargetValue this[TTargetKey key] => AdapterFactory.ExportObject<TSourceValue, TTargetValue>(SourceObject[ImportKey(key)]);
	
	public IEnumerable<TTargetKey> Keys
	{
		get 
		{
			foreach (var key in SourceObject.Keys)
			{
				yield return (ExportKey(key));
			}
		}
	}
	public IEnumerable<TTargetValue> Values 
	{
		get 
		{
			// Every exported key is imported back for its lookup, so values follow the source key
			// order.
			foreach (var key in Keys)
			{
				yield return this[key];
			}
		}
	}
	public int Count => SourceObject.Count;
	
	public bool ContainsKey(TTargetKey key) => SourceObject.ContainsKey(ImportKey(key));
	
	public IEnumerator<KeyValuePair<TTargetKey, TTargetValue>> GetEnumerator()
	{
		foreach (var key in Keys)
		{
			yield return (new KeyValuePair<TTargetKey, TTargetValue>(key, this[key]));
		}
	}

	public bool TryGetValue(TTargetKey key, out TTargetValue value)
	{
		var containsKey = ContainsKey(key);
		if (containsKey)
		{
			value = this[key];
		}
		else
		{
			value = default;
		}
		return containsKey;
	}
	
    /// <summary>
    /// Non-generic enumeration wraps each converted pair in a DictionaryEntry.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
		using var enumerator = GetEnumerator();
		while (enumerator.MoveNext())
		{
			var keyValue = enumerator.Current;
			yield return new DictionaryEntry(keyValue.Key, keyValue.Value);
		}
    }
}
