/*
 * Reads and writes string user attributes on parts. The Component overloads forward to the
 * component's prototype cast to Part. Arrays are stored as indexed entries of one attribute, plus
 * an integer "name:length" attribute with the count that GetStringValues reads.
 */
using System;
using System.Linq;
using NXOpen;
using NXOpen.Assemblies;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    public static class UserAttributesUtils
    {
        public static string GetStringValue(Component component, string name)
        {
            return GetStringValue(component.Prototype as Part, name);
        }
        public static string GetStringValue(Part part, string name)
        {
            // Returns null when the part has no string attribute of this name.
            if (!part.HasUserAttribute(name, NXObject.AttributeType.String, -1))
            {
                return null;
            }
            return part.GetUserAttributeAsString(name, NXObject.AttributeType.String, -1);
        }

        public static void SetStringValues(Component component, string name, string[] values)
        {
            SetStringValues(component.Prototype as Part, name, values);
        }

        public static void SetStringValues(Part part, string name, string[] values)
        {
            // Only the count bounds reads, so writing 2 values after 3 leaves index 2 stored but
            // returns only indexes 0 and 1.
            part.SetUserAttribute(name + ":length", -1, values.Length, NXOpen.Update.Option.Now);
            for (int i = 0; i < values.Length; i++)
            {
                part.SetUserAttribute(name, i, values[i], NXOpen.Update.Option.Now);
            }
        }

        public static string[] GetStringValues(Component component, string name)
        {
            return GetStringValues(component.Prototype as Part, name);
        }
        public static string[] GetStringValues(Part part, string name)
        {
            int length = part.GetIntegerUserAttribute(name + ":length", -1);
            return Enumerable.Range(0, length).Select(idx => part.GetStringUserAttribute(name, idx)).ToArray();
        }
    }
}
