/*
 * Builds a zip holding a project file in a folder and two notes files in subfolders, then runs the
 * non-public upload method on a minimal subclass against a local one-reply server. It then checks
 * that the commit request went to the file-transfer path and names each file by its relative path.
 * Cleanup removes the zip and a folder in the temp directory named after the project id, whether
 * or not the test passes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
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
        /// <summary>
        /// Every service except error handling is null, so any use of those services during the
        /// upload would dereference null; the error-handling mock answers UserAgent with "tests".
        /// </summary>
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
            // GetTempFileName creates an empty file, which Update mode then opens as a new, empty
            // archive.
            var zip = Path.GetTempFileName();
            var projectId = Guid.NewGuid().ToString();
            try
            {
                using (var archive = ZipFile.Open(zip, ZipArchiveMode.Update))
                {
                    // All three entries get the same text; two of them sit one folder deeper than
                    // the project file.
                    foreach (var entry in new[] { "Demo/Demo.PrjPcb", "Demo/Top/Notes.txt", "Demo/Bottom/Notes.txt" })
                        using (var writer = new StreamWriter(archive.CreateEntry(entry).Open()))
                            writer.Write("[Design]\r\nManagedProjectGUID=old\r\n");
                }

                // The check-out's SOAP reply, then the commit's.
                using (var server = new ServerDiscoveryTests.OneReplyServer("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><CheckOutProjectResponse xmlns=\"http://tempuri.org/\"/></s:Body></s:Envelope>", ""))
                {
                    // The ISR service sits under "isr/", so the commit is expected at
                    // /isr/FileTransfer/Commit beside it.
                    var connection = new ServerConnectionData { IsrServiceUrl = server.Url + "isr/IsrService.svc", VaultSessionID = "session" };
                    // Reflection is needed because the method is a non-public instance method; any
                    // exception it throws reaches the test wrapped in a TargetInvocationException.
                    typeof(ProjectServiceAbstact).GetMethod("UploadProjectFiles", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(new Projects(), new object[] { connection, projectId, "storage", zip, "first" });

                    // The 30-second wait makes the test fail instead of hanging when no request
                    // arrives.
                    Assert.True(server.Served.Wait(TimeSpan.FromSeconds(30)));
                    Assert.Equal("/isr/FileTransfer/Commit", server.Path);
                    // Each relative path keeps its folders and uses forward slashes, exactly as
                    // the zip entry names do.
                    Assert.Contains("\"RelativePath\":\"Demo/Demo.PrjPcb\"", server.Body);
                    Assert.Contains("\"RelativePath\":\"Demo/Top/Notes.txt\"", server.Body);
                    Assert.Contains("\"RelativePath\":\"Demo/Bottom/Notes.txt\"", server.Body);
                }
            }
            finally
            {
                File.Delete(zip);
                // This folder in the temp directory, named after the project id, is deleted
                // recursively only if it exists.
                var extracted = Path.Combine(Path.GetTempPath(), projectId);
                if (Directory.Exists(extracted))
                    Directory.Delete(extracted, true);
            }
        }
    }
}
