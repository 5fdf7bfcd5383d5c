using System.Collections.Generic;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Infrastructure.Data
{
  /// <summary>
  /// Provides information about current state of object: 
  /// Ready/Added/Removed and which properties were changed.
  /// </summary>
  public interface IObjectState
  {
    /// <summary>
    /// Gets the target object.
    /// </summary>
    /// <value>The target object.</value>
    object Target { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is new.
    /// </summary>
    /// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
    bool IsNew { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is added.
    /// </summary>
    /// <value><c>true</c> if this instance is added; otherwise, <c>false</c>.</value>
    bool IsAdded { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is removed.
    /// </summary>
    /// <value><c>true</c> if this instance is removed; otherwise, <c>false</c>.</value>
    bool IsRemoved { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is changed.
    /// </summary>
    /// <value><c>true</c> if this instance is changed; otherwise, <c>false</c>.</value>
    bool IsModified { get; }

    /// <summary>
    /// Gets a value indicating whether this instance has any changed properties.
    /// </summary>
    /// <value><c>true</c> if this instance has changed properties; otherwise, <c>false</c>.</value>
    bool IsPropertiesModified { get; }

    /// <summary>
    /// Gets a value indicating whether this instance has changed <see cref="IDictionary{TKey,TValue}"/> contents.
    /// This property considers only dictionaries that inherits <see cref="INotifyDictionaryChanged"/> interface.
    /// </summary>
    /// <value><c>true</c> if this instance has changed <see cref="IDictionary{TKey,TValue}"/> contents; otherwise, <c>false</c>.</value>
    bool IsDictionaryModified { get; }

    /// <summary>
    /// Gets a value indicating whether this instance has changed <see cref="IList{T}"/> contents.
    /// </summary>
    /// <value><c>true</c> if this instance has changed <see cref="IList{T}"/> contents; otherwise, <c>false</c>.</value>
    bool IsListModified { get; }

    /// <summary>
    /// Gets all changed properties.
    /// </summary>
    /// <returns>A sequence of all changed properties</returns>
    IEnumerable<string> GetModifiedProperties();

    /// <summary>
    /// Gets the original value of a changed property.
    /// </summary>
    /// <param name="propertyName">Property name on the <see cref="Target"/></param>
    /// <returns>Original Property Value</returns>
    /// <remarks>Returns the original value, not the actual (current) value of the property.</remarks>
    object GetOriginalProperty(string propertyName);

    /// <summary>
    /// Returns all modified dictionary keys.
    /// </summary>
    /// <returns>All modified dictionary keys.</returns>
    IEnumerable<object> GetModifiedDictionaryKeys();

    /// <summary>
    /// Gets original dictionary value by the specified key.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>Cached original value.</returns>
    object GetOriginalDictionaryValue(string key);
  }
}
