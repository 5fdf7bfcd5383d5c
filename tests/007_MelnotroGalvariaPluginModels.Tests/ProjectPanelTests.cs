/*
 * Builds a project panel's view model the way the module does, and checks what the repository
 * reads from a test host project with a schematic, two boards and a BOM.
 */
using Autofac;
using EDP;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.UI.Infrastructure.ViewModels;
using Melnotro.Galvaria.UI.ViewModels;
using Xunit;

namespace Melnotro.Galvaria.Plugin.Tests
{
    public class ProjectPanelTests
    {
        /// <summary>As the module builds a project's panel: container, view model, project info from the host project.</summary>
        [Fact]
        public void ProjectPanelShowsTheHostProjectWithItsFirstBoardAndBom()
        {
            using var service = new TestQuoteService();
            var client = TestSetup.SignedInClient(service, "");
            // Setting both GUIDs makes the project managed; they come back as the managed project
            // GUID and the server GUID.
            var project = new TestProject("/designs/demo/Demo.PrjPcb") { ManagedGuid = "P-GUID", VaultGuid = "V-GUID" };
            project.Add("/designs/demo/Demo.SchDoc", "SCH");
            project.Add("/designs/demo/Demo.PcbDoc", "PCB");
            project.Add("/designs/demo/Demo.BomDoc", "BOM");
            project.Add("/designs/demo/Second.PcbDoc", "PCB");

            var container = Bootstrapper.Build();
            var viewModel = container.Resolve<IProjectViewModel>();
            viewModel.SetProjectInfo(container.Resolve<IRepository>().GetProjectInfo((IProject)project.Proxy));

            var info = viewModel.ProjectInfo;
            // The name is the project file name without its folder and extension.
            Assert.Equal("Demo", info.Name);
            Assert.True(info.IsManaged);
            Assert.Equal(("P-GUID", "V-GUID"), (info.ManagedProjectGUID, info.ServerGUID));
            // Of the two board documents, the first one added is picked.
            Assert.Equal("/designs/demo/Demo.PcbDoc", info.PCBBoardDocumentPath);
            Assert.Equal("/designs/demo/Demo.BomDoc", info.ActiveBOMDocumentPath);
            // The test sets no board count, so 10 is the default the resolved info carries.
            Assert.Equal(10, info.BoardCount);
            // The session handle is empty, so the panel asks for sign-in.
            Assert.Equal(ConnectionState.LoginRequest, ((ProjectViewModel)viewModel).ConnectionState);
        }
    }
}
