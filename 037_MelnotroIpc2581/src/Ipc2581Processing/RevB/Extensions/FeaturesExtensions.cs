/*
 * Creates a feature set's location list when it is null and stores it on the owner, so callers can
 * append locations without null checks.
 */
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using System.Collections.Generic;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class FeaturesExtensions
    {
        public static List<LocationType> SafeGetLocations(this FeaturesType owner)
        {
            List<LocationType> items = owner.Locations;
            if (items == null)
            {
                items = new List<LocationType>();
                owner.Locations = items;
            }
            return items;
        }
    }
}
