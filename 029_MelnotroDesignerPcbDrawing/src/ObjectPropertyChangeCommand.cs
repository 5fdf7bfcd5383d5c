/*
 * Sets a named public property on any object through reflection, and on undo restores the value
 * the property had before; OldValue is visible to derived commands.
 */
using System.Reflection;

namespace Melnotro.Designer.PcbDrawing
{
    internal class ObjectPropertyChangeCommand : CommandBase
    {
        private PropertyInfo propertyInfo;

        public object Object { get; set; }

        public string PropertyName { get; set; }

        public object Value { get; set; }

        protected object OldValue { get; set; }

        private PropertyInfo PropertyInfo
        {
            get
            {
                // Resolved from Object's runtime type on first use and then cached, so later
                // changes to Object or PropertyName don't change which property is set. An unknown
                // name leaves it null, and get or set then throws NullReferenceException.
                if (this.propertyInfo != null) return this.propertyInfo;
                var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty;
                this.propertyInfo = this.Object.GetType().GetProperty(this.PropertyName, flags);
                return this.propertyInfo;
            }
        }


        private object GetProperty()
        {
            return this.PropertyInfo.GetValue(this.Object, null);
        }


        private void SetProperty(object value)
        {
            this.PropertyInfo.SetValue(this.Object, value, null);
        }

        public override void Execute()
        {
            this.OldValue = this.GetProperty();
            this.SetProperty(this.Value);
        }

        public override void Rollback()
        {
            this.SetProperty(this.OldValue);
        }


    }
}
