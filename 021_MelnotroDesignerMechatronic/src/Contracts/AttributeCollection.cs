/*
 * Stores string attributes in two levels, group name to attribute name to value, and round-trips
 * them through JSON with Newtonsoft.Json. FromJsonString and ConvertToJson are paired: empty input
 * gives an empty collection, and a collection with no values gives null rather than "{}".
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class AttributeCollection
    {
        public static AttributeCollection FromJsonString(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return new AttributeCollection();
            }

            // Input of the literal "null" deserializes to a null Collections, which IsEmpty
            // accepts.
            return new AttributeCollection {Collections = JsonConvert.DeserializeObject<IDictionary<string, IDictionary<string, string>>>(json) };
        }

        public AttributeCollection()
        {
            Collections = new Dictionary<string, IDictionary<string, string>>();
        }

        public IDictionary<string, IDictionary<string, string>> Collections { get; private set; }

        public void AddOrUpdateAttribute(string groupName, string name, string value)
        {
            IDictionary<string, string> attributes;
            // Groups are created on first write, and writing an existing name overwrites its
            // value.
            if (!Collections.TryGetValue(groupName, out attributes))
            {
                attributes = new Dictionary<string, string>();
                Collections[groupName] = attributes;
            }
            attributes[name] = value;
        }

        public string GetAttributeValue(string groupName, string name)
        {
            IDictionary<string, string> attributes;
            if (!Collections.TryGetValue(groupName, out attributes))
            {
                // A missing group or name gives null, the same as a stored null value.
                return null;
            }

            string value;
            if (!attributes.TryGetValue(name,out value))
            {
                return null;
            }
            return value;
        }

        private bool IsEmpty
        {
            get
            {
                if (Collections == null)
                {
                    return true;
                }

                // For example {"g":{}} counts as empty, so ConvertToJson returns null for it.
                return Collections.All(pair => pair.Value == null || !pair.Value.Any());
            }
        }

        public string ConvertToJson()
        {
            if (IsEmpty)
            {
                return null;
            }
            return JsonConvert.SerializeObject(Collections);
        }
    }
}
