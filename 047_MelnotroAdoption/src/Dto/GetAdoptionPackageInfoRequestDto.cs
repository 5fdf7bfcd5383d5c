/*
 * Requests package details using only a product name and version string.
 */
namespace Melnotro.Adoption.Dto
{
    using System;

    public class GetAdoptionPackageInfoRequestDto
    {
        public string Product { get; set; }

        public string Version { get; set; }
    }
}
