/*
 * Wraps one state diff in event arguments so that sources can raise it through NewStateDiff.
 * ObjectStateDiffValue is the immutable record a diff is held in; each field is set once in its
 * constructor and never changed.
 */
using System;

namespace Melnotro.Infrastructure.Data
{
    /// <summary>
    /// Carries one state diff raised by an <see cref="IObjectStateDiffSource"/>.
    /// </summary>
    public class ObjectStateDiffEventArgs : EventArgs
    {
        public ObjectStateDiffEventArgs(IObjectStateDiff diff)
        {
            Diff = diff;
        }

        public IObjectStateDiff Diff { get; }
    }

    /// <summary>
    /// Plain <see cref="IObjectStateDiff"/> value.
    /// </summary>
    internal class ObjectStateDiffValue : IObjectStateDiff
    {
        /// <summary>
        /// Only the target and the diff type are required; the other fields default to null, or to
        /// -1 for the two list indexes, so callers pass only what applies to the kind of change.
        /// </summary>
        public ObjectStateDiffValue(object target, ObjectStateDiffType diffType, object value = null, object oldValue = null,
            string propertyName = null, object dictionaryKey = null, int listIndex = -1, int oldListIndex = -1)
        {
            Target = target;
            DiffType = diffType;
            Value = value;
            OldValue = oldValue;
            PropertyName = propertyName;
            DictionaryKey = dictionaryKey;
            ListIndex = listIndex;
            OldListIndex = oldListIndex;
        }

        public object Target { get; }
        public ObjectStateDiffType DiffType { get; }
        public string PropertyName { get; }
        public object DictionaryKey { get; }
        public int ListIndex { get; }
        public int OldListIndex { get; }
        public object Value { get; }
        public object OldValue { get; }
    }
}
