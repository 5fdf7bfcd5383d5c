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
    /// A named trigger on a target object's property: the operation and value it applies there.
    /// </summary>
    public class DataTrigger
    {
        public DataTrigger(object target, string targetProperty, DataTriggerTargetOperation targetOperation, object targetValue, string name)
        {
            Target = target;
            TargetProperty = targetProperty;
            TargetOperation = targetOperation;
            TargetValue = targetValue;
            Name = name;
        }

        public string Name { get; }

        public object Target { get; }

        public string TargetProperty { get; }

        public DataTriggerTargetOperation TargetOperation { get; }

        public object TargetValue { get; }
    }
}
