using System;
using System.Linq;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Infrastructure.Data
{
  /// <summary>
  /// Defines a change type for <see cref="IObjectStateDiff"/>.
  /// </summary>
  public enum ObjectStateDiffType
  {
    /// <summary>
    /// Object added ot the parent object
    /// </summary>
    ObjectAdded,

    /// <summary>
    /// Object removed from the parent object
    /// </summary>
    ObjectRemoved,

    /// <summary>
    /// Value of the property changed
    /// </summary>
    PropertyChanged,

    /// <summary>
    /// An item was added by the dictionary key
    /// </summary>
    DictionaryItemAdded,

    /// <summary>
    /// An item was removed by the dictionary key
    /// </summary>
    DictionaryItemRemoved,

    /// <summary>
    /// An existing item was rebinded to the new item by the dictionary key
    /// </summary>
    DictionaryItemReplaced,

    /// <summary>
    /// A dictionary was cleared
    /// </summary>
    DictionaryCleared,

    /// <summary>
    /// An item was inserted into the list at a certain location
    /// </summary>
    ListItemInserted,

    /// <summary>
    /// An item was removed from the list on a certain location
    /// </summary>
    ListItemRemoved,

    /// <summary>
    /// Item on the specific location was replaced by a new one
    /// </summary>
    ListItemReplaced,

    /// <summary>
    /// Item was removed from one location and inserted to another
    /// </summary>
    ListItemMoved,

    /// <summary>
    /// A list was cleared
    /// </summary>
    ListCleared
  }

  /// <summary>
  /// Object that is changed or individual change part over <see cref="IObjectState"/>
  /// </summary>
  /// <remarks>Used during object merge (for state propagation)</remarks>
  public interface IObjectStateDiff
  {
    /// <summary>
    /// Object on that the changes were made
    /// </summary>
    object Target { get; }

    /// <summary>
    /// The type of the change
    /// </summary>
    ObjectStateDiffType DiffType { get; }

    /// <summary>
    /// The property name
    /// </summary>
    string PropertyName { get; }

    /// <summary>
    /// The key in the target dictionary
    /// </summary>
    object DictionaryKey { get; }

    /// <summary>
    /// The index of the item in the target list
    /// </summary>
    int ListIndex { get; }

    /// <summary>
    /// Old index of the item, only used for move operation in lists
    /// </summary>
    int OldListIndex { get; }

    /// <summary>
    /// The new value of the property or dictionary/list item being changed on <see cref="Target"/>
    /// </summary>
    object Value { get; }

    /// <summary>
    /// The old value of the property or dictionary/list item being changed on <see cref="Target"/>
    /// </summary>
    object OldValue { get; }
  }
}
