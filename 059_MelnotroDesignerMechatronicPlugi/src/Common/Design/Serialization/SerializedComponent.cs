using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization
{
    /// <summary>
    /// Serialized version of <see cref="McadComponent"/> used for Json serialization.
    /// </summary>
    public abstract class SerializedComponent<T> : IMcadComponentProxy<T>
    {
        /// <summary>
        /// Selects the key prefix, so the same name can exist once as a PCB property and once as an
        /// internal one without colliding.
        /// </summary>
        protected enum PropertyType { PcbComponentProperty, InternalProperty }

        // Prefix constants have to be short because Melnotro has 64-bit symbols limit for keys, striped
        // Dictionary keys are something like PCB@prop, or INTERNAL@prop
        private const string PcbComponentPropertyPrefix = "PCB";
        private const string InternalPropertyPrefix = "INTERNAL";

        // Abstract members.
        public abstract int Height { get; }

        // Public members
        public Dictionary<string, string> InternalDict { get; set; }

        /// <summary>
        /// Starts empty so the getters below report absent keys instead of failing on a null
        /// dictionary.
        /// </summary>
        public SerializedComponent()
        {
            InternalDict = new Dictionary<string, string>();
        }

        // Members from IComponentProxy.
        public bool GetIsUses3dModelFromAdLibrary() { return true; }
        /// <summary>
        /// Name always returns null here, so the designator is shown unless a derived type
        /// overrides Name.
        /// </summary>
        public string GetDisplayName() { return Name ?? Designator; }

        // Members from IMcadComponentProxy.
        /// <summary>
        /// Designator property. Designator is prefixed to avoid possible symbols conflict in Melnotro.
        /// </summary>
        public virtual string Designator
        {
            get
            {
                string value;
                if (!TryGetPropertyInternal(nameof(Designator), PropertyType.InternalProperty, out value))
                    return null;

                return value;
            }
            set { SetPropertyInternal(nameof(Designator), value, PropertyType.InternalProperty); }
        }

        /// <summary>
        /// IsLocked property. IsLocked is prefixed to avoid possible symbols conflict in Melnotro.
        /// </summary>
        public virtual bool IsLocked
        {
            get
            {
                string value;
                // A missing key reads as false, but a stored value that is not "True" or "False"
                // (in any letter case) makes bool.Parse throw.
                return TryGetPropertyInternal(nameof(IsLocked), PropertyType.InternalProperty, out value) && bool.Parse(value);
            }
            set
            {
                // bool.ToString always writes "True" or "False"; bool.Parse ignores case, so older
                // lower-case values still read back.
                SetPropertyInternal(nameof(IsLocked), value.ToString(CultureInfo.InvariantCulture), PropertyType.InternalProperty); // for old serialized components case insensitivity
            }
        }

        /// <summary>
        /// Name property.
        /// </summary>
        public virtual string Name
        {
            get { return null; }
        }

        /// <summary>
        /// Transformation property. Serialized/deserialized to/from string representation.
        /// </summary>
        public virtual DoubleMatrix Transformation
        {
            get
            {
                string value;
                if (!TryGetPropertyInternal(nameof(Transformation), PropertyType.InternalProperty, out value))
                    return null;

                // Expects 16 space-separated numbers; a shorter string throws
                // IndexOutOfRangeException and a non-numeric token throws FormatException.
                return StringToDoubleMatrix(value);
            }
            // A null matrix fails inside DoubleMatrixToString when it is indexed, so null cannot
            // be used to clear the transformation.
            set { SetPropertyInternal(nameof(Transformation), DoubleMatrixToString(value), PropertyType.InternalProperty); }
        }

        protected string DoubleMatrixToString(DoubleMatrix m)
        {
            var nums = new List<double>();
            // Writes row-major, 16 values, for example the identity gives "1 0 0 0 0 1 0 0 0 0 1 0
            // 0 0 0 1"; StringToDoubleMatrix must read the same order.
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    nums.Add(m[r, c]);
                }
            }

            // The invariant culture keeps '.' as the decimal point, so the text reads back the
            // same on any machine locale.
            return string.Join(" ", nums.Select((d, n) => d.ToString(CultureInfo.InvariantCulture)));
        }

        protected DoubleMatrix StringToDoubleMatrix(string s)
        {
            var strs = s.Split(' ');
            var m = new DoubleMatrix(4);

            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    int n = (r * 4) + c;
                    // Index n = r*4 + c mirrors the write order, for example row 2, column 3 is
                    // token 11.
                    m[r, c] = Convert.ToDouble(strs[n], CultureInfo.InvariantCulture);
                }
            }

            return m;
        }

        /// <summary>
        /// Set properties in the dictionary.
        /// </summary>
        /// <param name="properties">Properties to set.</param>
        public void SetProperties(Dictionary<string, string> properties)
        {
            // Every key lands under the PCB prefix and overwrites any existing value with the same
            // key.
            foreach (var kvPair in properties)
            {
                // hack, as there are no explicit properties for names, custom keys etc
                // we keep whatever is in the dictionary except if it conflicts with an existing one
                SetPropertyInternal(kvPair.Key, kvPair.Value, PropertyType.PcbComponentProperty);
            }
        }

        /// <summary>
        /// Gets property value. Works only with pcb component properties like BoardRegion.
        /// </summary>
        public virtual string GetProperty(string key)
        {
            string value;
            if (TryGetPropertyInternal(key, PropertyType.PcbComponentProperty, out value))
                return value;

            return null;
        }

        /// <summary>
        /// Sets property value. Works only with non-internal properties like BoardRegion.
        /// </summary>
        public virtual void SetProperty(string key, string value) { SetPropertyInternal(key, value, PropertyType.PcbComponentProperty); }

        /// <summary>
        /// Deletes a property based on the given key. Only works with non-internal properties like BoardRegion.
        /// </summary>
        public void DeleteProperty(string key) { DeletePropertyInternal(key, PropertyType.PcbComponentProperty); }

        /// <summary>
        /// Copies properties dictionary consisting of properties pairs
        /// like PCB@BoardRegion => U1_U! without PCB@ prefix:
        /// BoardRoom => U1_U1
        /// </summary>
        public Dictionary<string, string> GetProperties()
        {
            // The filter prefix has no '@', so the +1 in Substring drops the separator, for
            // example "PCB@BoardRegion" becomes "BoardRegion".
            var properties = InternalDict
                .Where(pair => pair.Key.StartsWith(TypeToPrefix(PropertyType.PcbComponentProperty)))
                .ToDictionary(pair => pair.Key.Substring(PcbComponentPropertyPrefix.Length + 1), pair => pair.Value);
            return properties;
        }

        public virtual string BoardRegion
        {
            get
            {
                string value;
                // Stored under the internal prefix, so it is separate from a "BoardRegion" entry
                // set through SetProperty, which uses the PCB prefix.
                if (!TryGetPropertyInternal(nameof(BoardRegion), PropertyType.InternalProperty, out value))
                    return null;

                return value;
            }

            set
            {
                SetPropertyInternal(nameof(BoardRegion), value, PropertyType.InternalProperty);
            }
        }

        /// <summary>
        /// This is always default(T); a serialized component carries no live instance.
        /// </summary>
        public T Instance => default(T);

        /// <summary>
        /// Creates new serialized components from the current one.
        /// </summary>
        public TSerialized ToSerializedComponent<TSerialized>() where TSerialized : SerializedComponent<T>, new()
        {
            TSerialized serializedComponent = new TSerialized();
            // Copies the dictionary into a new one, so edits to the copy do not change this
            // component, although the string values are shared.
            serializedComponent.InternalDict = InternalDict.ToDictionary(pair => pair.Key, pair => pair.Value);
            return serializedComponent;
        }

        // Helper methods.
        protected bool TryGetPropertyInternal(string key, PropertyType type, out string result)
        {
            if (InternalDict.TryGetValue(GenerateDictPropertyName(key, type), out string value))
            {
                result = value;
                return true;
            }

            result = null;
            return false;
        }

        protected void SetPropertyInternal(string key, string value, PropertyType type)
        {
            InternalDict[GenerateDictPropertyName(key, type)] = value;
        }

        protected void DeletePropertyInternal(string key, PropertyType type)
        {
            InternalDict.Remove(GenerateDictPropertyName(key, type));
        }

        protected bool TryGetGroupPropertyInternal(string group, string key, PropertyType type, out string result)
        {
            if (InternalDict.TryGetValue(GenerateDictGroupedPropertyName(group, key, type), out string value))
            {
                result = value;
                return true;
            }

            result = null;
            return false;
        }

        protected void SetGroupPropertyInternal(string group, string key, string value, PropertyType type)
        {
            InternalDict[GenerateDictGroupedPropertyName(group, key, type)] = value;
        }

        private string GenerateDictPropertyName(string key, PropertyType type)
        {
            // Produces, for example, "INTERNAL@Designator" or "PCB@BoardRegion".
            return $"{TypeToPrefix(type)}@{key}"; // PCB@prop
        }

        private string GenerateDictGroupedPropertyName(string group, string key, PropertyType type)
        {
            return $"{TypeToPrefix(type)}@{group}@{key}"; // PCB@Group@prop
        }

        protected string TypeToPrefix(PropertyType type)
        {
            switch (type)
            {
                case PropertyType.InternalProperty: return InternalPropertyPrefix;
                case PropertyType.PcbComponentProperty: return PcbComponentPropertyPrefix;
                // Reached only for an enum value cast from outside the two defined members.
                default: throw new ArgumentException($"Unknown property type {type}");
            }
        }
    }
}
