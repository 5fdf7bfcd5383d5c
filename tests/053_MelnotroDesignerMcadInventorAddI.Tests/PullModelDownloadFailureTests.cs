using System;
using System.Collections.Generic;
using System.IO;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tests
{
    /// <summary>The Inventor add-in's board pull when the download of its models fails.</summary>
    public class PullModelDownloadFailureTests
    {
        // A pull whose model download fails (the server cannot be reached) must not leave the add-in deaf to the
        // document's later changes: the change-event block is lifted again.
        [Fact]
        public void A_pull_that_fails_in_the_model_download_lifts_the_change_event_block()
        {
            var app = new Application();
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
            var repository = new Mock<IRepositoryService>();
            repository.Setup(r => r.DownloadMissing3dBodyModels(It.IsAny<ServerConnectionData>(), It.IsAny<List<Board3dBodyModelData>>(), It.IsAny<string>(), It.IsAny<string>()))
                .Throws(new IOException("The server cannot be reached"));
            var container = DetectedChangesTests.Compose(app, Mock.Of<IServerConnectionService>(), repository.Object, errors.Object);
            var assembly = AddInTests.NewAssembly(app);
            assembly.SetParameter(ParamsStorage.ProjectParameterManagedProjectGuid, "P1");
            app.ActiveDocument = assembly;
            var board = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
                { BoardOutline = BoardSizeTests.Rectangle(0, 0, 20000000, 15000000), BoardThickness = 629921 };

            Assert.Throws<IOException>(() => { container.GetExportedValue<IBoardDesignService>().ApplyChangesToProject(new ProjectData { ID = "P1" }, board,
                new[] { AddInTests.Change(DataChangeType.OutlineChanged, DataChangeObjectType.BoardOutline, null) }, null); });

            Assert.False(container.GetExportedValue<HostingService>().BlockChangeEvent);
        }
    }
}
