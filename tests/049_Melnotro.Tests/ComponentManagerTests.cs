using System.IO;
using System.Linq;
using Fusion.StandIn;
using LinearAlgebra.Matricies;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.Tests
{
    public class ComponentManagerTests
    {
        [Fact]
        public void AModelUploadedIntoTheComponentsFolderIsPlacedTwiceInTheSavedBoardDesign()
        {
            FusionApplication application = FusionApplication.Get();
            var project = (FusionProjectNode) application.CreateProjectNode("Placement test");
            // The save dialog folder is the host's own data project with the new project's id, so
            // the saved document lands in that project.
            Application.Instance.SaveDialogFolder = Application.Instance.DataProjects.Single(p => p.Id == project.Id);
            FusionDesignDocument document = application.CreateNewDesignDocument("Board assembly", true);
            // A new document has no data file; the save dialog below is what stores it.
            Assert.Null(document.DataFile);
            Assert.True(application.OpenSaveDialog("Board assembly"));

            string model = Path.Combine(Path.GetTempPath(), "R0805.step");
            File.WriteAllText(model, "model");
            var manager = new ComponentManager(document.ParentFolder, "Components");
            // False because one of the two paths was never written. The existing R0805.step is
            // still uploaded, which the placement below relies on.
            Assert.False(manager.UploadMissingComponents(new[] { model, Path.Combine(Path.GetTempPath(), "missing.step") }.ToList()));

            DoubleMatrix position = DoubleMatrix.Identity(4);
            // One entry of the identity transform is changed; the same entry is read back from the
            // placed component.
            position[3, 0] = 100;
            FusionComponent first = manager.PlaceComponent("R0805.step", position);
            FusionComponent second = manager.PlaceExistComponent(first, DoubleMatrix.Identity(4));

            Assert.Equal(new[] { first.Id, second.Id }, application.ActiveDocument.GetComponents().Select(c => c.Id));
            // The path is the project name, the Components folder and the model name without its
            // extension.
            Assert.Equal("//Placement test/Components/R0805", second.ReferencedFile.Path);
            Assert.Equal(100, first.Transformation[3, 0]);
            // A model that is not in the folder gives null.
            Assert.Null(manager.PlaceComponent("missing.step", position));
        }
    }
}
