/*
 * Exposes a getter and an optional setter as a PropertyDescriptor whose component type and value
 * type come from the type arguments, so a property grid can read and write the value through plain
 * delegates.
 */
using System;
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Reflection-free property descriptor that can expose arbitrary accessors as a property to
    /// PropertyGrid.
    /// </summary>
    public class DelegatePropertyDescriptor<TOwner, TValue> : PropertyDescriptor
    {
        private readonly Action<TOwner, TValue> setValue;
        private readonly Func<TOwner, TValue> getValue;

        public DelegatePropertyDescriptor(string propertyName, Func<TOwner, TValue> getValue, Action<TOwner, TValue> setValue = null) : base(propertyName, null)
        {
            this.getValue = getValue;
            this.setValue = setValue;
        }

        /// <summary>
        /// Passing no setter makes the property read-only.
        /// </summary>
        public override bool IsReadOnly => setValue == null;

        public override void ResetValue(object component)
        {
        }

        public override bool CanResetValue(object component) => false;
        public override bool ShouldSerializeValue(object component) => true;

        public override Type ComponentType => typeof(TOwner);
        public override Type PropertyType => typeof(TValue);

        /// <summary>
        /// The component is cast to TOwner, so passing an object of another type throws
        /// InvalidCastException.
        /// </summary>
        public override object GetValue(object component) => getValue((TOwner)component);

        public override void SetValue(object component, object value)
        {
            setValue((TOwner)component, (TValue)value);
            // ValueChanged is raised only after the setter has run, so handlers see the new value.
            OnValueChanged(component, EventArgs.Empty);
        }
    }
}
