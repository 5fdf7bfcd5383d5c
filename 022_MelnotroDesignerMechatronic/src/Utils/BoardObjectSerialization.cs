/*
 * Turns lists of board objects into JSON and back with Json.NET, writing type names so derived
 * types survive the round trip. Before reading typed objects, the JSON is first parsed into a
 * token tree, and every "$type" name in it is resolved to a Type. That Type is checked against an
 * allow-list: primitives, strings, BoardObject subclasses, anything from the contracts assembly,
 * and generic or array types made only of such parts. A name that fails the check throws before
 * the typed deserialization runs.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class BoardObjectSerialization
    {
        /// <summary>
        /// Auto writes "$type" only where the runtime type differs from the declared one, and
        /// Simple leaves the assembly version out; reading with these settings obeys "$type" as
        /// well.
        /// </summary>
        static JsonSerializerSettings settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
        };

        static readonly DefaultSerializationBinder typeBinder = new DefaultSerializationBinder();

        public static string Serialize<T>(List<T> boardObjects)
        {
            // A null list is written as an empty JSON array.
            var text = JsonConvert.SerializeObject(boardObjects ?? new List<T>(), settings);

            return text;
        }

        public static List<T> Deserialize<T>(string json) where T : BoardObject
        {
            // Null, empty or whitespace-only input gives an empty list without any parsing.
            if (string.IsNullOrWhiteSpace(json))
            {
                return new List<T>();
            }
            
            // The JSON is parsed once as a token tree for the type check and then again for the
            // objects themselves; invalid JSON throws here.
            EnsureKnownTypes(JToken.Parse(json));

            var objects = JsonConvert.DeserializeObject<List<T>>(json, settings);

            return objects;
        }

        private static void EnsureKnownTypes(JToken root)
        {
            if (!(root is JContainer container))
            {
                return;
            }

            // Descendants walks the whole tree, nested objects and arrays included, and only
            // "$type" properties with string values are checked.
            foreach (var property in container.Descendants().OfType<JProperty>())
            {
                if (property.Name != "$type" || property.Value.Type != JTokenType.String)
                {
                    continue;
                }

                var typeName = (string)property.Value;
                if (!IsKnownType(ResolveType(typeName)))
                {
                    throw new JsonSerializationException($"Type '{typeName}' is not allowed in board object data.");
                }
            }
        }

        private static Type ResolveType(string fullName)
        {
            int depth = 0;
            // The split is made at the first comma that lies outside square brackets. In
            // "System.Collections.Generic.List`1[[A.B, Contracts]], mscorlib" the comma inside the
            // brackets is skipped, the type name is the part before the outer comma, and the
            // assembly is "mscorlib".
            for (int i = 0; i < fullName.Length; i++)
            {
                switch (fullName[i])
                {
                    case '[':
                        depth++;
                        break;
                    case ']':
                        depth--;
                        break;
                    case ',':
                        if (depth == 0)
                        {
                            return typeBinder.BindToType(fullName.Substring(i + 1).Trim(), fullName.Substring(0, i).Trim());
                        }
                        break;
                }
            }

            // With no top-level comma, the name is bound with no assembly name.
            return typeBinder.BindToType(null, fullName.Trim());
        }

        private static bool IsKnownType(Type type)
        {
            var contractsAssembly = typeof(BoardObject).Assembly;
            // Array types are judged by their element type, so BoardObject[] passes and object[]
            // does not.
            if (type.IsArray)
            {
                return IsKnownType(type.GetElementType());
            }

            if (type.IsGenericType)
            {
                var definition = type.GetGenericTypeDefinition();
                // A generic type passes only if its definition comes from the contracts assembly
                // or one of the two listed collection namespaces and every type argument passes on
                // its own, checked recursively.
                bool knownDefinition = definition.Assembly == contractsAssembly
                    || definition.Namespace == "System.Collections.Generic"
                    || definition.Namespace == "System.Collections.ObjectModel";
                return knownDefinition && type.GetGenericArguments().All(IsKnownType);
            }

            return type.IsPrimitive
                || type == typeof(string)
                || typeof(BoardObject).IsAssignableFrom(type)
                || type.Assembly == contractsAssembly;
        }
    }
}
