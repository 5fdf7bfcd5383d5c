/*
 * Registers and fetches IHRIDGenerator instances keyed by a content type string; Get casts with as
 * and Add widens the generator to object.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IGeneratorRegistryHelper
{
    public static IHRIDGenerator Get(this IGeneratorRegistry generatorregistryIntf, string argContentType)
    {
        return generatorregistryIntf.Internal_Get(argContentType) as IHRIDGenerator;
    }

    public static void Add(this IGeneratorRegistry generatorregistryIntf, string argContentType, IHRIDGenerator argGenerator)
    {
        object
            inArgGenerator = argGenerator;
        generatorregistryIntf.Add(argContentType, inArgGenerator);
    }
}
}
