using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization
{
    /// <summary>
    /// Custom contract resolver to serialize only these properties which are listed in SerializedComponentProperties.
    /// </summary>
    public class SerializedComponentContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Only members named here reach the JSON; the dictionary alone carries all component
        /// state.
        /// </summary>
        private static readonly IReadOnlyList<string> SerializedComponentProperties = new List<string>()
        {
            nameof(SerializedComponent<bool>.InternalDict),
        };

        /// <summary>
        /// Applies to every type the serializer visits, so any other type serialized with these
        /// settings also keeps only InternalDict.
        /// </summary>
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            IList<JsonProperty> properties = new List<JsonProperty>();

            // Keep properties only defined in the list.
            foreach (JsonProperty property in base.CreateProperties(type, memberSerialization))
            {
                // Matches on the JSON property name, so renaming InternalDict or giving it a JSON
                // alias drops it silently.
                if (SerializedComponentProperties.Contains(property.PropertyName))
                    properties.Add(property);
            }

            return properties;
        }
    }
}
