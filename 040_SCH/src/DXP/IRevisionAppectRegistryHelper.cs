/*
 * Casts the aspect view found under argName to IAspectView with as, giving null otherwise.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IRevisionAppectRegistryHelper
{
    public static IAspectView GetAspectView(this IRevisionAppectRegistry revisionappectregistryIntf, string argName)
    {
        return revisionappectregistryIntf.Internal_GetAspectView(argName) as IAspectView;
    }
}
}
