/*
 * Appends an item to a set's Items array by copying into a list and storing a new array; null
 * Items yields one element.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    public static class SetExtensions
    {
        public static void SafeAddItem(this SetType owner, object item)
        {
            var eSet = owner.Items;
            var list = eSet != null ? eSet.ToList() : new List<object>();
            list.Add(item);
            owner.Items = list.ToArray();
        }
    }
}
