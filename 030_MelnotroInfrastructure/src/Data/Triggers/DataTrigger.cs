using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Data.Triggers
{
    /// <summary>
    /// What a data trigger does to its target property when its conditions hold.
    /// </summary>
    public enum DataTriggerTargetOperation
    {
        Assign,
        IncludeInSet,
        ExcludeFromSet,
        Copy,
    }

    /// <summary>
    /// How a condition compares the bound value with its operand.
    /// </summary>
    public enum DataTriggerConditionOperator
    {
        Equal,
        NotEqual,
        GreaterOrEqual,
        GreaterThan,
        LessOrEqual,
        LessThan,
        /// <summary>The value (a single item or a collection) holds the operand, or one of its items.</summary>
        Includes,
        NotIncludes,
        /// <summary>The value holds every item of the operand.</summary>
        IncludesAll,
    }

    /// <summary>
    /// Which part of the bound value a condition compares: the value itself, its first or last
    /// item, any of its items, or the items added to or removed from it since the last evaluation.
    /// </summary>
    public enum DataTriggerConditionIterator
    {
        Default,
        First,
        Last,
        Any,
        Added,
        Removed,
    }

    /// <summary>
    /// One condition of a trigger: a property path on a binding context, watched for changes, and
    /// the comparison its value must pass.
    /// </summary>
    public class DataTriggerCondition : IDisposable
    {
        private readonly ObjectGraphTracker tracker;
        private List<object> lastItems;

        public DataTriggerCondition(object bindingContext, string binding, DataTriggerConditionIterator iterator,
            DataTriggerConditionOperator conditionOperator, object operandValue, Action changed)
        {
            Iterator = iterator;
            Operator = conditionOperator;
            OperandValue = operandValue;
            if (bindingContext != null)
            {
                tracker = new ObjectGraphTracker();
                tracker.RegisterRootObject(bindingContext, bindingContext.GetType().PathToLambda(binding));
                tracker.NewStateDiff += (s, e) => changed();
            }
            lastItems = Items(Value).ToList();
        }

        public DataTriggerConditionIterator Iterator { get; }

        public DataTriggerConditionOperator Operator { get; }

        public object OperandValue { get; }

        /// <summary>
        /// The current value at the binding path, null without a binding context.
        /// </summary>
        public object Value => tracker?.GetFirstRootPathValue();

        /// <summary>
        /// Added and Removed compare the items that came or went since the previous call.
        /// </summary>
        public bool Evaluate()
        {
            var value = Value;
            var items = Items(value).ToList();
            var previous = lastItems;
            lastItems = items;
            switch (Iterator)
            {
                case DataTriggerConditionIterator.Added:
                    return EvaluateCondition(items.Where(x => !previous.Any(p => AreEqual(p, x))).ToList(), OperandValue, Operator, Iterator);
                case DataTriggerConditionIterator.Removed:
                    return EvaluateCondition(previous.Where(x => !items.Any(p => AreEqual(p, x))).ToList(), OperandValue, Operator, Iterator);
                default:
                    return EvaluateCondition(value, OperandValue, Operator, Iterator);
            }
        }

        public void Dispose()
        {
            tracker?.Dispose();
        }

        /// <summary>
        /// Compares <paramref name="value"/> with <paramref name="operand"/>. Any, Added and Removed
        /// hold when one item of the value passes (a single value counts as one item); First and Last
        /// compare that item. Operands of another type are converted to the value's type first.
        /// </summary>
        public static bool EvaluateCondition(object value, object operand, DataTriggerConditionOperator conditionOperator, DataTriggerConditionIterator iterator)
        {
            switch (iterator)
            {
                case DataTriggerConditionIterator.First:
                    return Compare(Items(value).FirstOrDefault(), operand, conditionOperator);
                case DataTriggerConditionIterator.Last:
                    return Compare(Items(value).LastOrDefault(), operand, conditionOperator);
                case DataTriggerConditionIterator.Any:
                case DataTriggerConditionIterator.Added:
                case DataTriggerConditionIterator.Removed:
                    return Items(value).Any(x => Compare(x, operand, conditionOperator));
                default:
                    return Compare(value, operand, conditionOperator);
            }
        }

        private static bool Compare(object value, object operand, DataTriggerConditionOperator conditionOperator)
        {
            switch (conditionOperator)
            {
                case DataTriggerConditionOperator.Equal:
                    return AreEqual(value, operand);
                case DataTriggerConditionOperator.NotEqual:
                    return !AreEqual(value, operand);
                case DataTriggerConditionOperator.GreaterOrEqual:
                    return CompareOrdered(value, operand) >= 0;
                case DataTriggerConditionOperator.GreaterThan:
                    return CompareOrdered(value, operand) > 0;
                case DataTriggerConditionOperator.LessOrEqual:
                    return CompareOrdered(value, operand) <= 0;
                case DataTriggerConditionOperator.LessThan:
                    return CompareOrdered(value, operand) < 0;
                case DataTriggerConditionOperator.Includes:
                    return Items(operand).Any(o => Items(value).Any(v => AreEqual(v, o)));
                case DataTriggerConditionOperator.NotIncludes:
                    return !Items(operand).Any(o => Items(value).Any(v => AreEqual(v, o)));
                case DataTriggerConditionOperator.IncludesAll:
                    return Items(operand).All(o => Items(value).Any(v => AreEqual(v, o)));
                default:
                    throw new ArgumentOutOfRangeException(nameof(conditionOperator));
            }
        }

        /// <summary>
        /// Null when either side is null or the two cannot be ordered.
        /// </summary>
        private static int? CompareOrdered(object value, object operand)
        {
            if (value is IComparable comparable && operand != null)
            {
                try
                {
                    return comparable.CompareTo(ConvertTo(operand, value.GetType()));
                }
                catch (ArgumentException)
                {
                }
            }
            return null;
        }

        internal static bool AreEqual(object value, object operand)
        {
            if (Equals(value, operand))
                return true;
            return value != null && operand != null && Equals(value, ConvertTo(operand, value.GetType()));
        }

        private static object ConvertTo(object operand, Type type)
        {
            if (type.IsInstanceOfType(operand))
                return operand;
            try
            {
                if (type.IsEnum)
                    return operand is string s ? Enum.Parse(type, s, true) : Enum.ToObject(type, operand);
                if (operand is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                    return Convert.ChangeType(operand, type, CultureInfo.InvariantCulture);
                var converter = TypeDescriptor.GetConverter(type);
                if (converter.CanConvertFrom(operand.GetType()))
                    return converter.ConvertFrom(null, CultureInfo.InvariantCulture, operand);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is NotSupportedException || e is OverflowException)
            {
            }
            return operand;
        }

        /// <summary>
        /// A collection's items; a single value (a string included) is one item, null none.
        /// </summary>
        internal static IEnumerable<object> Items(object value)
        {
            if (value == null)
                return Enumerable.Empty<object>();
            if (value is IEnumerable enumerable && !(value is string))
                return enumerable.Cast<object>();
            return new[] { value };
        }
    }

    /// <summary>
    /// A named trigger on a target object's property: while all its conditions hold, the operation
    /// is applied there (assign the value, include it in or exclude it from a set, copy the first
    /// condition's value); when they stop holding, the property gets back what it had. Triggers
    /// with an Added or Removed condition react to that change only and are not undone.
    /// </summary>
    public class DataTrigger : IDisposable
    {
        private readonly List<DataTriggerCondition> conditions = new List<DataTriggerCondition>();
        private int suspendCount;
        private bool isDisposed;
        private object savedValue;
        private List<object> changedItems;

        public DataTrigger(object target, string targetProperty, DataTriggerTargetOperation targetOperation, object targetValue, string name)
        {
            Target = target;
            TargetProperty = targetProperty;
            TargetOperation = targetOperation;
            TargetValue = targetValue;
            Name = name;
        }

        /// <summary>
        /// A trigger with one condition on <paramref name="binding"/> of <paramref name="bindingContext"/>.
        /// </summary>
        public DataTrigger(object target, string targetProperty, DataTriggerTargetOperation targetOperation, object targetValue,
            object bindingContext, string binding, DataTriggerConditionIterator conditionIterator,
            DataTriggerConditionOperator conditionOperator, object conditionValue, string name)
            : this(target, targetProperty, targetOperation, targetValue, name)
        {
            AddCondition(bindingContext, binding, conditionIterator, conditionOperator, conditionValue);
        }

        public string Name { get; }

        public object Target { get; }

        public string TargetProperty { get; }

        public DataTriggerTargetOperation TargetOperation { get; }

        public object TargetValue { get; }

        public IReadOnlyList<DataTriggerCondition> Conditions => conditions;

        /// <summary>
        /// Whether the operation is applied now.
        /// </summary>
        public bool IsActive { get; private set; }

        public void AddCondition(object bindingContext, string binding, DataTriggerConditionIterator conditionIterator,
            DataTriggerConditionOperator conditionOperator, object conditionValue)
        {
            conditions.Add(new DataTriggerCondition(bindingContext, binding, conditionIterator, conditionOperator, conditionValue, Update));
            Update();
        }

        /// <summary>
        /// The trigger is not evaluated until the scope is disposed, then once.
        /// </summary>
        public IDisposable BeginSuspendUpdateScope()
        {
            suspendCount++;
            return new SuspendUpdateScope(this);
        }

        /// <summary>
        /// Evaluates the conditions and applies or undoes the operation.
        /// </summary>
        public void Update()
        {
            if (suspendCount > 0 || isDisposed || conditions.Count == 0)
                return;

            // Every condition is evaluated, so Added/Removed conditions keep their last items.
            var results = conditions.Select(x => x.Evaluate()).ToList();
            if (results.All(x => x))
            {
                Apply();
            }
            else if (IsActive)
            {
                if (!conditions.Any(x => x.Iterator == DataTriggerConditionIterator.Added || x.Iterator == DataTriggerConditionIterator.Removed))
                    Undo();
                IsActive = false;
            }
        }

        private void Apply()
        {
            var current = Target.GetPropertyPathValue(TargetProperty);
            switch (TargetOperation)
            {
                case DataTriggerTargetOperation.Assign:
                case DataTriggerTargetOperation.Copy:
                    if (!IsActive)
                        savedValue = current;
                    Target.SetPropertyPathValue(TargetProperty, TargetOperation == DataTriggerTargetOperation.Copy ? conditions[0].Value : TargetValue);
                    break;
                case DataTriggerTargetOperation.IncludeInSet:
                    if (!IsActive)
                        changedItems = DataTriggerCondition.Items(TargetValue).Where(x => !DataTriggerCondition.Items(current).Any(c => DataTriggerCondition.AreEqual(c, x))).ToList();
                    Target.SetPropertyPathValue(TargetProperty, WithItems(current, changedItems, Enumerable.Empty<object>()));
                    break;
                case DataTriggerTargetOperation.ExcludeFromSet:
                    if (!IsActive)
                        changedItems = DataTriggerCondition.Items(current).Where(x => DataTriggerCondition.Items(TargetValue).Any(t => DataTriggerCondition.AreEqual(x, t))).ToList();
                    Target.SetPropertyPathValue(TargetProperty, WithItems(current, Enumerable.Empty<object>(), changedItems));
                    break;
            }
            IsActive = true;
        }

        private void Undo()
        {
            var current = Target.GetPropertyPathValue(TargetProperty);
            switch (TargetOperation)
            {
                case DataTriggerTargetOperation.Assign:
                case DataTriggerTargetOperation.Copy:
                    Target.SetPropertyPathValue(TargetProperty, savedValue);
                    break;
                case DataTriggerTargetOperation.IncludeInSet:
                    Target.SetPropertyPathValue(TargetProperty, WithItems(current, Enumerable.Empty<object>(), changedItems));
                    break;
                case DataTriggerTargetOperation.ExcludeFromSet:
                    Target.SetPropertyPathValue(TargetProperty, WithItems(current, changedItems, Enumerable.Empty<object>()));
                    break;
            }
        }

        /// <summary>
        /// A new collection of the current one's type (a list when there is none) holding its items
        /// less <paramref name="exclude"/>, plus those of <paramref name="include"/> it lacks, so the
        /// property is set and its owner sees the change.
        /// </summary>
        private static object WithItems(object collection, IEnumerable<object> include, IEnumerable<object> exclude)
        {
            var items = DataTriggerCondition.Items(collection).Where(x => !exclude.Any(e => DataTriggerCondition.AreEqual(x, e))).ToList();
            items.AddRange(include.Where(x => !items.Any(i => DataTriggerCondition.AreEqual(i, x))));
            if (collection == null)
                return items;
            var result = Activator.CreateInstance(collection.GetType());
            var add = collection.GetType().GetMethod("Add", new[] { collection.GetType().FindEnumerableElementType() ?? typeof(object) });
            foreach (var item in items)
                add.Invoke(result, new[] { item });
            return result;
        }

        public void Dispose()
        {
            isDisposed = true;
            conditions.ClearAndDispose();
        }

        private class SuspendUpdateScope : IDisposable
        {
            private DataTrigger trigger;

            public SuspendUpdateScope(DataTrigger trigger)
            {
                this.trigger = trigger;
            }

            public void Dispose()
            {
                if (trigger == null)
                    return;
                trigger.suspendCount--;
                trigger.Update();
                trigger = null;
            }
        }
    }
}
