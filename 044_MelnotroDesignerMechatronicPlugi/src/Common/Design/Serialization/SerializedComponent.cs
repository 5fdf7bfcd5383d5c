/*
 * Keeps every value of an MCAD component proxy as strings in one dictionary, so a JSON serializer
 * needs to write only that dictionary. Typed properties such as Designator, IsLocked,
 * Transformation and BoardRegion, and the free PCB properties, all read and write through the same
 * helpers. Each helper builds the key from a prefix for the kind of property, an at sign and the
 * name. Subclasses supply Height and can add grouped entries. The contract resolver below limits
 * JSON to InternalDict, so anything not held in that dictionary is lost on a round trip.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using LinearAlgebra.Matricies;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization
{
    public abstract class SerializedComponent<T> : IMcadComponentProxy<T>
    {
        /// <summary>
        /// Selects the key prefix. PCB entries are the user-visible properties returned by
        /// GetProperties, and internal entries back the typed properties of this class.
        /// </summary>
        protected enum PropertyType
        {
            PcbComponentProperty,
            InternalProperty
        }
        /// <summary>
        /// A PCB property "Value" is stored as "PCB@Value"; GetProperties strips this prefix and
        /// the at sign.
        /// </summary>
        private const string PcbComponentPropertyPrefix = "PCB";
        private const string InternalPropertyPrefix = "INTERNAL";

        public abstract int Height { get; }

        /// <summary>
        /// Never use manually. For serialization and deserialization purposes only.
        /// </summary>
        public Dictionary<string, string> InternalDict { get; set; }

        /// <summary>
        /// Starts with an empty dictionary, so getters report a missing value instead of failing
        /// before anything is set.
        /// </summary>
        public SerializedComponent()
        {
            InternalDict = new Dictionary<string, string>();
        }

        public bool GetIsUses3dModelFromAdLibrary()
        {
            return true;
        }
        /// <summary>
        /// Base Name is always null, so the designator is shown unless a subclass overrides Name.
        /// </summary>
        public string GetDisplayName()
        {
            return Name ?? Designator;
        }

        public virtual string Designator
        {
            get
            {
                return TryGetPropertyInternal(nameof(Designator), PropertyType.InternalProperty, out string value) ?
                    value : default;
            }
            set => SetPropertyInternal(nameof(Designator), value, PropertyType.InternalProperty);
        }

        public virtual bool IsLocked
        {
            // Stored as "True" or "False". A missing entry reads as false, and stored text that
            // bool.Parse rejects throws FormatException.
            get => TryGetPropertyInternal(nameof(IsLocked), PropertyType.InternalProperty, out string value) ? bool.Parse(value) : default;
            set => SetPropertyInternal(nameof(IsLocked), value.ToString(CultureInfo.InvariantCulture), PropertyType.InternalProperty);
        }

        public virtual string Name => default;

        public virtual DoubleMatrix Transformation
        {
            // A missing entry gives null, not an identity matrix.
            get => TryGetPropertyInternal(nameof(Transformation), PropertyType.InternalProperty, out string value) ?
                StringToDoubleMatrix(value) : default;
            set => SetPropertyInternal(nameof(Transformation), DoubleMatrixToString(value), PropertyType.InternalProperty);
        }

        /// <summary>
        /// Writes rows 0 to 3 and columns 0 to 3 row by row as 16 invariant-culture numbers joined
        /// by single spaces; the identity gives "1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1".
        /// </summary>
        protected string DoubleMatrixToString(DoubleMatrix m)
        {
            var list = new List<double>();

            for (int i = 0; (i < 4); i++)
            {
                for (int j = 0; (j < 4); j++)
                {
                    list.Add(m[i, j]);
                }
            }

            var result = string.Join(" ", list.Select(d => d.ToString(CultureInfo.InvariantCulture)));

            return result;
        }

        /// <summary>
        /// Reverses DoubleMatrixToString: part i*4+j fills row i, column j, so row 1, column 2
        /// comes from part 6. Fewer than 16 parts throws IndexOutOfRangeException, and extra parts
        /// are ignored. Parsing uses the invariant culture to match the writer.
        /// </summary>
        protected DoubleMatrix StringToDoubleMatrix(string s)
        {
            var parts = s.Split(' ');

            var result = new DoubleMatrix(matrixDimension: 4);

            for (int i = 0; (i < 4); i++)
            {
                for (int j = 0; (j < 4); j++)
                {
                    var pos = (i * 4) + j;
                    result[i, j] = Convert.ToDouble(parts[pos], CultureInfo.InvariantCulture);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds or overwrites each given PCB property. Existing PCB properties missing from the
        /// argument are kept.
        /// </summary>
        public void SetProperties(Dictionary<string, string> properties)
        {
            foreach (var pair in properties)
            {
                SetPropertyInternal(pair.Key, pair.Value, PropertyType.PcbComponentProperty);
            }
        }

        public virtual string GetProperty(string key)
        {
            if (TryGetPropertyInternal(key, PropertyType.PcbComponentProperty, out string value))
            {
                return value;
            }

            return default;
        }

        public virtual void SetProperty(string key, string value)
        {
            SetPropertyInternal(key, value, PropertyType.PcbComponentProperty);
        }

        public void DeleteProperty(string key)
        {
            DeletePropertyInternal(key, PropertyType.PcbComponentProperty);
        }

        /// <summary>
        /// Keeps keys starting with "PCB" and cuts the first four characters, "PCB@". A grouped PCB
        /// entry "PCB@g@k" therefore comes back as "g@k". The result is a new dictionary, so
        /// editing it leaves the component unchanged.
        /// </summary>
        public Dictionary<string, string> GetProperties()
        {
            var result = InternalDict.Where(pair => pair.Key.StartsWith(TypeToPrefix(PropertyType.PcbComponentProperty)))
                .ToDictionary(pair => pair.Key.Substring(PcbComponentPropertyPrefix.Length + 1), pair => pair.Value);
            
            return result;
        }

        public virtual string BoardRegion 
        {
            get => TryGetPropertyInternal(nameof(BoardRegion), PropertyType.InternalProperty, out var value) ?
                value : default;
            set => SetPropertyInternal(nameof(BoardRegion), value, PropertyType.InternalProperty);
        }

        public T Instance => default;

        /// <summary>
        /// Gives the new TSerialized its own copy of the dictionary, so later changes to either
        /// object don't reach the other. Because all state lives in the dictionary, this also
        /// converts between subclasses that share T.
        /// </summary>
        public TSerialized ToSerializedComponent<TSerialized>() where TSerialized : SerializedComponent<T>, new()
        {
            var mcadSerializedComponent = new TSerialized { InternalDict = InternalDict.ToDictionary(pair => pair.Key, pair => pair.Value) };
            return mcadSerializedComponent;
        }


        /// <summary>
        /// All typed and PCB accessors go through these helpers. Because the prefix is part of the
        /// key, the same name stored as PCB and as internal stays in two separate entries.
        /// </summary>
        protected bool TryGetPropertyInternal(string key, PropertyType type, out string result)
        {
            if (InternalDict.TryGetValue(GenerateDictPropertyName(key, type), out string value))
            {
                result = value;
                return true;
            }

            result = default;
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

        /// <summary>
        /// Grouped variants use a three-part key: group "Pad", key "X" and the internal type give
        /// "INTERNAL@Pad@X".
        /// </summary>
        protected bool TryGetGroupPropertyInternal(string group, string key, PropertyType type, out string result)
        {
            if (InternalDict.TryGetValue(GenerateDictGroupedPropertyName(group, key, type), out string value))
            {
                result = value;
                return true;
            }

            result = default;
            return false;
        }

        protected void SetGroupPropertyInternal(string group, string key, string value, PropertyType type)
        {
            InternalDict[GenerateDictGroupedPropertyName(group, key, type)] = value;
        }

        private string GenerateDictPropertyName(string key, PropertyType type)
        {
            var prefix = TypeToPrefix(type);
            var result = prefix + "@" + key;
            return result;
        }

        private string GenerateDictGroupedPropertyName(string group, string key, PropertyType type)
        {
            var prefix = TypeToPrefix(type);
            var result = $"{prefix}@{group}@{key}";
            return result;
        }

        /// <summary>
        /// Throws ArgumentException for any value outside the two named members, such as a cast
        /// integer.
        /// </summary>
        protected string TypeToPrefix(PropertyType type)
        {
            switch (type)
            {
                case PropertyType.InternalProperty:
                    return InternalPropertyPrefix;
                case PropertyType.PcbComponentProperty:
                    return PcbComponentPropertyPrefix;
                default:
                    throw new ArgumentException($"Unknown property type {type}");
            }
        }
    }

    /// <summary>
    /// Skips all properties except <see cref="SerializedComponent{T}.InternalDict"/>
    /// </summary>
    public class SerializedComponentContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Properties list that will be serialized
        /// </summary>
        private static readonly IReadOnlyList<string> SerializedComponentProperties = new List<string>() { "InternalDict" };

        /// <summary>
        /// Builds Newtonsoft's usual property list and keeps only the one whose JSON name is
        /// InternalDict. A component then serializes as {"InternalDict":{...}}, and computed
        /// properties such as Designator or Transformation are neither written nor set on read.
        /// </summary>
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            var newProperties = new List<JsonProperty>();
            var properties = base.CreateProperties(type, memberSerialization);
            foreach (var property in properties)
            {
                if (!SerializedComponentProperties.Contains(property.PropertyName))
                {
                    continue;
                }

                newProperties.Add(property);
            }

            return newProperties;
        }
    }
}
