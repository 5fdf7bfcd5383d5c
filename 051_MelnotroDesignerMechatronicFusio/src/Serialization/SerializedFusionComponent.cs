/*
 * Represents a component as a plain string dictionary that JSON can store; the serializer skips
 * every other public property, and the properties that hold data read it from that dictionary.
 * Attributes, the pinned flag and the 4x4 transformation each map to their own keys.
 * ToSerializedComponent copies the dictionary so the caller gets an independent instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Melnotro.Designer.Mechatronic.FusionAddIn.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Newtonsoft.Json;
using LinearAlgebra.Matricies;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Serialization
{
    public class SerializedFusionComponent : IFusionComponentProxy
    {
        private const string IsGroundedKey = "ComponentIsGrounded";
        private const string PositionKey = "ComponentPosition";
        private const string AttributePrefix = "ATTR";

        /// <summary>
        /// The only member written to JSON; it holds the prefixed attribute entries plus the
        /// grounded and position keys.
        /// </summary>
        public Dictionary<string, string> InternalDict { get; set; }

        public SerializedFusionComponent()
        {
            this.InternalDict = new Dictionary<string, string>();
        }

        [JsonIgnore]
        public string Id => AttributesHelper.GetAttributeValue(this, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterId);
        [JsonIgnore]
        public string Designator => AttributesHelper.GetAttributeValue(this, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator);
        [JsonIgnore]
        public string Name => null;
        /// <summary>
        /// A missing or non-integer height reads as 0.
        /// </summary>
        [JsonIgnore]
        public int Height => int.TryParse(AttributesHelper.GetAttributeValue(this, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterHeight), out var result) ? result : 0;

        public SerializedFusionComponent ToSerializedComponent()
        {
            // Copies the entries into a new dictionary, so changes to the copy do not reach this
            // instance.
            return new SerializedFusionComponent {InternalDict = InternalDict.ToDictionary(pair => pair.Key, pair => pair.Value)};
        }

        [JsonIgnore]
        public FusionComponent Instance => null;

        [JsonIgnore]
        public bool IsPinned
        {
            // A missing key reads as false, and a stored value that is not boolean text makes
            // bool.Parse throw; writes store "True" or "False".
            get => InternalDict.TryGetValue(IsGroundedKey, out var value) && bool.Parse(value);
            set => this.InternalDict[IsGroundedKey] = value ? bool.TrueString : bool.FalseString;
        }

        [JsonIgnore]
        public DoubleMatrix Transformation
        {
            // A missing position gives null.
            get => !InternalDict.TryGetValue(PositionKey, out var value) ? null : StringToDoubleMatrix(value);
            set => InternalDict[PositionKey] = DoubleMatrixToString(value);
        }

        /// <summary>
        /// Row-major, 16 invariant-culture numbers joined by spaces; the identity matrix becomes "1
        /// 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1".
        /// </summary>
        private string DoubleMatrixToString(DoubleMatrix m)
        {
            var elements = new List<double>();
            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                {
                    elements.Add(m[i, j]);
                }
            }

            return string.Join(" ", elements.Select(d => d.ToString(CultureInfo.InvariantCulture)));
        }

        private DoubleMatrix StringToDoubleMatrix(string s)
        {
            var splitted = s.Split(' ');
            var result = new DoubleMatrix(4);
            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                {
                    // Row-major index: row 2, column 3 reads element 2*4+3 = 11.
                    var index = i * 4 + j;
                    result[i, j] = Convert.ToDouble(splitted[index], CultureInfo.InvariantCulture);
                }
            }

            return result;
        }

        public bool SetAttribute(string groupName, string name, string value)
        {
            // The key joins prefix, group and name with '@', so group "G" and name "N" give
            // "ATTR@G@N".
            InternalDict[AttributePrefix + "@" + groupName + "@" + name] = value;
            return true;
        }

        public string GetAttributeValue(string groupName, string name)
        {
            // A missing attribute reads as an empty string, not null.
            return InternalDict.TryGetValue(AttributePrefix + "@" + groupName + "@" + name, out var value)
                ? value
                : string.Empty;
        }

        public bool GetIsUses3dModelFromAdLibrary() => true;

        public string GetDisplayName()
        {
            // Name is always null here, so this returns the designator.
            return Name ?? Designator;
        }
    }
}
