// Stand-in for the host's workspace-server projects client (Sdk.DxpAppServer.ProjectsClientSM), written
// from 007's call: a client for the projects service address the host's discovery service gives, signed in
// with the host session, that fetches the preview file of a project's work in progress. The request is a
// plain HTTP GET of <service>/projects/<project id>/wip/preview (revision as a query value when given),
// with the session in the "SessionID" header.
using System;
using System.Net;

namespace Sdk.DxpAppServer
{
    public class ProjectsClientSM
    {
        private readonly string serviceUrl;

        public ProjectsClientSM(string serviceUrl)
        {
            this.serviceUrl = serviceUrl;
        }

        public string SessionID { get; set; }

        public PreviewFile GetWIPPreviewFile(string projectGuid, string revision)
        {
            var url = serviceUrl.TrimEnd('/') + "/projects/" + Uri.EscapeDataString(projectGuid) + "/wip/preview";
            if (!string.IsNullOrEmpty(revision))
                url += "?revision=" + Uri.EscapeDataString(revision);
            using (var client = new WebClient())
            {
                if (!string.IsNullOrEmpty(SessionID))
                    client.Headers["SessionID"] = SessionID;
                return new PreviewFile { Data = client.DownloadData(url) };
            }
        }
    }

    public class PreviewFile
    {
        public byte[] Data { get; set; }
    }
}
