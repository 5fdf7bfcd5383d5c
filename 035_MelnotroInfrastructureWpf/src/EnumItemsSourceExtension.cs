/*
 * XAML markup extension that yields an items source for an enum type: one EnumerationMember per
 * enum value, pairing the value with a display name. The name is taken from a DescriptionAttribute
 * on the enum field when present, otherwise from the value's ToString.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Markup;

namespace Melnotro.Infrastructure.Wpf
{
    public class EnumItemsSourceExtension : MarkupExtension
    {
        public class EnumerationMember
        {
            public EnumerationMember(object value, string displayName)
            {
                this.Value = value;
                this.DisplayName = displayName;
            }
            public object Value { get; set; }

            public string DisplayName { get; set; }
        }

        private Type enumType;

        public EnumItemsSourceExtension(Type enumType)
        {
            // Only null is rejected here; a non-enum type fails later, when Enum.GetValues runs in
            // ProvideValue.
            if (enumType == null)
                throw new ArgumentNullException("enumType");

            this.enumType = enumType;
        }

        public Type EnumType
        {
            get { return this.enumType; }
            private set
            {
                if (this.enumType == value)
                    return;

                if (!this.enumType.IsEnum)
                    throw new ArgumentException("Type must be an Enum.");

                this.enumType = value;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Builds a new list on each call, in the order Enum.GetValues returns the values,
            // sorted by underlying value.
            return (from object item in Enum.GetValues(this.EnumType)
                    select new EnumerationMember(item, GetDescription(item))).ToList();
        }

        private string GetDescription(object enumValue)
        {
            // Example: a member marked [Description("Low priority")] shows that text, while a
            // member without the attribute shows its own name.
            return
                (from DescriptionAttribute att in this.EnumType.GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)
                 select att).FirstOrDefault()?.Description ?? enumValue.ToString();
        }
    }
}
