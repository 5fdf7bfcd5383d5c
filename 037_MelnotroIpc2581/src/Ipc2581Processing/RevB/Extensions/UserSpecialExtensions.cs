/*
 * Returns the feature list of a user-special record. When the list is null it creates an empty one
 * and stores it back, so callers can append to it and every later call returns that same list.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System.Collections.Generic;

    using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

    public static class UserSpecialExtensions
    {
        public static List<object> SafeGetFeatures(this UserSpecialType owner)
        {
            var result = owner.Features;
            if (result == null)
            {
                result = new List<object>();
                owner.Features = result;
            }
            return result;
        }
    }

}
