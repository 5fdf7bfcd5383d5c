/*
 * Assigns ids to resources in the order they are first requested, starting at 1, and remembers
 * them so that a repeated resource gets its earlier id.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public class ResourceIdProvider<T> : IResourceIdProvider<T>
    {
        private readonly Dictionary<T, int> resourceIds = new Dictionary<T, int>();
        
        private int maxId;

        public bool Contains(T resource) => resourceIds.ContainsKey(resource);

        /// <returns>
        /// Returns -1, if resoruce is null.
        /// </returns>
        public int GetResourceId(T resource)
        {
            if (resource == null)
            {
                return -1;
            }

            // The lookup uses the default equality of T, so requesting A, B, A yields 1, 2, 1; a
            // null resource gets -1 and is never stored.
            if (!resourceIds.TryGetValue(resource, out var id))
            {
                id = ++maxId;
                resourceIds.Add(resource, id);
            }

            return id;
        }

        public IEnumerable<KeyValuePair<T, int>> Resources => resourceIds;
    }
}
