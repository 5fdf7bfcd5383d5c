/*
 * Describes a downloadable package: its product, version, entry assembly name, download location
 * and a hash string.
 */
namespace Melnotro.Adoption.Dto
{
    using System;

    public class GetAdoptionPackageInfoResponseDto
    {
        public string Product { get; set; }

        public string Version { get; set; }

        public string EntryAssembly { get; set; }

        public string DownloadUrl { get; set; }

        public string Hash { get; set; }
    }
}
