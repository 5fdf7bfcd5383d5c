/*
 * Looks resources up by id in a table copied at construction; ToDictionary throws if the pairs
 * contain the same id twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public class ResourceProvider<T> : IResourceProvider<T>
        where T : class
    {
        private readonly Dictionary<int, T> resources;

        public ResourceProvider(IEnumerable<KeyValuePair<int, T>> resources)
        {
            this.resources = resources.ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        public bool Contains(int resourceId) => resources.ContainsKey(resourceId);

        /// <returns>
        /// May return null
        /// </returns>
        public T GetResource(int resourceId)
        {
            // Ids of zero or below return null, which covers the -1 written for a null resource.
            if (resourceId <= 0)
            {
                return null;
            }

            if (!resources.TryGetValue(resourceId, out var resource))
            {
                return null;
            }

#pragma warning disable 251
            // A resource that implements ICloneable is returned as a fresh clone, so changes to
            // the returned object do not reach the table entry; any other resource is returned as
            // the shared instance.
            var clonedResource = (T)(resource as ICloneable)?.Clone();
#pragma warning restore 251

            return clonedResource ?? resource;
        }
    }
}
