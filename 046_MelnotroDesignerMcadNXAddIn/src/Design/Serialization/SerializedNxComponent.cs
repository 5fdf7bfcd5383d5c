/*
 * Keeps a component's properties as strings in a dictionary, reading and writing them through the
 * base class's internal-property helpers instead of a live NX object. With no part behind it,
 * prototype lookup always fails and returns null.
 */
using System.Collections.Generic;
using System.Globalization;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using NXOpen;
using NXOpen.Assemblies;

namespace Melnotro.Designer.Mcad.NXAddIn.Design.Serialization
{
    public class SerializedNxComponent : Mechatronic.Plugin.Common.Design.Serialization.SerializedComponent<Component>, INxComponentProxy
    {
        public SerializedNxComponent()
        {
            InternalDict = new Dictionary<string, string>();
        }

        public override string Name
        {
            get {
                // A missing Name yields null rather than throwing.
                if (!TryGetPropertyInternal("Name", PropertyType.InternalProperty, out string name)) { return null; }
                return name;
            }
        }

        public override int Height { get {
                // The body-shape height parameter is parsed with the invariant culture; text that
                // is missing or can't be parsed gives 0, e.g. "12" → 12, "abc" → 0.
                if (!int.TryParse(this.GetComponentTypeParameter(Mcad.NXAddIn.NXStorage.ParamsStorage.BodyShapeHeight), NumberStyles.Any, CultureInfo.InvariantCulture, out int height)) { return 0; }
                return height; } }

        public bool TryGetInstancePrototype(out Part prototype)
        {
            prototype = null;
            return false;
        }

        public void SetName(string name)
        {
            SetPropertyInternal("Name", name, PropertyType.InternalProperty);
        }

        public bool HasProperty(string name)
        {
            // Builds the dictionary key as the internal-property prefix, then '@', then the name,
            // so only internal properties are found.
            var searchName = TypeToPrefix(PropertyType.InternalProperty) + "@" + name;
            return InternalDict.ContainsKey(searchName);
        }
    }
}
