/*
 * Holds the same identifying fields as CollectEventRequestDto, minus Scenario and Event, and is
 * passed to GetScenarios.
 */
namespace Melnotro.Adoption.Dto
{
    using System;

    public class GetScenariosRequestDto
    {
        public string Product { get; set; }

        public string ProductVersion { get; set; }

        public string ProductInstanceId { get; set; }

        public string AdoptionVersion { get; set; }

        public string UserName { get; set; }

        public Guid? WorkspaceId { get; set; }
    }
}
