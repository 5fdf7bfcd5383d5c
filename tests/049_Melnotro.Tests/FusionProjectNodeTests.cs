/*
 * Builds a folder tree under a new project, then fetches the project again by id through the
 * application and resolves a nested folder by its id. It checks that folder's path, and that a
 * file is kept out of ChildFolders. It also checks that an unknown project id gives null.
 */
using System.Linq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.Tests
{
    public class FusionProjectNodeTests
    {
        [Fact]
        public void AFolderCreatedUnderAProjectIsFoundAgainByItsIdThroughTheHub()
        {
            FusionApplication application = FusionApplication.Get();
            var project = (FusionProjectNode) application.CreateProjectNode("Components test");
            var root = (FusionFolderNode) project.RootFolder;
            IFusionNode models = root.CreateChildNode("Models", FusionNodeType.Folder);
            IFusionNode board = models.CreateChildNode("Board", FusionNodeType.Folder);
            models.CreateChildNode("board.f3d", FusionNodeType.File);

            var again = (FusionProjectNode) application.GetProjectById(project.Id);
            IFusionNode found = again.GetChildFolderNodeById(board.Id);

            Assert.Equal("//Components test/Models/Board", found.Path);
            // board.f3d is a file, so Models lists only Board among its child folders.
            Assert.Equal(new[] { "Board" }, again.ChildFolders.Single().ChildFolders.Select(f => f.Name));
            // A file's id is its folder's id, a slash and its name; the found folder's parent is
            // Models, so it resolves the file.
            Assert.Equal(FusionNodeType.File, ((FusionFolderNode) found.Parent).GetChildNodeById(models.Id + "/board.f3d").NodeType);
            Assert.Null(application.GetProjectById("no such project"));
        }
    }
}
