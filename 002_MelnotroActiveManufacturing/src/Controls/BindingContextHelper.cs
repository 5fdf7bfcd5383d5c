// Written for this part: the binding info that the option-set editor and its triggers resolve
// (no part held it; written from EntityEditor's and TriggerHelper's uses).
namespace Melnotro.ActiveManufacturing.Controls
{
    /// <summary>
    /// A binding: a property path (such as "OptionSets[PcbFab].Properties[Thickness]") on a context.
    /// </summary>
    public class BindingInfo
    {
        public object BindingContext { get; set; }
        public string Binding { get; set; }
    }

    public static class BindingContextHelper
    {
        /// <summary>
        /// The binding is a property path on its context as it stands (no other form is known), so
        /// a trigger watches every step of it; the result is a new info, the given one is kept.
        /// </summary>
        public static BindingInfo ResolveBindingInfo(BindingInfo info)
        {
            return new BindingInfo { BindingContext = info.BindingContext, Binding = info.Binding };
        }
    }
}
