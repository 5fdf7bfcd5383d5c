using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Server.Server;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Tests
{
    /// <summary>
    /// A demo project's files (ProjectServiceAbstact's UploadProjectFiles, run as the demo seeding runs it) committed to
    /// a server on 127.0.0.1: the project's storage is checked out (ISR, SOAP), then the zip's files are posted to
    /// FileTransfer/Commit beside the ISR service.
    /// </summary>
    public class DemoProjectUploadTests
    {
        private sealed class Projects : ProjectServiceAbstact
        {
            public override ProjectData CurrentProject { get; set; }
            protected override IRepositoryService RepositoryService => null;
            protected override INotificationService NotificationService => null;
            protected override IErrorHandlingService ErrorHandlingService { get; } = Mock.Of<IErrorHandlingService>(e => e.UserAgent == "tests");
            protected override IHostingEnvironmentService HostingEnvironmentService => null;
            protected override IServerConnectionService ServerConnectionService => null;
            protected override IAnalyticsService AnalyticsService => null;
            public override ILocalSettings LocalSettings => null;
        }

        [Fact]
        public void Files_in_the_zips_folders_are_committed_under_their_folders()
        {
            var zip = Path.GetTempFileName();
            var projectId = Guid.NewGuid().ToString();
            try
            {
                using (var archive = ZipFile.Open(zip, ZipArchiveMode.Update))
                {
                    foreach (var entry in new[] { "Demo/Demo.PrjPcb", "Demo/Top/Notes.txt", "Demo/Bottom/Notes.txt" })
                        using (var writer = new StreamWriter(archive.CreateEntry(entry).Open()))
                            writer.Write("[Design]\r\nManagedProjectGUID=old\r\n");
                }

                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
                probe.Stop();
                using (var listener = new HttpListener())
                {
                    listener.Prefixes.Add(url);
                    listener.Start();
                    // The check-out's SOAP reply, then the commit's.
                    var commit = Task.Run(async () =>
                    {
                        string body = null;
                        foreach (var reply in new[] { "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><CheckOutProjectResponse xmlns=\"http://tempuri.org/\"/></s:Body></s:Envelope>", "" })
                        {
                            var context = await listener.GetContextAsync().ConfigureAwait(false);
                            using (var reader = new StreamReader(context.Request.InputStream))
                                body = context.Request.Url.AbsolutePath + "\n" + await reader.ReadToEndAsync().ConfigureAwait(false);
                            var bytes = Encoding.UTF8.GetBytes(reply);
                            context.Response.ContentType = "text/xml; charset=utf-8";
                            context.Response.ContentLength64 = bytes.Length;
                            await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                            context.Response.Close();
                        }
                        return body;
                    });

                    var connection = new ServerConnectionData { IsrServiceUrl = url + "isr/IsrService.svc", VaultSessionID = "session" };
                    typeof(ProjectServiceAbstact).GetMethod("UploadProjectFiles", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(new Projects(), new object[] { connection, projectId, "storage", zip, "first" });

                    Assert.True(commit.Wait(TimeSpan.FromSeconds(30)));
                    Assert.StartsWith("/isr/FileTransfer/Commit\n", commit.Result);
                    Assert.Contains("\"RelativePath\":\"Demo/Demo.PrjPcb\"", commit.Result);
                    Assert.Contains("\"RelativePath\":\"Demo/Top/Notes.txt\"", commit.Result);
                    Assert.Contains("\"RelativePath\":\"Demo/Bottom/Notes.txt\"", commit.Result);
                }
            }
            finally
            {
                File.Delete(zip);
                var extracted = Path.Combine(Path.GetTempPath(), projectId);
                if (Directory.Exists(extracted))
                    Directory.Delete(extracted, true);
            }
        }
    }
}
