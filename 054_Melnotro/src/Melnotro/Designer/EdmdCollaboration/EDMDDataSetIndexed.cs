/*
 * Wraps an EDMDDataSet and answers lookups over the items in its body. Lookups by name and by id
 * build a dictionary from Body.Items on their first call and reuse it afterwards, so items added
 * or removed later are not seen by those two methods. The type-based searches scan Body.Items
 * afresh on every call and keep item order.
 */
namespace Melnotro.Designer.EdmdCollaboration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IdxSchema2;
    using Melnotro.Designer.Mechatronic.Contracts;

    class EDMDDataSetIndexed
    {
        public EDMDDataSetIndexed(EDMDDataSet dataSet)
        {
            this.DataSet = dataSet;
        }

        public EDMDDataSet DataSet { get; private set; }

        private Dictionary<string, EDMDObject> objectsByIds;

        private Dictionary<string, EDMDExtensibleObject> objectsByNames;

        public EDMDExtensibleObject FindObjectByName(string name)
        {
            EDMDExtensibleObject result;
            // The name index is filled once, on first use. Null items and items with a null name
            // are skipped, and when two items share a name the later one wins because the indexer
            // overwrites.
            if (objectsByNames == null)
            {
                objectsByNames = new Dictionary<string, EDMDExtensibleObject>();
                foreach (EDMDObject obj in this.DataSet.Body.Items)
                {
                    if (obj != null && obj.Name != null)
                    {
                        this.objectsByNames[obj.Name] = obj;
                    }
                }
            }
            // A name with no entry yields null rather than an exception.
            if (this.objectsByNames.TryGetValue(name, out result))
            {
                return result;
            }
            return null;
        }

        public EDMDObject FindObjectById(string id)
        {
            EDMDObject result;
            if (objectsByIds == null)
            {
                objectsByIds = new Dictionary<string, EDMDObject>();
                foreach (EDMDObject obj in this.DataSet.Body.Items)
                {
                    // Only items with a non-null id are indexed, and a repeated id keeps the last
                    // such item in Body.Items.
                    if (obj.id != null)
                    {
                        this.objectsByIds[obj.id] = obj;
                    }
                }
            }
            if (this.objectsByIds.TryGetValue(id, out result))
            {
                return result;
            }
            return null;
        }

        public T[] FindObjectsOfType<T>() where T : EDMDObject
        {
            // Passes a predicate that accepts everything, so every item of type T is returned.
            return this.FindObjectsOfType<T>(delegate (T x)
            {
                return true;
            });
        }

        public T[] FindObjectsOfType<T>(Func<T, bool> predicate) where T : EDMDObject
        {
            List<T> result = new List<T>();
            foreach (EDMDObject obj in this.DataSet.Body.Items)
            {
                T tt = obj as T;
                if (tt != null && predicate(tt))
                {
                    result.Add(tt);
                }
            }
            // No match gives null, not an empty array, so callers must check for null.
            if (result.Count == 0)
            {
                return null;
            }
            return result.ToArray();
        }

        public T FindObjectOfType<T>(Func<T, bool> predicate) where T : EDMDObject
        {
            // Returns the first match in Body.Items order and stops scanning, or null if nothing
            // matches.
            foreach (EDMDObject obj in this.DataSet.Body.Items)
            {
                T tt = obj as T;
                if (tt != null && predicate(tt))
                {
                    return tt;
                }
            }
            return null;
        }
    }
}
