/*
 * Merges features into a UserSpecialType. A null Feature array takes the data as given; otherwise
 * Union removes duplicates and keeps the first occurrences in order.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    public static class UserSpecialExtensions
    {
        public static void SafeAddFeatures(this UserSpecialType owner, IEnumerable<object> data)
        {
            var ownerFeatures = owner.Feature;
            owner.Feature = ownerFeatures == null ?
                data.ToArray() :
                ownerFeatures.Union(data).ToArray();
        }
    }
}
