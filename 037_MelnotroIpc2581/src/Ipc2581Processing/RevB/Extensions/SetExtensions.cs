/*
 * Returns a set's item list, creating and storing an empty one when it is null, so later calls and
 * additions share the same list.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System.Collections.Generic;
    using Data;

    public static class SetExtensions
    {
        public static List<object> SafeGetItems(this SetType owner)
        {
            List<object> items = owner.Items;
            if(items == null)
            {
                items = new List<object>();
                owner.Items = items;
            }

            return items;
        }
    }
}
