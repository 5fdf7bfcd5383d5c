// Stand-in for the projects service client of the server SDK (Melnotro.AFSSDK.Projects.ProjectsClient, not served):
// lists, searches, reads and adds projects over REST at the projects service url it is made with, sending its
// session (SessionID) with each request.
using System.Collections.Generic;
using Melnotro.AFSSDK.Clients.RestClient;
using Newtonsoft.Json.Linq;

namespace Melnotro.AFSSDK.Projects
{
    public class ProjectsClient : RestHttpClient
    {
        public ProjectsClient(string serviceUrl) : base(serviceUrl, "1.0")
        {
        }

        public string SessionID { get; set; }

        /// <summary>All projects of the workspace.</summary>
        public List<Project> GetProjects() =>
            ExecuteHttpCallAsync<List<Project>>(BuildGetRequestMessage("projects", SessionID)).GetAwaiter().GetResult() ?? new List<Project>();

        public Project GetProjectByGuid(string guid) =>
            ExecuteHttpCallAsync<Project>(BuildGetRequestMessage("projects/" + System.Uri.EscapeDataString(guid), SessionID)).GetAwaiter().GetResult();

        /// <summary>Adds the project and returns it as the service stored it.</summary>
        public Project AddProject(Project project) =>
            ExecuteHttpCallAsync<Project>(BuildPostRequestMessage("projects", SessionID, JObject.FromObject(project))).GetAwaiter().GetResult();

        /// <summary>One search of the projects service; total is the count of all matches.</summary>
        public ProjectsService.ProjectExt[] FindProjects(string sessionId, ProjectsService.ProjectsSearchParams searchParams, out int total)
        {
            var found = ExecuteHttpCallAsync<FoundProjects>(BuildPostRequestMessage("projects/search", sessionId, JObject.FromObject(searchParams)))
                .GetAwaiter().GetResult();
            total = found?.Total ?? 0;
            return found?.Projects ?? new ProjectsService.ProjectExt[0];
        }

        private class FoundProjects
        {
            public int Total { get; set; }
            public ProjectsService.ProjectExt[] Projects { get; set; }
        }
    }
}
