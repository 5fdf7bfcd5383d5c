/*
 * Carries one user event for a scenario, together with the product, version, instance, adoption
 * version, user and optional workspace it belongs to.
 */
namespace Melnotro.Adoption.Dto
{
    using System;

    public class CollectEventRequestDto
    {
        public string Product { get; set; }

        public string ProductVersion { get; set; }

        public string ProductInstanceId { get; set; }

        public string AdoptionVersion { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Nullable, so a request may leave the workspace out.
        /// </summary>
        public Guid? WorkspaceId { get; set; }

        public string Scenario { get; set; }

        public string Event { get; set; }
    }
}
