/*
 * Holds the relative path constant for the download endpoint route.
 */
#pragma warning disable 1591

namespace Melnotro.ActiveManufacturing.Contracts
{
    public static class AmfEndpoints
    {
        public const string Download = "/Download";
    }
}
